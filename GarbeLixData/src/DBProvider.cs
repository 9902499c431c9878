namespace GarbeLix.Data
{
	/// <summary>
	/// Summary description for DBProvider.
	/// </summary>
	public enum DBProvider 
	{
		/// <summary>
		/// The statements in QConst use ODBC call escape syntax.
		/// </summary>
		ODBC,
		SQL
	}
}
