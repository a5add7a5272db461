/// <summary>
/// Pairs the given FileStamp with a new DateSummary for each request; handlers read the stamp and
/// fill in the summary.
/// </summary>
internal class DateFieldRequest
{
	private FileStamp stamp;

	private DateSummary summary;

	public DateFieldRequest(FileStamp stamp)
	{
		this.stamp = stamp;
		summary = new DateSummary();
	}

	public FileStamp GetStamp()
	{
		return stamp;
	}

	public DateSummary GetSummary()
	{
		return summary;
	}
}
