/// <summary>
/// Labels, tokens and messages of the date parsers.
/// </summary>
internal class Constants
{
    public const string DUE_DATE_LABEL = "Due date: ";
    public const string ORIGINAL_LABEL = "Original: ";
    public const string ADJUSTED_LABEL = "Adjusted: ";

    /// <summary>The last day of the month; DateParserBase.BuildDate reads it.</summary>
    public const string LAST_WORK_DAY = "PAYPERIOD";

    public const string INVALID_FORMAT = "Invalid due date rule: ";

    /// <summary>Extension counted in business days, skipping weekends.</summary>
    public const string AFTER_BOTH = "BD";

    /// <summary>Extension counted in calendar days.</summary>
    public const string AFTER_HOL = "CD";

    public const char YEAR = '0';
}
