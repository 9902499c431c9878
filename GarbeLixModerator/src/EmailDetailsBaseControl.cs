/*
 * Base for user controls placed on an EmailDetailsBasePage. It reads the email ID and loaded
 * details from that page, and turns an SCL number into display text.
 */
namespace GarbeLix.Moderator
{
    public class EmailDetailsBaseControl : SecureControl
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(EmailDetailsBaseControl));
        /// <summary>
        /// The cast needs the hosting page to be an EmailDetailsBasePage; on any other page it
        /// throws InvalidCastException.
        /// </summary>
        protected string EmailID { get { return ((EmailDetailsBasePage)Page).EmailID; } }
        protected Data.Email.EmailDetails EmailInfo { get { return ((EmailDetailsBasePage)Page).EmailInfo; } }


        protected string SCLToText(int scl)
        {
            switch(scl)
            {
                case (int)Data.SCL.BLACK:  // blocked
                    return Resources.Resource.WDBVAL_SCL_BLACK;
                case (int)Data.SCL.UNPRC: // not yet processed
                    return Resources.Resource.WDBVAL_SCL_UNPRC;
                case (int)Data.SCL.WHITE: // whitelist
                    return Resources.Resource.WDBVAL_SCL_WHITE;
                default:
                    // Reached only after the three named constants fail to match. For example, 7
                    // shows as "7", while -3 or 12 show the not-processed text.
                    if (scl >= 0 && scl <= 9)
                        return scl.ToString();
                    else
                        return Resources.Resource.WDBVAL_SCL_UNPRC;

            }
        }

    }
}
