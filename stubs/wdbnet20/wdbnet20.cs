// Stand-in for the maker's wdbnet20 type library (a COM interop assembly that is not in this
// repository and cannot be had). It holds only the enums that GarbeLixData, GarbeLixModerator and wdevtypes name, with only
// the members they use; the numbers are this stand-in's own and the sample data uses the same.
namespace wdbnet20
{
    /// <summary>The action the quarantine server took on an e-mail (Email.EMLAction).</summary>
    public enum WDBOpTypes
    {
        WDB_OP_OTF = 0,
        WDB_OP_RETR = 1,
        WDB_OP_OTF_PEND = 2,
        WDB_REROUTE = 3,
        WDB_DELETE = 4,
        WDB_REWRITE = 5,
        WDB_REPLACE = 6,
        // The moderator's names for the same actions: moved (rerouted), deleted, rejected.
        WDBmoveMail = WDB_REROUTE,
        WDBdelMail = WDB_DELETE,
        WDBrejectMail = WDB_REPLACE
    }

    /// <summary>How a keyword rule changes the SCL.</summary>
    public enum WDBOperationType
    {
        WDBO_SET = 0,
        WDBO_ADD = 1,
        WDBO_SUB = 2
    }

    // Types that only the native imports of wdevtypes.wdbdefs name.
    public enum WDBCondType { }
    public enum WDBIPPair { }
    public enum WDBValidType { }
    public enum WDBID { }
    public enum RegQSrv { }
    public enum QDBTyp { }
}
