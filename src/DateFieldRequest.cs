internal class DateFieldRequest
{
	private FileStamp stamp;

	private DateSummary summary;

	public DateFieldRequest(FileStamp A_0)
	{
		stamp = A_0;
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
