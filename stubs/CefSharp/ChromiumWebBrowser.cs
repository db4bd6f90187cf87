// Stand-in for CefSharp.WinForms' ChromiumWebBrowser, which runs Chromium: this one fetches the
// page (http:// and file://) with the framework's own web request and shows the page's text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control
    {
        private readonly TextBox view = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
        private readonly List<string> history = new List<string>();
        private int current = -1;
        private string initialAddress;
        private Task navigation = Task.FromResult(0);
        private volatile string source = "";

        public ChromiumWebBrowser(string address)
        {
            initialAddress = address;
            Controls.Add(view);
        }

        public BrowserSettings BrowserSettings { get; set; }
        public ILifeSpanHandler LifeSpanHandler { get; set; }
        public string Address { get; private set; }
        public event EventHandler<AddressChangedEventArgs> AddressChanged;
        public event EventHandler<FrameLoadEndEventArgs> FrameLoadEnd;

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // The first address loads from the message queue, so handlers attached right after
            // construction see it.
            if (initialAddress != null)
            {
                string address = initialAddress;
                initialAddress = null;
                BeginInvoke((Action)(() => Load(address)));
            }
        }

        public void Load(string url)
        {
            history.RemoveRange(current + 1, history.Count - current - 1);
            history.Add(url);
            current = history.Count - 1;
            Navigate(url);
        }

        public void Back()
        {
            if (current > 0)
            {
                Navigate(history[--current]);
            }
        }

        public void Forward()
        {
            if (current < history.Count - 1)
            {
                Navigate(history[++current]);
            }
        }

        public Frame GetMainFrame()
        {
            return new Frame(source);
        }

        /// <summary>
        /// Pages load one after another off the UI thread, as Chromium's do, and the events are
        /// raised from that thread.
        /// </summary>
        private void Navigate(string url)
        {
            navigation = navigation.ContinueWith(t => Fetch(url));
        }

        private void Fetch(string url)
        {
            string html = "";
            try
            {
                WebRequest request = WebRequest.Create(url);
                HttpWebRequest http = request as HttpWebRequest;
                if (http != null)
                {
                    http.CookieContainer = Cef.Cookies.Jar;
                }
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    html = reader.ReadToEnd();
                    if (http != null)
                    {
                        Cef.Cookies.Keep(((HttpWebResponse)response).Cookies);
                    }
                }
            }
            catch (Exception)
            {
                // A page that can't be fetched is shown empty; the address still changes.
            }
            source = html;
            Address = url;
            if (AddressChanged != null)
            {
                AddressChanged(this, new AddressChangedEventArgs(url));
            }
            if (IsHandleCreated)
            {
                BeginInvoke((Action)(() => view.Text = WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", ""))));
            }
            if (FrameLoadEnd != null)
            {
                FrameLoadEnd(this, new FrameLoadEndEventArgs());
            }
        }
    }
}
