/*
 * Rewrites posted click coordinates before the standard image-button post-data handling reads
 * them. Every field whose key ends in ".x" or ".y" is replaced by a whole number, and every other
 * key keeps all its values.
 */
using System.Collections.Specialized;
using System.Globalization;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace GarbeLix.Moderator.Controls
{
    /// <summary>
    /// Custom ImageButton that ensures that values from the x, y mouse coordinates are always written
    /// with a round number.
    /// </summary>
    [ToolboxData("<{0}:MELSALIAImageButton runat=\"server\"> </{0}:MELSALIAImageButton>")]
    [AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
    [AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    public class MELSALIAImageButton : ImageButton
    {
        protected override bool LoadPostData(string postDataKey,
                                             NameValueCollection postCollection)
        {
            // A copy is built so the base class reads the rounded coordinates instead of the raw
            // posted ones.
            NameValueCollection nvc = new NameValueCollection();
            for (int i = 0; i < postCollection.Count; ++i)
            {
                string key = postCollection.GetKey(i);
                // Entries with a null key are dropped from the copy.
                if (key != null)
                {
                    string[] values = postCollection.GetValues(i);
                    if (key.EndsWith(".x") || key.EndsWith(".y"))
                    {
                        decimal parsedValue;
                        // Only the first value is read. A value that fails to parse leaves
                        // parsedValue at zero, so it is written as "0".
                        decimal.TryParse(values[0], NumberStyles.Number, CultureInfo.InvariantCulture, out parsedValue);
                        // Math.Round on a decimal sends midpoints to the even neighbour: "12.5"
                        // becomes 12, "13.5" becomes 14, "-3.7" becomes -4.
                        nvc.Add(key, ((int) (System.Math.Round(parsedValue))).ToString());
                    }
                    else
                    {
                        foreach (string value in values)
                        {
                            nvc.Add(key, value);
                        }
                    }
                }
            }

            // The base logic runs on the rewritten collection with the original key.
            return base.LoadPostData(postDataKey, nvc);
        }
    }
}
