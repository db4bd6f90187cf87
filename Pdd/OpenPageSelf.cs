using CefSharp;
using CefSharp.WinForms;

namespace Pdd
{
    /// <summary>
    /// Loads a page's new-window request in the same browser instead of opening a popup.
    /// </summary>
    public class OpenPageSelf : ILifeSpanHandler
    {
        public bool OnBeforePopup(ChromiumWebBrowser browser, string targetUrl)
        {
            browser.Load(targetUrl);
            return true;
        }
    }
}
