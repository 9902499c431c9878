using System.Web;
using System.Web.Routing; 
using System.Web.Security;
using System.Web.SessionState;
using GarbeLix.Moderator;

namespace ASP
{
    /// <summary>
    /// Empty subclass: all application behavior comes from GarbeLix.Moderator.Global, the page's
    /// inherited base.
    /// </summary>
    public class global_asax : GarbeLix.Moderator.Global
    {

    }
}
