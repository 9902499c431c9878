namespace QDBSetup
{
	// How far InstallCheck got: server unreachable, database not opened, wrong schema, all well.
	public enum QDETECT { DBSRVFAIL, DBFAIL, VERFAIL, VEROK };

	// The operation chosen: grant access to an existing database, create a new one, recreate one.
	public enum INST_OPTYPE { INSTATTACH, INSTNEW, INSTOVR };
}
