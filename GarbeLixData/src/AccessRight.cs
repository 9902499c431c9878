namespace GarbeLix.Data
{
	/// <summary>
	/// Bits of a user's Rights mask that the moderator pages test (the values MyAccountPage shows).
	/// </summary>
	public enum AccessRight
	{
		ERR_LIST_ACC = 2,
		QTN_LIST_ACC = 4,
		GEN_REPORT_ACC = 16384,
		DET_REPORT_ACC = 32768
	}
}
