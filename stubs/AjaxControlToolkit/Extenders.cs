// Stand-in for AjaxControlToolkit's CalendarExtender and ValidatorCalloutExtender (the toolkit is
// not served here). They hold only the members the moderator pages set, and each writes a few lines
// of plain script: a month calendar under the text box, the validator's message beside its field.
// Like the toolkit's extenders they fail when TargetControlID names no control in their naming
// container.
using System;
using System.Globalization;
using System.Web;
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
        // Opens the calendar under the box on a click of the button; a click on a day writes it
        // into the box in format (the .NET tokens d, dd, M, MM, yy, yyyy).
        private const string Script = @"function glxCalendar(boxId, buttonId, format, months, days) {
    var box = document.getElementById(boxId), popup = null;
    var pad = function (n) { return (n < 10 ? '0' : '') + n; };
    var show = function (month) {
        var y = month.getFullYear(), m = month.getMonth(), first = month.getDay(), count = new Date(y, m + 1, 0).getDate();
        var html = '<table><tr><td><a href=""#"" data-m=""-1"">&lt;</a></td><td colspan=""5"" align=""center"">' + months[m] + ' ' + y +
            '</td><td><a href=""#"" data-m=""1"">&gt;</a></td></tr><tr><th>' + days.join('</th><th>') + '</th></tr><tr>';
        for (var i = 0; i < first; i++) html += '<td></td>';
        for (var d = 1; d <= count; d++)
            html += '<td><a href=""#"" data-d=""' + d + '"">' + d + '</a></td>' + ((first + d) % 7 == 0 ? '</tr><tr>' : '');
        popup.innerHTML = html + '</tr></table>';
        popup.onclick = function (e) {
            var a = e.target, step = a.getAttribute('data-m'), day = a.getAttribute('data-d');
            e.preventDefault();
            if (step) show(new Date(y, m + Number(step), 1));
            if (day) {
                var parts = { yyyy: y, yy: pad(y % 100), MM: pad(m + 1), M: m + 1, dd: pad(Number(day)), d: day };
                box.value = format.replace(/yyyy|yy|MM|M|dd|d/g, function (t) { return parts[t]; });
                document.body.removeChild(popup);
                popup = null;
            }
        };
    };
    document.getElementById(buttonId).addEventListener('click', function (e) {
        e.preventDefault();
        if (popup) { document.body.removeChild(popup); popup = null; return; }
        var r = box.getBoundingClientRect(), today = new Date();
        popup = document.createElement('div');
        popup.style.cssText = 'position:absolute;z-index:1000;background:#fff;border:1px solid #888;padding:2px;left:' +
            (r.left + window.pageXOffset) + 'px;top:' + (r.bottom + window.pageYOffset) + 'px';
        document.body.appendChild(popup);
        show(new Date(today.getFullYear(), today.getMonth(), 1));
    });
}";

        public string Format { get; set; }

        public string PopupButtonID { get; set; }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Page.ClientScript.RegisterClientScriptBlock(typeof(CalendarExtender), "glxCalendar", Script, true);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (!Enabled)
                return;
            Control box = NamingContainer.FindControl(TargetControlID);
            Control button = NamingContainer.FindControl(PopupButtonID ?? "") ?? box;
            DateTimeFormatInfo dtf = CultureInfo.CurrentCulture.DateTimeFormat;
            writer.Write("<script type=\"text/javascript\">glxCalendar('{0}', '{1}', '{2}', '{3}'.split('|'), '{4}'.split('|'));</script>",
                box.ClientID, button.ClientID, HttpUtility.JavaScriptStringEncode(Format ?? dtf.ShortDatePattern),
                HttpUtility.JavaScriptStringEncode(string.Join("|", dtf.MonthNames)),
                HttpUtility.JavaScriptStringEncode(string.Join("|", dtf.ShortestDayNames)));
        }
    }

    public class ValidatorCalloutExtender : ExtenderControlBase
    {
        // Follows the validator's display updates: its message shows beside the validated field
        // while it fails, and the field is checked again as it is typed in.
        private const string Script = @"function glxCallout(validatorId) {
    var update = window.ValidatorUpdateDisplay;
    window.ValidatorUpdateDisplay = function (v, valid) {
        update.apply(this, arguments);
        if (v.id != validatorId)
            return;
        var tip = document.getElementById(v.id + '_callout');
        if (!tip) {
            var box = document.getElementById(v.controltovalidate);
            tip = document.createElement('span');
            tip.id = v.id + '_callout';
            tip.style.cssText = 'margin-left:4px;padding:1px 4px;border:1px solid #c00;background:#ffe;color:#c00';
            box.parentNode.insertBefore(tip, box.nextSibling);
            box.addEventListener('input', function () { window.ValidatorUpdateDisplay(v, v.evaluationfunction(v)); });
        }
        tip.innerHTML = v.errormessage;
        tip.style.display = valid ? 'none' : 'inline';
    };
}";

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Page.ClientScript.RegisterClientScriptBlock(typeof(ValidatorCalloutExtender), "glxCallout", Script, true);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (Enabled)
                writer.Write("<script type=\"text/javascript\">glxCallout('{0}');</script>", NamingContainer.FindControl(TargetControlID).ClientID);
        }
    }
}
