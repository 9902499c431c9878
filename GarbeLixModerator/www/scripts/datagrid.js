// Check box helpers of the e-mail list (emailgrid): the row check boxes share one control id,
// e.g. "chkSelect", which ends their form names (their client ids may carry a row suffix).

// The check boxes of form whose name ends with "$" + name.
function getCheckBoxes(form, name) {
    var found = [];
    var inputs = form.getElementsByTagName('input');
    var end = '$' + name;
    for (var i = 0; i < inputs.length; i++) {
        var n = inputs[i].name || '';
        if (inputs[i].type == 'checkbox' && n.length >= end.length && n.substring(n.length - end.length) == end) {
            found.push(inputs[i]);
        }
    }
    return found;
}

// Marks the row of the check box as highlighted while it is ticked.
function HighlightRow(chk) {
    var row = chk.parentNode;
    while (row && row.tagName != 'TR') {
        row = row.parentNode;
    }
    if (row) {
        row.className = row.className.replace(/(^|\s)highlighted(\s|$)/g, ' ').replace(/^\s+|\s+$/g, '');
        if (chk.checked) {
            row.className = row.className ? row.className + ' highlighted' : 'highlighted';
        }
    }
}

// Ticks or clears every row check box as the header check box source is.
function SelectAllCheckBoxes(source, name) {
    var boxes = getCheckBoxes(source.form, name);
    for (var i = 0; i < boxes.length; i++) {
        boxes[i].checked = source.checked;
        HighlightRow(boxes[i]);
    }
}
