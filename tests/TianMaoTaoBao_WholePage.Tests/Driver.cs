/*
 * Test helpers for driving the window and for serving pages. Driver switches into a fresh
 * temporary directory, so files the window writes through the helpers land there. It then builds
 * the window and waits for its first page. Its methods reach private fields and protected handlers
 * by reflection and pump the message loop while they wait. PageServer answers HTTP on a free
 * loopback port from a background thread, and each is disposed to undo what it set up.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Pdd;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TianMaoTaoBao_WholePage.Tests
{
    /// <summary>
    /// Opens the window with the launcher's arguments, as Program does, in a working directory of
    /// its own, and works its controls through their own events.
    /// </summary>
    public class Driver : IDisposable
    {
        /// <summary>
        /// The ten arguments used when a test passes none.
        /// </summary>
        public static readonly string[] TenArgs = { "a", "1", "0", "31536000", "", "", "", "100000", "0", "" };
        public readonly string Dir = NewDir();
        public readonly Fm_UrlCaiji Form;
        private readonly string oldDir = Directory.GetCurrentDirectory();
        /// <summary>
        /// Address of the last page whose FrameLoadEnd fired; it is set from the browser's loading
        /// thread.
        /// </summary>
        private string lastLoaded;

        public Driver(params string[] args)
        {
            Directory.SetCurrentDirectory(Dir);
            // Program's static args_list receives these arguments, or TenArgs when none are given,
            // before the window exists.
            typeof(Fm_UrlCaiji).Assembly.GetType("TianMaoTaoBao_WholePage.Program").GetField("args_list").SetValue(null, (args.Length > 0 ? args : TenArgs).ToList());
            Form = new Fm_UrlCaiji();
            Form.Show();
            // The browser loads its first address through the message loop once its handle exists
            // and sets Address only after that fetch, so this pumps until then.
            WaitFor(() => Form.webBrowser1.Address != null);
            Form.webBrowser1.FrameLoadEnd += (s, e) => lastLoaded = Form.webBrowser1.Address;
        }

        public static string NewDir()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        }

        public DataGridView Grid
        {
            get { return Get<DataGridView>("dgv_UrlCaiji"); }
        }

        public T Get<T>(string field)
        {
            return (T)typeof(Fm_UrlCaiji).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
        }

        public void ClickCell(int column, int row)
        {
            // Calls DataGridView's protected OnCellContentClick, so the form's CellContentClick
            // handler runs as for a click on that cell.
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Grid, new object[] { new DataGridViewCellEventArgs(column, row) });
        }

        public void AddRows(params string[] urlAndTitle)
        {
            // Rows go in through the form's private Bind_dv, each string as "url|title", with ""
            // as its second argument.
            typeof(Fm_UrlCaiji).GetMethod("Bind_dv", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { urlAndTitle.ToList(), "" });
        }

        public string[] Column(int column)
        {
            // Checkbox cells read "True" or "False"; empty cells read "".
            return Grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();
        }

        /// <summary>
        /// Does what leads the browser to url and waits until that page has loaded.
        /// </summary>
        public void Navigate(Action action, string url)
        {
            // Clearing first keeps an earlier load, including a late event for the first page,
            // from ending the wait. The wait ends only when FrameLoadEnd reports exactly url.
            lastLoaded = null;
            action();
            WaitFor(() => lastLoaded == url);
        }

        public void Go(string url)
        {
            Get<TextBox>("txt_wangzhi").Text = url;
            Navigate(() => Click("btn_zhuandao"), url);
        }

        /// <summary>
        /// Runs action, closing any other window that opens meanwhile; tells whether one did.
        /// </summary>
        public bool Dialogs(Action action)
        {
            bool opened = false;
            // The timer ticks on the UI thread whenever messages are pumped, including by a modal
            // box that action opens. Every 300 ms it closes any form other than Form, which lets
            // action return.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                foreach (Form other in Application.OpenForms.Cast<Form>().Where(f => f != Form).ToList())
                {
                    opened = true;
                    other.Close();
                }
            };
            timer.Start();
            action();
            timer.Dispose();
            return opened;
        }

        public static void WaitFor(Func<bool> done, int seconds = 15)
        {
            DateTime until = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                // Fails the test with "timed out" once the deadline, 15 seconds by default, has
                // passed.
                Assert.True(DateTime.Now < until, "timed out");
                Pump(10);
            }
        }

        public static void Pump(int milliseconds)
        {
            DateTime until = DateTime.Now.AddMilliseconds(milliseconds);
            // DoEvents runs at least once, even for 0 ms, with 5 ms sleeps between rounds.
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            } while (DateTime.Now < until);
        }

        public void Dispose()
        {
            // The window closes while Dir is still current, so anything it writes through the
            // helpers goes there. The old directory is restored before Dir is deleted.
            Form.Close();
            Directory.SetCurrentDirectory(oldDir);
            Directory.Delete(Dir, true);
        }
    }

    /// <summary>
    /// Serves the given pages from 127.0.0.1; every answer sets the cookie page=(last part of the path).
    /// </summary>
    public class PageServer : IDisposable
    {
        public readonly string Root;
        private readonly HttpListener listener = new HttpListener();

        public PageServer(Dictionary<string, string> pages)
        {
            // Binding to port 0 lets the system pick a free port, which the listener then takes.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Root = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            listener.Prefixes.Add(Root);
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        // Blocks until a request arrives. Once Dispose closes the listener it
                        // throws, which ends the loop.
                        HttpListenerContext c = listener.GetContext();
                        string path = c.Request.Url.AbsolutePath;
                        string body;
                        // An unknown path is answered with an empty page.
                        pages.TryGetValue(path, out body);
                        byte[] bytes = Encoding.UTF8.GetBytes(body ?? "");
                        // The cookie value is the last path segment without the query, so "/shop"
                        // gives page=shop and "/a" gives page=a.
                        c.Response.Headers.Add("Set-Cookie", "page=" + path.Substring(path.LastIndexOf('/') + 1) + "; Path=/");
                        c.Response.ContentType = "text/html; charset=utf-8";
                        c.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        c.Response.Close();
                    }
                }
                catch (Exception)
                {
                    // the listener was closed
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
