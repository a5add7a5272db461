/*
 * Builds credential form definitions for an agency from the rules XML document and caches them per
 * agency ID. Each public lookup formats an XPath query with the ID, takes the first matching
 * element, and assembles a header, a login form with its input fields, and a footer from child
 * queries. The query expressions are loaded once, in the static constructor. Helper methods read
 * the iterator's current node, so they depend on it already being positioned on the match. A
 * result is marked valid only when both login text and authorize text are present.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Reflection;
using System.Security.Permissions;
using Intuit.Payroll.Rules.Util;
using Intuit.Payroll.Rules.Api;

internal class CredentialLoader : RulesFileCacheBase, ICredentialDataProvider
    {
        /// <summary>
        /// XPath expressions and query formats shared by all instances; each is set once by the
        /// static constructor before any instance uses it, and the two agency query formats are
        /// later formatted with the agency ID.
        /// </summary>
        private static String CrDataFormat;
        private static String AgencyIDFormat;
        private static String WindowTitleFormat;
        private static String HeaderTitleFormat;
        private static String HeaderAgencyFormat;
        private static String HeaderPeriodFormat;
        private static String HeaderAmountFormat;
        private static String HeaderSettlementDateFormat;
        private static String HeaderReasonFormat;
        private static String LoginTitleFormat;
        private static String LoginTextFormat;
        private static String EnrollTextFormat;
        private static String AuthorizeTextFormat;
        private static String InputFieldFormat;
        private static String FieldIdFormat;
        private static String FieldLabelFormat;
        private static String FieldLengthFormat;
        private static String FieldObscureFormat;
        private static String FieldRequiredFormat;
        private static String FieldNumericOnlyFormat;
        private static String FieldMinimumLengthFormat;
        private static String FieldTypeFormat;
        private static String FieldValueFormat;
        private static String FieldRegexFormat;
        private static String FieldRegexErrorFormat;
        private static String FieldAllowZeroFormat;

        /// <summary>
        /// Reads every expression from the resource loader once per application domain; an
        /// exception thrown here surfaces as a type initialization error on first use of the class.
        /// </summary>
        static CredentialLoader()
        {
            CrDataFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 6));
            AgencyIDFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 6));
            WindowTitleFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 6));
            HeaderTitleFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 6));
            HeaderAgencyFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 6));
            HeaderPeriodFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 6));
            HeaderAmountFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 6));
            HeaderSettlementDateFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 6));
            HeaderReasonFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 6));
            LoginTitleFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 6));
            LoginTextFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 6));
            EnrollTextFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 6));
            AuthorizeTextFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 6));
            InputFieldFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 6));
            FieldIdFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 6));
            FieldLabelFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 6));
            FieldLengthFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 6));
            FieldObscureFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 6));
            FieldRequiredFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 6));
            FieldNumericOnlyFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 6));
            FieldMinimumLengthFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 6));
            FieldTypeFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 6));
            FieldValueFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 6));
            FieldRegexFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 6));
            FieldRegexErrorFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 6));
            FieldAllowZeroFormat = ResourceLoader.GetResourceLoader().GetResourceString(Module.Decode("", 6));
        }

        /// <summary>
        /// Does no work of its own; the query formats are already loaded by the static constructor.
        /// </summary>
        public CredentialLoader()
        {
        }

        #region Public Methods

        /// <summary>
        /// Returns the credential data for the agency ID, building it on first request and caching
        /// it under "CR_" plus the ID, so "FED" is stored as "CR_FED". Null or empty IDs return
        /// null without querying. A lookup that finds nothing is not cached, so it is repeated on
        /// every call.
        /// </summary>
        public ICredentialData GetCredentialData(String agencyID)
        {
            ICredentialData cacheData = null;
            String cacheName;

            if (agencyID == null || agencyID == String.Empty)
            {
                return null;
            }

            cacheName = "CR_" + agencyID;

            if (!this.IsCached(cacheName))
            {
                // Queries with the format used for ID lookups; only a non-null result goes into
                // the cache.
                cacheData = this.GetCredentialDataViaAgencyID(agencyID, CrDataFormat);
                //Do a new find
                if (cacheData != null)
                {
                    this.AddToCache(cacheName, cacheData);
                }
            }
            else
            {
                cacheData = (ICredentialData)this.GetCached(cacheName);
            }

            return cacheData;
        }

        /// <summary>
        /// Follows the same caching pattern as GetCredentialData but queries with the agency ID
        /// format and caches under "CRN_" plus the ID, so the two lookups never overwrite each
        /// other's entries, even for the same ID.
        /// </summary>
        public ICredentialData GetCredentialDataByName(String agencyID)
        {
            ICredentialData cacheData = null;
            String cacheName;

            if (agencyID == null || agencyID == String.Empty)
            {
                return null;
            }

            cacheName = "CRN_" + agencyID;

            if (!this.IsCached(cacheName))
            {
                cacheData = this.GetCredentialDataViaAgencyID(agencyID, AgencyIDFormat);
                //Do a new find
                if (cacheData != null)
                {
                    this.AddToCache(cacheName, cacheData);
                }
            }
            else
            {
                cacheData = (ICredentialData)this.GetCached(cacheName);
            }

            return cacheData;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Formats the query with the agency ID and runs it against the rules document stored under
        /// the document key. Returns null when nothing matches. Otherwise only the first match is
        /// used, and the returned object stays invalid unless it has both login text and authorize
        /// text.
        /// </summary>
        private CredentialData GetCredentialDataViaAgencyID(String agencyID, String queryFormat)
        {
            CredentialData data = null;
            XPathNodeIterator nodeIter = null;
            XPathNodeIterator localNodeIter;
            String xpCredentialElement = string.Format(queryFormat, agencyID);

            nodeIter = XmlQueryRunner.SelectNodes(RulesFileCache.RuleKeys.DocumentKey, xpCredentialElement);
            // The header, login and footer helpers all read nodeIter.Current, so they must run
            // after this MoveNext succeeds and must not advance the iterator.
            if (nodeIter.MoveNext())
            {
                data = new CredentialData();
                // The window title is optional; if its node is absent the setter is never called
                // and the object keeps its default.
                localNodeIter = nodeIter.Current.Select(WindowTitleFormat);
                if (localNodeIter.MoveNext())
                {
                    data.SetWindowTitle(localNodeIter.Current.Value);
                }

                data.SetHeader(this.GetCredentialFormHeader(nodeIter));
                data.SetLogin(this.GetCredentialFormLogin(nodeIter));
                data.SetFooter(this.GetCredentialFormFooter(nodeIter));

                // These early returns hand back a populated but invalid object, so callers still
                // get the partial data while IsValid stays false.
                if (((ICredentialData)data).Login == null || ((ICredentialData)data).Login.LoginText.Equals(String.Empty)) { return data; }
                if (((ICredentialData)data).Footer == null || ((ICredentialData)data).Footer.AuthorizeText.Equals(String.Empty)) { return data; }

                data.SetIsValid(true);
            }

            return data;
        }

        /// <summary>
        /// Builds the footer from the matched element; a missing authorize text node leaves the
        /// footer without text, which makes the whole record invalid in
        /// GetCredentialDataViaAgencyID.
        /// </summary>
        private ICredentialFormFooter GetCredentialFormFooter(XPathNodeIterator nodeIter)
        {

            CredentialFooter footer = new CredentialFooter();
            XPathNodeIterator localNodeIter;
            // Authorize Text
            localNodeIter = nodeIter.Current.Select(AuthorizeTextFormat);
            if (localNodeIter.MoveNext())
            {
                footer.SetAuthorizeText(localNodeIter.Current.Value);
            }

            return footer;
        }

        /// <summary>
        /// Fills the title, login text and enroll text from the matched element, each only when its
        /// node exists, then attaches the input field list.
        /// </summary>
        private ICredentialFormLogin GetCredentialFormLogin(XPathNodeIterator nodeIter)
        {

            CredentialLoginForm login = new CredentialLoginForm();
            XPathNodeIterator localNodeIter;

            // Title
            localNodeIter = nodeIter.Current.Select(LoginTitleFormat);
            if (localNodeIter.MoveNext())
            {
                login.SetTitleLabel(localNodeIter.Current.Value);
            }

            // Login Text
            localNodeIter = nodeIter.Current.Select(LoginTextFormat);
            if (localNodeIter.MoveNext())
            {
                login.SetLoginText(localNodeIter.Current.Value);
            }

            // Enroll Text
            localNodeIter = nodeIter.Current.Select(EnrollTextFormat);
            if (localNodeIter.MoveNext())
            {
                login.SetEnrollText(localNodeIter.Current.Value);
            }

            login.SetInputFields(this.GetCredentialStepList(nodeIter));

            return login;
        }

        /// <summary>
        /// Turns each input field node under the matched element into a field object, in document
        /// order. The returned list is empty when there are no field nodes.
        /// </summary>
        private IRulesList GetCredentialStepList(XPathNodeIterator nodeIter)
        {

            CredentialFormInputField field;
            XPathNodeIterator fieldNodeIter;
            XPathNodeIterator localNodeIter;
            IRulesList credentialStepList;
            IRulesList possibleValues;

            fieldNodeIter = nodeIter.Current.Select(InputFieldFormat);

            credentialStepList = RulesListFactory.CreateRulesList();

            // Each pass starts a fresh field and queries relative to the current field node, so
            // child values never carry over from one field to the next.
            while (fieldNodeIter.MoveNext())
            {
                field = new CredentialFormInputField();

                localNodeIter = fieldNodeIter.Current.Select(FieldIdFormat);
                if (localNodeIter.MoveNext())
                {
                    field.SetFieldId(localNodeIter.Current.Value);
                }

                localNodeIter = fieldNodeIter.Current.Select(FieldLabelFormat);
                if (localNodeIter.MoveNext())
                {
                    field.SetLabel(localNodeIter.Current.Value);
                }

                // Length is parsed as an integer; text that is not a number is ignored and leaves
                // the field's default length, e.g. "12" sets 12 while "abc" sets nothing.
                localNodeIter = fieldNodeIter.Current.Select(FieldLengthFormat);
                if (localNodeIter.MoveNext())
                {
                    try
                    {
                        field.SetLength(int.Parse(localNodeIter.Current.Value));
                    }
                    catch (FormatException) { }
                    catch (ArgumentNullException) { }
                }

                localNodeIter = fieldNodeIter.Current.Select(FieldObscureFormat);
                if (localNodeIter.MoveNext())
                {
                    // Boolean text is interpreted by the base class ParseBool.
                    field.SetIsObscure(base.ParseBool(localNodeIter.Current.Value));
                }

                localNodeIter = fieldNodeIter.Current.Select(FieldRequiredFormat);
                if (localNodeIter.MoveNext())
                {
                    field.SetIsRequired(base.ParseBool(localNodeIter.Current.Value));
                }

                // Minimum length uses the same lenient parsing as length.
                localNodeIter = fieldNodeIter.Current.Select(FieldMinimumLengthFormat);
                if (localNodeIter.MoveNext())
                {
                    try
                    {
                        field.SetMinimumLength(int.Parse(localNodeIter.Current.Value));
                    }
                    catch (FormatException) { }
                    catch (ArgumentNullException) { }
                }

                localNodeIter = fieldNodeIter.Current.Select(FieldNumericOnlyFormat);
                if (localNodeIter.MoveNext())
                {
                    field.SetIsNumericOnly(base.ParseBool(localNodeIter.Current.Value));
                }

                localNodeIter = fieldNodeIter.Current.Select(FieldTypeFormat);
                if (localNodeIter.MoveNext())
                {
                    field.SetFieldType(localNodeIter.Current.Value);
                }

                // Every matching value node is collected, in order, into a new list, which is
                // assigned to the field even when it is empty.
                possibleValues = RulesListFactory.CreateRulesList();
                localNodeIter = fieldNodeIter.Current.Select(FieldValueFormat);
                while (localNodeIter.MoveNext())
                {
                    possibleValues.Add(localNodeIter.Current.Value);
                }
                field.SetPossibleFieldValues(possibleValues);

                // For one specific field type, an empty list of possible values aborts the whole
                // load with an ApplicationException whose message is formatted with the field ID.
                // Because the exception escapes before AddToCache, nothing is cached for that
                // agency.
                if (((ICredentialFormInputField)field).FieldType == Module.Decode("", 11))
                {
                    if (possibleValues.Count == 0)
                    {
                        String message = string.Format(Module.Decode("", 11), ((ICredentialFormInputField)field).FieldID);
                        throw new ApplicationException(message);
                    }
                }

                // The regex text and its error message are stored as separate optional values;
                // neither is checked against the other here.
                localNodeIter = fieldNodeIter.Current.Select(FieldRegexFormat);
                if (localNodeIter.MoveNext())
                {
                    field.SetRegexText(localNodeIter.Current.Value);
                }

                localNodeIter = fieldNodeIter.Current.Select(FieldRegexErrorFormat);
                if (localNodeIter.MoveNext())
                {
                    field.SetRegexErrorMessage(localNodeIter.Current.Value);
                }

                localNodeIter = fieldNodeIter.Current.Select(FieldAllowZeroFormat);
                if (localNodeIter.MoveNext())
                {
                    field.SetAllowZero(base.ParseBool(localNodeIter.Current.Value));
                }

                // Every field that gets past the check above is marked valid and appended; all of
                // its other settings are optional.
                field.SetIsValid(true);
                credentialStepList.Add(field);
            }

            return credentialStepList;

        }

        /// <summary>
        /// Reads six optional header labels from the matched element; each absent node leaves its
        /// label unset.
        /// </summary>
        private ICredentialFormHeader GetCredentialFormHeader(XPathNodeIterator nodeIter)
        {

            CredentialFormHeader header = new CredentialFormHeader();
            XPathNodeIterator localNodeIter;

            localNodeIter = nodeIter.Current.Select(HeaderTitleFormat);
            // Title
            if (localNodeIter.MoveNext())
            {
                header.SetTitleLabel(localNodeIter.Current.Value);
            }

            // Agency
            localNodeIter = nodeIter.Current.Select(HeaderAgencyFormat);
            if (localNodeIter.MoveNext())
            {
                header.SetAgencyLabel(localNodeIter.Current.Value);
            }

            // Period
            localNodeIter = nodeIter.Current.Select(HeaderPeriodFormat);
            if (localNodeIter.MoveNext())
            {
                header.SetPeriodLabel(localNodeIter.Current.Value);
            }

            // Amount
            localNodeIter = nodeIter.Current.Select(HeaderAmountFormat);
            if (localNodeIter.MoveNext())
            {
                header.SetAmountLabel(localNodeIter.Current.Value);
            }

            // Settlement Date
            localNodeIter = nodeIter.Current.Select(HeaderSettlementDateFormat);
            if (localNodeIter.MoveNext())
            {
                header.SetSettlementDateLabel(localNodeIter.Current.Value);
            }

            // Reason
            localNodeIter = nodeIter.Current.Select(HeaderReasonFormat);
            if (localNodeIter.MoveNext())
            {
                header.SetReasonLabel(localNodeIter.Current.Value);
            }

            return header;
        }
        #endregion
    }
