// Loaded by default.aspx's ScriptManager: lets the ASP.NET AJAX client library tell WebKit
// browsers (Safari, Chrome) apart instead of treating them as an unknown browser.
if (typeof (Sys) !== 'undefined' && Sys.Browser && navigator.userAgent.indexOf('WebKit/') > -1) {
    Sys.Browser.WebKit = {};
    Sys.Browser.agent = Sys.Browser.WebKit;
    Sys.Browser.version = parseFloat(navigator.userAgent.match(/WebKit\/(\d+(\.\d+)?)/)[1]);
    Sys.Browser.name = 'WebKit';
}
if (typeof (Sys) !== 'undefined' && Sys.Application && Sys.Application.notifyScriptLoaded) {
    Sys.Application.notifyScriptLoaded();
}
