/*
 * Holds the definition of one compliance item, filled in field by field through the public Set
 * methods and read by callers only through IComplianceItem, because every getter is an explicit
 * interface implementation. The jurisdiction ID, domain ID and item name together form the key
 * passed to the compliance item query for all list-data lookups, so those three should be set
 * before any list method runs. The visible list data and its count are each fetched lazily once
 * and then cached. The full list, including hidden entries, and lookups by value are queried
 * afresh on every call.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using Intuit.Payroll.Rules.Api;

/// <summary>
/// With ClassInterfaceType.None no class interface is generated, so COM clients reach this object
/// only through IComplianceItem.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
internal class ComplianceItem : IComplianceItem
{
    private string domainId;
    private string itemDomainName;
    private string itemDomainInstructions;
    private string jurisdictionId;
    private string jurisdictionName;
    private string stateId;
    private string itemHelpLink;
    private DateTime effectiveStartDate;
    private DateTime effectiveEndDate;
    private string itemUiName;
    private string itemUiDescription;
    private string itemName;
    private ComplianceItemType itemType;
    private ComplianceItemDataType dataType;
    /// <summary>
    /// Lazy cache of the non-hidden list data; null means not yet loaded, and it is filled either
    /// by LoadListData or by SetListData.
    /// </summary>
    private IComplianceItemListData[] listData;
    private long rulesVersion;
    private bool isObsolete;
    /// <summary>
    /// The count is cached apart from listData, and a separate loaded flag is needed because zero
    /// is a legitimate count and cannot mean "not loaded".
    /// </summary>
    private int listDataCount;
    private bool listDataCountLoaded;
    private RulesHost rulesHost;

    public ComplianceItem()
    {
        // Captured once at construction; every list query below goes through its
        // GetComplianceItemQuery().
        this.rulesHost = RulesHost.GetInstance();
    }

    string IComplianceItem.DomainID
    {
        get { return this.domainId; }
    }
    public void SetDomainId(string value)
    {
        this.domainId = value;
    }

    string IComplianceItem.ItemDomainName
    {
        get { return this.itemDomainName; }
    }
    public void SetItemDomainName(string value)
    {
        this.itemDomainName = value;
    }

    string IComplianceItem.ItemDomainInstructions
    {
        get { return this.itemDomainInstructions; }
    }
    public void SetItemDomainInstructions(string value)
    {
        this.itemDomainInstructions = value;
    }

    string IComplianceItem.JurisdictionID
    {
        get { return this.jurisdictionId; }
    }
    public void SetJurisdictionId(string value)
    {
        this.jurisdictionId = value;
    }

    string IComplianceItem.JurisdictionName
    {
        get { return this.jurisdictionName; }
    }
    public void SetJurisdictionName(string value)
    {
        this.jurisdictionName = value;
    }

    string IComplianceItem.StateID
    {
        get { return this.stateId; }
    }
    public void SetStateId(string value)
    {
        this.stateId = value;
    }

    string IComplianceItem.ItemHelpLink
    {
        get { return this.itemHelpLink; }
    }
    public void SetItemHelpLink(string value)
    {
        this.itemHelpLink = value;
    }

    DateTime IComplianceItem.EffectiveStartDate
    {
        get { return this.effectiveStartDate; }
    }
    public void SetEffectiveStartDate(DateTime value)
    {
        this.effectiveStartDate = value;
    }

    DateTime IComplianceItem.EffectiveEndDate
    {
        get { return this.effectiveEndDate; }
    }
    public void SetEffectiveEndDate(DateTime value)
    {
        this.effectiveEndDate = value;
    }

    string IComplianceItem.ItemUIName
    {
        get { return this.itemUiName; }
    }
    public void SetItemUiName(string value)
    {
        this.itemUiName = value;
    }

    string IComplianceItem.ItemUIDescription
    {
        get { return this.itemUiDescription; }
    }
    public void SetItemUiDescription(string value)
    {
        this.itemUiDescription = value;
    }

    string IComplianceItem.ItemName
    {
        get { return this.itemName; }
    }
    public void SetItemName(string value)
    {
        this.itemName = value;
    }

    ComplianceItemType IComplianceItem.ItemType
    {
        get { return this.itemType; }
    }
    public void SetItemType(ComplianceItemType value)
    {
        this.itemType = value;
    }

    ComplianceItemDataType IComplianceItem.DataType
    {
        get { return this.dataType; }
    }
    public void SetDataType(ComplianceItemDataType value)
    {
        this.dataType = value;
    }

    long IComplianceItem.RulesVersion
    {
        get { return this.rulesVersion; }
    }
    public void SetRulesVersion(long value)
    {
        this.rulesVersion = value;
    }

    bool IComplianceItem.IsObsolete
    {
        get { return this.isObsolete; }
    }
    public void SetIsObsolete(bool value)
    {
        this.isObsolete = value;
    }

    /// <summary>
    /// On the first call this asks CountItems with the key triple and caches the answer. Later
    /// calls return that number even after SetListData or key changes, and it is never taken from
    /// the cached array's length.
    /// </summary>
    public int GetListDataCount()
    {
        if (!this.listDataCountLoaded)
        {
            this.listDataCount = this.rulesHost.GetComplianceItemQuery().CountItems(this.jurisdictionId, this.domainId, this.itemName);
            this.listDataCountLoaded = true;
        }
        return this.listDataCount;
    }

    /// <summary>
    /// Loads the non-hidden list on first use. An index outside 0 to length-1 throws
    /// IndexOutOfRangeException from the array access: with three entries, 0, 1 and 2 are valid and
    /// 3 throws.
    /// </summary>
    public IComplianceItemListData GetListDataAtIndex(int index)
    {
        if (this.listData == null)
        {
            LoadListData();
        }
        return this.listData[index];
    }

    /// <summary>
    /// Returns the cached array itself, so changes a caller makes to its elements are seen by later
    /// calls.
    /// </summary>
    public IComplianceItemListData[] GetListData()
    {
        if (this.listData == null)
        {
            LoadListData();
        }
        return this.listData;
    }

    /// <summary>
    /// Seeds or replaces the cache so that LoadListData is skipped, while passing null makes the
    /// next GetListData or GetListDataAtIndex reload. The separate count cache is left as it is.
    /// </summary>
    public void SetListData(IComplianceItemListData[] value)
    {
        this.listData = value;
    }

    /// <summary>
    /// Passes includeHidden as true and caches nothing, so each call issues a new query whose
    /// result is independent of listData.
    /// </summary>
    public IComplianceItemListData[] GetListDataAll()
    {
        return this.rulesHost.GetComplianceItemQuery().GetComplianceItemListData(this.jurisdictionId, this.domainId, this.itemName, true);
    }

    /// <summary>
    /// Uncached lookup of one entry by its neutral-language value, using the same jurisdiction,
    /// domain and name key.
    /// </summary>
    public IComplianceItemListData GetListDataByValue(string value)
    {
        return this.rulesHost.GetComplianceItemQuery().GetComplianceItemListDataByValue(this.jurisdictionId, this.domainId, this.itemName, value);
    }

    /// <summary>
    /// Builds a multi-line dump: a heading line, one labeled line per field through AppendField,
    /// the obsolete-flag line, and a closing line, with every label text coming from Module.Decode.
    /// </summary>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append(Module.Decode("", 4));
        sb.Append(Environment.NewLine);
        AppendField(sb, Module.Decode("", 4), this.jurisdictionId);
        AppendField(sb, Module.Decode("", 4), this.jurisdictionName);
        AppendField(sb, Module.Decode("", 4), this.stateId);
        AppendField(sb, Module.Decode("", 4), this.domainId);
        AppendField(sb, Module.Decode("", 4), this.itemDomainName);
        AppendField(sb, Module.Decode("", 4), this.itemDomainInstructions);
        AppendField(sb, Module.Decode("", 4), this.itemHelpLink);
        // The start date is written in short date form and the end date in the default DateTime
        // format, both in the current culture.
        AppendField(sb, Module.Decode("", 4), this.effectiveStartDate.ToShortDateString());
        AppendField(sb, Module.Decode("", 4), this.effectiveEndDate.ToString());
        AppendField(sb, Module.Decode("", 4), this.itemUiName);
        AppendField(sb, Module.Decode("", 4), this.itemUiDescription);
        AppendField(sb, Module.Decode("", 4), this.itemName);
        AppendField(sb, Module.Decode("", 4), this.itemType.ToString());
        AppendField(sb, Module.Decode("", 4), this.dataType.ToString());
        sb.Append(Module.Decode("", 4));
        // The obsolete line is a label, a flag-dependent piece from Module.Decode, then the bool's
        // text, True or False.
        sb.Append(this.isObsolete ? Module.Decode("", 4) : Module.Decode("", 4));
        sb.Append(this.isObsolete.ToString());
        sb.Append(Environment.NewLine);
        sb.Append(Module.Decode("", 4));
        sb.Append(Environment.NewLine);
        return sb.ToString();
    }

    /// <summary>
    /// Writes the label, the value and a newline; a null value leaves just the label on its line,
    /// since StringBuilder.Append ignores null.
    /// </summary>
    private static void AppendField(StringBuilder sb, string label, string value)
    {
        sb.Append(label);
        sb.Append(value);
        sb.Append(Environment.NewLine);
    }

    /// <summary>
    /// Fills the cache with includeHidden false, so hidden entries are left out.
    /// </summary>
    private void LoadListData()
    {
        this.listData = this.rulesHost.GetComplianceItemQuery().GetComplianceItemListData(this.jurisdictionId, this.domainId, this.itemName, false);
    }
}
