// Scripts shared by the moderator pages.

// Shows the element with the given id, or hides it again when shown (the pages' popups start
// hidden; their OK buttons call it to close them).
function changeToVisible(id) {
    var e = document.getElementById(id);
    if (e) {
        e.style.display = e.style.display == 'block' ? 'none' : 'block';
    }
}
