// Stand-in for AjaxControlToolkit's CalendarExtender and ValidatorCalloutExtender (the toolkit is
// not served here). They hold only the members the moderator pages set and add no script: the
// extended text box and validator work as they are. Like the toolkit's extenders they fail when
// TargetControlID names no control in their naming container.
using System;
using System.Web.UI;

namespace AjaxControlToolkit
{
    public abstract class ExtenderControlBase : Control
    {
        public string TargetControlID { get; set; }

        public bool Enabled { get; set; } = true;

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Enabled && NamingContainer.FindControl(TargetControlID ?? "") == null)
                throw new InvalidOperationException(string.Format(
                    "The TargetControlID of '{0}' is not valid. A control with ID '{1}' could not be found.", ID, TargetControlID));
        }
    }

    public class CalendarExtender : ExtenderControlBase
    {
        public string Format { get; set; }
    }

    public class ValidatorCalloutExtender : ExtenderControlBase
    {
    }
}
