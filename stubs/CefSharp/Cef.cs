// Stand-in for CefSharp (embedded Chromium), which is not served here and cannot run under Mono.
// It holds only the members that Fm_UrlCaiji uses; ChromiumWebBrowser.cs is the browser control.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CefSharp.WinForms;

namespace CefSharp
{
    public enum CefState { Default, Enabled, Disabled }

    public class BrowserSettings
    {
        public CefState FileAccessFromFileUrls { get; set; }
        public CefState UniversalAccessFromFileUrls { get; set; }
        public CefState WebSecurity { get; set; }
    }

    /// <summary>
    /// Asked before a page opens a new window; returning true cancels the new window.
    /// </summary>
    public interface ILifeSpanHandler
    {
        bool OnBeforePopup(ChromiumWebBrowser browser, string targetUrl);
    }

    public class AddressChangedEventArgs : EventArgs
    {
        public AddressChangedEventArgs(string address)
        {
            Address = address;
        }

        public string Address { get; private set; }
    }

    public class FrameLoadEndEventArgs : EventArgs
    {
    }

    /// <summary>
    /// The page as it was when it finished loading.
    /// </summary>
    public class Frame
    {
        private readonly string source;

        public Frame(string source)
        {
            this.source = source;
        }

        public Task<string> GetSourceAsync()
        {
            return Task.FromResult(source);
        }
    }

    public class Cookie
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string Domain { get; set; }
    }

    public interface ICookieVisitor
    {
        bool Visit(Cookie cookie, int count, int total, ref bool deleteCookie);
    }

    public interface ICookieManager
    {
        bool VisitAllCookies(ICookieVisitor visitor);
    }

    /// <summary>
    /// The one cookie store of every browser: requests send from Jar, and the cookies that
    /// responses set are kept for VisitAllCookies.
    /// </summary>
    public class CookieManager : ICookieManager
    {
        internal readonly System.Net.CookieContainer Jar = new System.Net.CookieContainer();
        private readonly List<System.Net.Cookie> cookies = new List<System.Net.Cookie>();

        internal void Keep(System.Net.CookieCollection received)
        {
            lock (cookies)
            {
                foreach (System.Net.Cookie c in received)
                {
                    cookies.RemoveAll(o => o.Name == c.Name && o.Domain == c.Domain && o.Path == c.Path);
                    if (!c.Expired)
                    {
                        cookies.Add(c);
                    }
                }
            }
        }

        public bool VisitAllCookies(ICookieVisitor visitor)
        {
            System.Net.Cookie[] list;
            lock (cookies)
            {
                list = cookies.ToArray();
            }
            for (int i = 0; i < list.Length; i++)
            {
                bool deleteCookie = false;
                Cookie cookie = new Cookie { Name = list[i].Name, Value = list[i].Value, Domain = list[i].Domain };
                if (!visitor.Visit(cookie, i, list.Length, ref deleteCookie))
                {
                    break;
                }
            }
            return true;
        }
    }

    public static class Cef
    {
        internal static readonly CookieManager Cookies = new CookieManager();

        public static ICookieManager GetGlobalCookieManager()
        {
            return Cookies;
        }
    }
}
