// Check box helpers of the e-mail list (emailgrid): the row check boxes share one id ending,
// e.g. "chkSelect", inside the grid's rows.

// The check boxes of form whose id ends with "_" + name.
function getCheckBoxes(form, name) {
    var found = [];
    var inputs = form.getElementsByTagName('input');
    var end = '_' + name;
    for (var i = 0; i < inputs.length; i++) {
        var id = inputs[i].id || '';
        if (inputs[i].type == 'checkbox' && id.length >= end.length && id.substring(id.length - end.length) == end) {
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
