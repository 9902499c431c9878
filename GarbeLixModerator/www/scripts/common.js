// Scripts shared by the moderator pages.

// Shows the element with the given id, or hides it again when shown (the pages' popups start
// hidden; their OK buttons call it to close them).
function changeToVisible(id) {
    var e = document.getElementById(id);
    if (e) {
        e.style.display = e.style.display == 'block' ? 'none' : 'block';
    }
}

// A regular expression that matches a date written in the server's short date pattern (.NET
// format, e.g. "MM/dd/yyyy" or "dd.MM.yyyy"): day, month and year become digits, every other
// character stands for itself.
function serverDateFormatToRE(format) {
    var re = '';
    for (var i = 0; i < format.length; i++) {
        var c = format.charAt(i);
        var n = 1;
        while (format.charAt(i + n) == c) n++;
        if (c == 'd' || c == 'M') {
            re += '(\\d{1,2})';
        } else if (c == 'y') {
            re += n > 2 ? '(\\d{4})' : '(\\d{2})';
        } else {
            re += format.substring(i, i + n).replace(/[\\^$.*+?()[\]{}|\/-]/g, '\\$&');
        }
        i += n - 1;
    }
    return new RegExp('^\\s*' + re + '\\s*$');
}
