namespace ZaldeRia.Quarantine
{	
	/// <summary>
	/// Each statement binds its parameters by position, so callers must add them in the procedure's
	/// declared order. A leading "? =" means the first parameter is the return value. Adding or
	/// removing a "?" here must match the procedure's signature, or the call fails at run time.
	/// </summary>
	internal static class QConst
	{		
		#region Database Stored Procedure Definitions				
		#region Quarantine Upload 
		//
		// Create Server
		//
		public const string sp_CreateServer = "{? = CALL CreateServer(?, ?, ?, ?, ?, ?, ?, ?, ?)}";
		
		//
		// Create Archive
		//
		public const string sp_CreateArchive = "{? = CALL CreateArchive(?, ?, ?, ?)}";	
		
		//
		// Create Email
		//
  	 	public const string sp_CreateEmail = "{ CALL CreateEmail(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?) }";	
		
		//
		// Create Attach
		//
		public const string sp_CreateAttach = "{ CALL CreateAttach (?, ?, ?, ?, ?) }";	
		
        //
		// Create Hdr
		//
		public const string sp_CreateHdr = "{ CALL CreateHdr (?, ?, ?, ?) }";	
		
		//
		// Create Rcp
		//
		public const string sp_CreateRcp = "{ CALL CreateRcp (?, ?, ?) }";	
		
        //
		// Create Sender
		//
		public const string sp_CreateSender = "{ CALL CreateSender (?, ?, ?) }";	
		
		//
		// Create Rule
		//
		public const string sp_CreateRule = "{ CALL CreateRule (?, ?, ?, ?, ?) }";	
		
		//
		// Create Hit
		//
		public const string sp_CreateHit = "{ Call CreateHit (?, ?, ?, ?, ?) }";			
		#endregion
		
		#region Quarantine Download
  	 	//
		// Decision Set
		//
		public const string sp_DecisionSet = "{CALL DecisionSet(?, ?)}";	
		
		//
		// Decision Set Group
		//
		public const string sp_DecisionSetGroup = "{CALL DecisionSetGroup(?, ?, ?)}";	
		
		//
		// Decision Get Group
		//
		public const string sp_DecisionGetGroup = "{CALL DecisionGetGroup(?, ?, ?)}";

		//
		// Decision None Total
		//
		public const string sp_DecisionNoneTotal = "{? = CALL DecisionNoneTotal}";
		
  	 	//
		// Purge Emails
		//
		public const string sp_PurgeEmls = "{CALL PurgeEmls(?, ?)}";	
		
		//
		// Mark Email As Deleted
		//
		public const string sp_MarkEmlAsDeleted = "{CALL MarkEmlAsDeleted(?, ?, ?)}";	
		#endregion
		
		#region Admin Utilities
		//
		// Moderator Info Get
		//
		public const string sp_ModeratorInfoGet = "{CALL ModeratorInfoGet}";
				
		//
		// Server Info Get
		//
   	 	public const string sp_ServerInfoGet = "{CALL ServerInfoGet(?)}";	
		
		//
		// Server Name Get
		//
   	 	public const string sp_ServerNameGet = "{CALL ServerNameGet(?)}";	

		//
		// Remove Srv
		//
		public const string sp_RemoveSrv = "{? = CALL RemoveSrv(?, ?)}";
			
		//
		// Mark Srv As Deleted
		//
		public const string sp_MarkSrvAsDeleted = "{ CALL MarkSrvAsDeleted(?)}";
		
		// 
		// User Get All
		//
   	 	public const string sp_UserGetAll = "{CALL UserGetAll}";	
		
		//
		// Server Get All
		//
   	 	public const string sp_ServerGetAll = "{CALL ServerGetAll}";	

		//
		// User Srvs Get
		//
   	 	public const string sp_UserSrvsGet = "{CALL UserSrvsGet(?)}";	
		
		//
		// User Objs Get
		//
   	 	public const string sp_UserObjsGet = "{CALL UserObjsGet(?)}";	
		
		//
		// User Emls Get
		//
   	 	public const string sp_UserEmlsGet = "{CALL UserEmlsGet(?)}";	
		
		//
		// Obj Emls Get
		//
   	 	public const string sp_ObjEmlsGet = "{CALL ObjEmlsGet(?)}";	

		//
		// Remove User
		//
		public const string sp_RemoveUser = "{CALL RemoveUser(?)}";
			
		//
		// Remove User Sub Recs
		//
		public const string sp_RemoveUserSubRecs = "{CALL RemoveUserSubRecs(?)}";

		//
		// Create User
		//
		public const string sp_CreateUser = "{? = CALL CreateUser(?, ?, ?, ?, ?, ?, ?)}";	

		//
		// Create User Obj
		//
		public const string sp_CreateUserObj = "{? = CALL CreateUserObj(?, ?, ?, ?, ?, ?)}";	
 
		//
		// Create User Eml
		//
		public const string sp_CreateUserEml = "{? = CALL CreateUserEml(?, ?, ?, ?, ?)}";	

		//
		// Add User Srv
		//
		public const string sp_AddUserSrv = "{? = CALL AddUserSrv(?, ?)}";	

		//
		// Edit User
		//
		public const string sp_EditUser = "{? = CALL EditUser(?, ?, ?, ?, ?, ?, ?)}";	
		#endregion
		#endregion
		
		#region Constants
		//*****************
		//   Constants   *
		//*****************
		public const string RoleServer				= "role_garbelix_server";
		/// <summary>
		/// The server and moderator roles are separate, so keep their names distinct.
		/// </summary>
		public const string RoleModerator			= "role_garbelix_mod";
		/// <summary>
		/// Prefix for the names of server logins.
		/// </summary>
		public const string QUAR_LOGIN_PRFX				= "imftsrv_";
		/// <summary>
		/// ADO.NET command timeouts are in seconds, so this allows 5 minutes per call. A value of 0
		/// would mean no limit.
		/// </summary>
		public const int CMD_TIMEOUT				= 300;

		/// <summary>
		/// Emails per upload batch. For example, 1,000 emails take 10 batches of 100.
		/// </summary>
		public const int UPLOAD_EML_BATCH_SIZE			= 100;
		/// <summary>
		/// This is a separate limit from the email batch size above, so changing one does not
		/// change the other.
		/// </summary>
		public const int UPLOAD_BATCH_SIZE				= 400;
		/// <summary>
		/// The product major version (8) and the schema major version (5) are numbered separately,
		/// so compare each only with its own kind.
		/// </summary>
		public const int GARBELIXV8_MAJOR			= 8;
		
		public const int SCHEMAV8_MAJOR					= 5;
		#endregion	// Constants
	};
}
