internal partial class RulesFormTemplate
{
    /// <summary>
    /// Overwrites m_FormTemplateID directly; the two getters below likewise return their fields
    /// unchanged.
    /// </summary>
    public void SetRulesFormTemplateId(string value)
    {
        this.m_FormTemplateID = value;
    }

    public string GetRulesFormTemplateGroupId()
    {
        return this.m_RulesFormTemplateGroupID;
    }

    public string GetAgencyId()
    {
        return this.m_AgencyID;
    }
}
