#region Using directives
#endregion

namespace ZaldeRia.Diagnostics
{
    #region Enumerations

    // Log entry types.
    public enum LogType { WDEV_CRI = 1, WDEV_ERR, WDEV_WRN, WDEV_INF };
    
    #endregion
} // NameSpace
