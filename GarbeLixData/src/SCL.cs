namespace GarbeLix.Data
{
	/// <summary>
	/// SCL values outside 0 to 9: white-listed, black-listed and unprocessed e-mail.
	/// </summary>
	public enum SCL
	{
		WHITE = -1,
		BLACK = 999,
		UNPRC = -2
	}
}
