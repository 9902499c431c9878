/*
 * Contract for a record pager: record count and page number text, visibility of first, previous,
 * next and last buttons, display formats, and a command event.
 */
using System.Web.UI.WebControls;

namespace GarbeLix.Moderator
{
    public interface INavigator
    {
        string RecordCount { get; set; }
        string PageNumber { get; set; }
        bool FirstButtonVisible { get; set; }
        bool PrevButtonVisible { get; set; }
        bool NextButtonVisible { get; set; }
        bool LastButtonVisible { get; set; }
        string PageNumberFormat { get; }
        string RecordNumberFormat { get; }

        event CommandEventHandler PagerButtonClick;
    }
}
