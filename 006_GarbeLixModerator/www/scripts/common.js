// Scripts shared by the moderator pages.

// Shows the element with the given id (the pages' popups start hidden).
function changeToVisible(id) {
    var e = document.getElementById(id);
    if (e) {
        e.style.display = 'block';
    }
}
