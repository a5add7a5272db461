// Replacement for the outside XmlDigitalSignature library that RulesFileCache.VerifySignature calls:
// it checks the document's enveloped XML signature (System.Security.Cryptography.Xml) with the key
// that the signature's KeyInfo carries, and only a signature over the whole document passes.
using System.Security.Cryptography.Xml;
using System.Xml;

namespace Intuit.QuickBooks.XmlDigitalSignature
{
    internal static class XmlSigner
    {
        internal enum ErrorCodes
        {
            Success,
            RulesFileTampered
        }
    }

    internal static class XmlVerifier
    {
        internal static bool VerifyXmlFile(XmlDocument document, ref XmlSigner.ErrorCodes errorCode)
        {
            XmlNodeList signatures = document.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
            bool valid = false;
            if (signatures.Count == 1)
            {
                SignedXml signedXml = new SignedXml(document);
                signedXml.LoadXml((XmlElement)signatures[0]);
                valid = signedXml.CheckSignature();
                foreach (Reference reference in signedXml.SignedInfo.References)
                {
                    valid = valid && reference.Uri == "";
                }
            }
            errorCode = valid ? XmlSigner.ErrorCodes.Success : XmlSigner.ErrorCodes.RulesFileTampered;
            return valid;
        }
    }
}
