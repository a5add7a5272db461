/*
 * Holds one jurisdiction record, filled through the public Set methods and read through the
 * explicit, read-only IJurisdiction properties. Each setter stores its value unchecked, so null
 * strings and any combination of flags are kept as given.
 */
using System.Runtime.InteropServices;

using Intuit.Payroll.Rules.Api;
using Intuit.Payroll.Rules.Util;

/// <summary>
/// ClassInterfaceType.None stops COM interop from generating a class interface, so COM callers
/// reach this object only through the interfaces it implements.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
internal class JurisdictionData : IJurisdiction {
    private bool isObsolete;
    private bool isValid;
    string IJurisdiction.JurisdictionID {
        get {
            return jurisdictionId;
        }
    }

    string jurisdictionId = string.Empty;

    public void SetJurisdictionId(string value) {
        jurisdictionId = value;
    }

    bool IJurisdiction.IsObsolete {
        get {
            return isObsolete;
        }
    }

    public void SetIsObsolete(bool value) {
        isObsolete = value;
    }

    bool IJurisdiction.IsValid {
        get {
            return isValid;
        }
    }

    public void SetIsValid(bool value) {
        isValid = value;
    }

    string IJurisdiction.Description {
        get {
            return description;
        }
    }

    string description = string.Empty;

    public void SetDescription(string value) {
        description = value;
    }

    string IJurisdiction.StateID {
        get {
            return stateId;
        }
    }

    string stateId = string.Empty;

    public void SetStateId(string value) {
        stateId = value;
    }
}
