/*
 * Holds the fixed strings and numbers that the quarantine code shares. These are the
 * stored-procedure call texts in ODBC call-escape form, database role names, a login prefix, a
 * command timeout, upload batch sizes and major version numbers. Every member is a compile-time
 * constant, so the value is copied into each place that uses it.
 */
namespace ZaldeRia.Quarantine
{
	internal static class QConst
	{
        #region SP names

        /// <summary>
        /// In ODBC call-escape syntax, a leading "? =" binds the procedure's return value as the
        /// first parameter, and each other "?" is a positional input. Callers must add parameters
        /// in exactly this order and count; here that is the return value followed by nine inputs.
        /// </summary>
        public const string sp_CreateServer = "{? = CALL CreateServer(?, ?, ?, ?, ?, ?, ?, ?, ?)}";
        public const string sp_CreateArchive = "{? = CALL CreateArchive(?, ?, ?, ?)}";
        /// <summary>
        /// This text has no return-value slot, so every marker is an input and the first bound
        /// parameter is the first input.
        /// </summary>
        public const string sp_CreateEmail = "{ CALL CreateEmail(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?) }";
        public const string sp_CreateAttach = "{ CALL CreateAttach (?, ?, ?, ?, ?) }";
        public const string sp_CreateHdr = "{ CALL CreateHdr (?, ?, ?, ?) }";
        public const string sp_CreateRcp = "{ CALL CreateRcp (?, ?, ?) }";
        public const string sp_CreateSender = "{ CALL CreateSender (?, ?, ?) }";
        public const string sp_CreateRule = "{ CALL CreateRule (?, ?, ?, ?, ?) }";
        public const string sp_CreateHit = "{ Call CreateHit (?, ?, ?, ?, ?) }";
        public const string sp_DecisionSet = "{CALL DecisionSet(?, ?)}";
        public const string sp_DecisionSetGroup = "{CALL DecisionSetGroup(?, ?, ?)}";
        public const string sp_DecisionGetGroup = "{CALL DecisionGetGroup(?, ?, ?)}";
        /// <summary>
        /// This takes no inputs, so the only parameter a caller binds is the return value.
        /// </summary>
        public const string sp_DecisionNoneTotal = "{? = CALL DecisionNoneTotal}";
        public const string sp_PurgeEmls = "{CALL PurgeEmls(?, ?)}";
        public const string sp_MarkEmlAsDeleted = "{CALL MarkEmlAsDeleted(?, ?, ?)}";
        public const string sp_ModeratorInfoGet = "{CALL ModeratorInfoGet}";
        public const string sp_ServerInfoGet = "{CALL ServerInfoGet(?)}";
        public const string sp_ServerNameGet = "{CALL ServerNameGet(?)}";
        public const string sp_RemoveSrv = "{? = CALL RemoveSrv(?, ?)}";
        public const string sp_MarkSrvAsDeleted = "{ CALL MarkSrvAsDeleted(?)}";

        public const string sp_UserGetAll = "{CALL UserGetAll}";
        public const string sp_ServerGetAll = "{CALL ServerGetAll}";
        public const string sp_UserSrvsGet = "{CALL UserSrvsGet(?)}";
        public const string sp_UserObjsGet = "{CALL UserObjsGet(?)}";
        public const string sp_UserEmlsGet = "{CALL UserEmlsGet(?)}";
        public const string sp_ObjEmlsGet = "{CALL ObjEmlsGet(?)}";
        public const string sp_RemoveUser = "{CALL RemoveUser(?)}";
        public const string sp_RemoveUserSubRecs = "{CALL RemoveUserSubRecs(?)}";
        /// <summary>
        /// This is the same return-value form as sp_CreateServer, with seven inputs after it.
        /// </summary>
        public const string sp_CreateUser = "{? = CALL CreateUser(?, ?, ?, ?, ?, ?, ?)}";
        public const string sp_CreateUserObj = "{? = CALL CreateUserObj(?, ?, ?, ?, ?, ?)}";
        public const string sp_CreateUserEml = "{? = CALL CreateUserEml(?, ?, ?, ?, ?)}";
        public const string sp_AddUserSrv = "{? = CALL AddUserSrv(?, ?)}";
        public const string sp_EditUser = "{? = CALL EditUser(?, ?, ?, ?, ?, ?, ?)}";

        #endregion

        public const string RoleServer      = "role_garbelix_server";
        public const string RoleModerator   = "role_garbelix_mod";
        public const string QUAR_LOGIN_PRFX = "imftsrv_";

        public const int CMD_TIMEOUT = 300; //5 minutes

        /// <summary>
        /// The two limits are separate, one for email uploads and one for other upload batches, so
        /// changing one does not affect the other.
        /// </summary>
        public const int UPLOAD_EML_BATCH_SIZE = 100;
        public const int UPLOAD_BATCH_SIZE     = 400;

        public const int GARBELIXV8_MAJOR = 8;
        public const int SCHEMAV8_MAJOR  = 5;
    }
}
