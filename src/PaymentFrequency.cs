/*
 * Holds the settings of one payment frequency. Values are written through public Set methods on
 * the concrete type and read only through explicit IPaymentFrequency and IPaymentFrequency2
 * members, so code holding the interface sees a read-only object. Each getter returns its field
 * directly, except Description, which may append a rules-store label after checking the payment
 * template's submit method through RulesObjectBroker.
 */
using Intuit.Payroll.Rules.Api;
using Intuit.Payroll.Rules.Util;
using System.Runtime.InteropServices;

[ClassInterface(ClassInterfaceType.None)]	
internal class PaymentFrequency : IPaymentFrequency2
{
	#region IPaymentFrequency Members
	string IPaymentFrequency.PaymentFrequencyID
	{
		get
		{
			return m_paymentFrequencyId;
		}
	}

	public void SetPaymentFrequencyId(string value)
	{
		m_paymentFrequencyId = value;
	}

	bool IPaymentFrequency.IsObsolete
	{
		get
		{
			return m_isObsolete;
		}
	}

	public void SetIsObsolete(bool value)
	{
		m_isObsolete = value;
	}

	bool IPaymentFrequency.IsValid
	{
		get
		{
			return m_isValid;
		}
	}

	public void SetIsValid(bool value)
	{
		m_isValid = value;
	}

	string IPaymentFrequency.Name
	{
		get
		{
			return m_name;
		}
	}

	public void SetName(string value)
	{
		m_name = value;
	}

	/// <summary>
	/// Fetches the rules-store label once and caches it. A null result is not cached, so the store
	/// is asked again on each read until it returns a value.
	/// </summary>
	string IPaymentFrequency.Description
	{
		get
		{
			if (m_descriptionSuffix == null)
			{
				m_descriptionSuffix = RulesHost.GetInstance().GetRulesStoreProvider().GetRulesStore().GetLabel();
			}

			// The early returns give the plain description in four cases: the label is null or
			// empty, the template found through this frequency's PaymentTemplateID has no submit
			// method for the lookup, or this frequency's own submit method ID is empty. The label
			// is appended only when every check passes.
			if (m_descriptionSuffix == null)
			{
				return m_description;
			}

			if (m_descriptionSuffix == "")
			{
				return m_description;
			}

			// This template lookup goes through the broker's shared RulesInfo and runs on every
			// Description read that gets past the label checks.
			IRulesPaymentTemplate2 paymentTemplate = Intuit.Payroll.Rules.Api.RulesObjectBroker.GetInstance().GetIPaymentRulesInfo3().GetPaymentTemplate2(((IPaymentFrequency)this).PaymentTemplateID);
			ISubmitMethod3 method = paymentTemplate.GetSubmitMethod3("");
			if (method == null)
			{
				return m_description;
			}

			if (GetSubmitMethodId() == "")
			{
				return m_description;
			}

			return m_description + "" + m_descriptionSuffix;
		}
	}

	public void SetDescription(string value)
	{
		m_description = value;
	}

	public string GetSubmitMethodId()
	{
		return m_submitMethodId;
	}

	public void SetSubmitMethodId(string value)
	{
		m_submitMethodId = value;
	}

	string IPaymentFrequency.PaymentTemplateID
	{
		get
		{
			return m_paymentTemplateId;
		}
	}

	public void SetPaymentTemplateId(string value)
	{
		m_paymentTemplateId = value;
	}

    bool IPaymentFrequency.DisallowQuarterCrossing
    {
        get
        {
            return m_disallowQuarterCrossing;
        }
    }

    public void SetDisallowQuarterCrossing(bool value)
    {
        this.m_disallowQuarterCrossing = value;
    }

    bool IPaymentFrequency.DisallowYearCrossing
    {
        get
        {
            return m_disallowYearCrossing;
        }
    }

    public void SetDisallowYearCrossing(bool value)
    {
        m_disallowYearCrossing = value;
    }

    bool IPaymentFrequency.AddHolidayAllowanceToDueDate
    {
        get
        {
            return m_addHolidayAllowance;
        }
    }

    public void SetAddHolidayAllowance(bool value)
    {
        this.m_addHolidayAllowance = value;
    }
	#endregion
    #region IPaymentFrequency2 Members

    bool IPaymentFrequency2.DisallowMonthCrossing
    {
        get
        {
            return m_disallowMonthCrossing;
        }
    }

    public void SetDisallowMonthCrossing(bool value)
    {
        m_disallowMonthCrossing = value;
    }

    bool IPaymentFrequency2.SplitPeriodCrossingPaymentsDueTogether
    {
        get
        {
            return m_splitPeriod;
        }
    }

    public void SetSplitPeriodCrossingPaymentsDueTogether(bool value)
    {
        m_splitPeriod = value;
    }
    #endregion

    #region Private Data
    /// <summary>
    /// String fields start empty and flags start false. Only the label cache starts as null, which
    /// marks it as not yet loaded.
    /// </summary>
    private string m_paymentFrequencyId = "";
    private bool m_isObsolete;
    private bool m_isValid;
    private string m_name = "";
    private string m_description = "";
    private string m_descriptionSuffix;
    private string m_submitMethodId = "";
    private string m_paymentTemplateId = "";
    private bool m_disallowYearCrossing = false;
    private bool m_disallowQuarterCrossing = false;
    private bool m_addHolidayAllowance       = false;
    private bool m_disallowMonthCrossing     = false;
    private bool m_splitPeriod              = false;
    #endregion
}
