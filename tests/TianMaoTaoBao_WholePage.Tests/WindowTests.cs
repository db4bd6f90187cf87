/*
 * Drives the window through Driver against a PageServer holding a search page, a shop page and two
 * plain pages. Each test builds its own server and window, so history, grid and settings start
 * empty. The browser's cookie store is shared between tests. Grabbing runs on another thread, so
 * the tests wait on button and label states rather than fixed times, except where nothing loads.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using TianMaoTaoBao_WholePage.common;
using Xunit;

namespace TianMaoTaoBao_WholePage.Tests
{
    public class WindowTests
    {
        /// <summary>
        /// Three items, the middle one with an empty data-nid. The grid should get only the other
        /// two. A title split by a span is joined into one, and each link starting with // gets
        /// https:.
        /// </summary>
        private const string SearchPage = @"<html><body><div class=""m-itemlist"">
<div class=""item J_MouserOnverReq "" data-nid=""111""><strong>9.90</strong><div class=""row row-2 title""><a href=""//item.taobao.com/item.htm?id=111"">红色<span class=""H"">连衣裙</span></a></div><a class=""wangwang""></a></div>
<div class=""item J_MouserOnverReq "" data-nid=""""><strong>1.00</strong><div class=""row row-2 title""><a href=""#"">无编号</a></div><a class=""wangwang""></a></div>
<div class=""item J_MouserOnverReq "" data-nid=""333""><strong>5.00</strong><div class=""row row-2 title""><a href=""//item.taobao.com/item.htm?id=333"">手机壳</a></div><a class=""wangwang""></a></div>
<div id=""J_itemlistCont""></div></div></body></html>";

        /// <summary>
        /// Shop layout: items carry a data-id and an img alt title, and links are built from
        /// data-id. The middle item has neither and no price, and is expected to be left out.
        /// </summary>
        private const string ShopPage = @"<html><body><div class=""J_TItems"">
<dl class=""item "" data-id=""222""><dt><img alt=""保温杯"" src=""a.jpg""/></dt><dd><span class=""c-price"">39.00</span></dd></dl>
<dl class=""item ""><dt><img alt=""广告位""/></dt></dl>
<dl class=""item "" data-id=""444""><dt><img alt=""雨伞"" src=""b.jpg""/></dt><dd><span class=""c-price"">19.00</span></dd></dl>
</div><div class=""pagination""></div></body></html>";

        private static PageServer Server()
        {
            return new PageServer(new Dictionary<string, string> { { "/taobao.com/search", SearchPage }, { "/shop", ShopPage }, { "/a", "<p>A</p>" }, { "/b", "<p>B</p>" } });
        }

        [Fact]
        public void BrowseLoadsTheBoxWalksHistoryAndRebuildsCookies()
        {
            using (PageServer server = Server())
            using (Driver d = new Driver())
            {
                TextBox box = d.Get<TextBox>("txt_wangzhi");
                d.AddRows("u1|t1");
                d.Go(server.Root + "a");
                // Loading a page empties the grid and resets its counts, so the row added before
                // is gone.
                Assert.Equal(0, d.Grid.Rows.Count);
                Assert.Equal("共0", d.Grid.Columns[0].HeaderText);
                Assert.Equal(0, d.Form.count_jichu);
                // cookieStr lists the browser's cookies as "name=value; " pairs; the server's
                // cookie for /a is page=a.
                Assert.Equal("page=a; ", d.Form.cookieStr);

                d.Go(server.Root + "b");
                // A cookie with the same name, domain and path replaces the old one, so only
                // page=b remains.
                Assert.Equal("page=b; ", d.Form.cookieStr);
                // Back and forward walk the history a, b and put each address in the box.
                d.Navigate(() => d.Click("btn_houtui"), server.Root + "a");
                Assert.Equal(server.Root + "a", box.Text);
                d.Navigate(() => d.Click("btn_Qianjin"), server.Root + "b");
                Assert.Equal(server.Root + "b", box.Text);

                Clipboard.SetText(server.Root + "a");
                // Pasting copies the clipboard text into the box; clearing empties it.
                d.Click("btn_ZhanTie");
                Assert.Equal(server.Root + "a", box.Text);
                d.Click("btn_clear");
                Assert.Equal("", box.Text);

                // An empty box only clears the grid.
                d.AddRows("u1|t1");
                d.Click("btn_zhuandao");
                // Nothing loads, so there is no load event to wait for and a fixed pump is used
                // instead.
                Driver.Pump(500);
                Assert.Equal(0, d.Grid.Rows.Count);
                Assert.Equal(server.Root + "b", d.Form.webBrowser1.Address);
            }
        }

        [Fact]
        public void GrabFillsTheGridFromSearchAndShopPages()
        {
            using (PageServer server = Server())
            using (Driver d = new Driver())
            {
                d.Go(server.Root + "taobao.com/search?q=1");
                d.Click("btn_zhuaqu");
                // While grabbing, the buttons for leaving the page and handing links on are
                // disabled. Stop, pause and resume are enabled and the progress label shows.
                Assert.False(d.Get<Button>("btn_zhuaqu").Enabled);
                Assert.False(d.Get<Button>("btn_houtui").Enabled);
                Assert.False(d.Get<Button>("btn_Enter").Enabled);
                Assert.True(d.Get<Button>("btn_stop").Enabled);
                Assert.True(d.Get<Button>("btn_zanting").Enabled);
                Assert.True(d.Get<Button>("btn_jixu").Enabled);
                Assert.True(d.Get<Label>("lbl_jindu").Visible);
                Driver.WaitFor(() => d.Get<Button>("btn_zhuaqu").Enabled);
                // Only two of the three items become rows, numbered from 1 and unchecked.
                Assert.Equal(new[] { "1", "2" }, d.Column(0));
                Assert.Equal(new[] { "False", "False" }, d.Column(1));
                Assert.Equal(new[] { "红色连衣裙", "手机壳" }, d.Column(2));
                Assert.Equal(new[] { "https://item.taobao.com/item.htm?id=111", "https://item.taobao.com/item.htm?id=333" }, d.Column(3));
                Assert.False(d.Get<Button>("btn_stop").Enabled);
                // The label is waited for on its own, as it need not hide at the moment the button
                // comes back.
                Driver.WaitFor(() => !d.Get<Label>("lbl_jindu").Visible);

                d.Go(server.Root + "shop");
                d.Click("btn_zhuaqu");
                Assert.True(d.Get<Label>("lbl_jindu").Visible);
                Driver.WaitFor(() => d.Get<Button>("btn_zhuaqu").Enabled);
                Assert.Equal(new[] { "1", "2" }, d.Column(0));
                Assert.Equal(new[] { "保温杯", "雨伞" }, d.Column(2));
                Assert.Equal(new[] { "https://item.taobao.com/item.htm?id=222", "https://item.taobao.com/item.htm?id=444" }, d.Column(3));
                Driver.WaitFor(() => !d.Get<Label>("lbl_jindu").Visible);
            }
        }

        [Fact]
        public void PauseHoldsTheGrabResumeGoesOnStopFreesThePage()
        {
            using (PageServer server = Server())
            using (Driver d = new Driver())
            {
                d.Go(server.Root + "taobao.com/search?q=1");
                d.Click("btn_zhuaqu");
                Thread.Sleep(500); // the collection thread now waits for the window to take its first row
                // Pausing enables btn_Quanxuan, btn_Enter and btn_DaoChu while btn_zhuaqu stays
                // disabled. During a second of pumping at most one row arrives.
                d.Click("btn_zanting");
                Assert.True(d.Get<Button>("btn_Quanxuan").Enabled);
                Assert.True(d.Get<Button>("btn_Enter").Enabled);
                Assert.True(d.Get<Button>("btn_DaoChu").Enabled);
                Driver.Pump(1000);
                Assert.True(d.Grid.Rows.Count <= 1);
                Assert.False(d.Get<Button>("btn_zhuaqu").Enabled);

                d.Click("btn_jixu");
                Assert.False(d.Get<Button>("btn_Quanxuan").Enabled);
                Driver.WaitFor(() => d.Get<Button>("btn_zhuaqu").Enabled);
                // Resuming lets the same grab finish with both rows.
                Assert.Equal(2, d.Grid.Rows.Count);

                d.Click("btn_zhuaqu");
                d.Click("btn_stop");
                // Stop gives back btn_zhuaqu and btn_zhuandao right after the click, with no
                // pumping.
                Assert.True(d.Get<Button>("btn_zhuaqu").Enabled);
                Assert.True(d.Get<Button>("btn_zhuandao").Enabled);
                // After a stop, pause has no thread to hold.
                d.Click("btn_zanting");
                // The grid ends with four rows: the first grab's two plus two more.
                Driver.WaitFor(() => d.Grid.Rows.Count == 4);
            }
        }

        [Fact]
        public void GridRowsOpenToggleDeleteAndSelect()
        {
            using (PageServer server = Server())
            using (Driver d = new Driver())
            {
                // Each string is url|title; column 3 shows the link and column 2 the title.
                d.AddRows(server.Root + "a|one", server.Root + "b|two", server.Root + "c|three");
                // Clicking row 1's link cell loads its address and writes it to the box.
                d.Navigate(() => d.ClickCell(3, 1), server.Root + "b");
                Assert.Equal(server.Root + "b", d.Get<TextBox>("txt_wangzhi").Text);

                // Column 1 is a checkbox that each click toggles.
                d.ClickCell(1, 0);
                Assert.Equal("True", d.Column(1)[0]);
                d.ClickCell(1, 0);
                Assert.Equal("False", d.Column(1)[0]);

                // Column 4 deletes its row; the remaining rows are renumbered and the header
                // becomes 共2.
                d.ClickCell(4, 0);
                Assert.Equal(new[] { "two", "three" }, d.Column(2));
                Assert.Equal(new[] { "1", "2" }, d.Column(0));
                Assert.Equal("共2", d.Grid.Columns[0].HeaderText);

                d.Click("btn_Quanxuan");
                Assert.Equal(new[] { "True", "True" }, d.Column(1));
                d.Click("btn_Quanbuxuan");
                Assert.Equal(new[] { "False", "False" }, d.Column(1));
                d.ClickCell(1, 1);
                // With only row 1 checked, btn_FanXuan inverts every box, so only row 0 stays
                // checked.
                d.Click("btn_FanXuan");
                Assert.Equal(new[] { "True", "False" }, d.Column(1));

                // btn_del_goods removes the checked row "two", so "three" becomes row 1 and
                // count_jichu follows.
                d.Click("btn_del_goods");
                Assert.Equal(new[] { "three" }, d.Column(2));
                Assert.Equal(new[] { "1" }, d.Column(0));
                Assert.Equal("共1", d.Grid.Columns[0].HeaderText);
                Assert.Equal(1, d.Form.count_jichu);
            }
        }

        [Fact]
        public void EnterHandsTheCheckedLinksToTheLauncher()
        {
            using (Driver d = new Driver())
            {
                string goodUrls = Path.Combine(d.Dir, "GoodUrls.txt");
                // With an empty grid, btn_DaoChu opens no window.
                Assert.False(d.Dialogs(() => d.Click("btn_DaoChu")));
                d.AddRows("u1|t1", "u2|t2", "u3|t3");
                // With rows but none checked, Enter shows a window and writes neither GoodUrls.txt
                // nor SendUrl.
                Assert.True(d.Dialogs(() => d.Click("btn_Enter")));
                Assert.False(File.Exists(goodUrls));
                Assert.Equal("", INIhelp.GetValue("SendUrl"));

                d.ClickCell(1, 0);
                d.ClickCell(1, 2);
                // With rows 0 and 2 checked, their links go to GoodUrls.txt one per line ending in
                // \r\n, and SendUrl becomes 1 in the shared Config.ini.
                d.Click("btn_Enter");
                Assert.Equal("u1\r\nu3\r\n", File.ReadAllText(goodUrls));
                Assert.Equal("1", INIhelp.GetValue("SendUrl"));
            }
        }

        [Fact]
        public void TutorialLinkHiddenForTheLauncherElseShowsTheMessageFor25()
        {
            using (Driver d = new Driver())
            {
                Assert.False(d.Get<LinkLabel>("linkLabel1").Visible);
            }
            // Differs from TenArgs only in the second argument, 25, and an added eleventh. With
            // these the link shows, and clicking it opens a window.
            using (Driver d = new Driver("a", "25", "0", "31536000", "", "", "", "100000", "0", "", "x"))
            {
                LinkLabel link = d.Get<LinkLabel>("linkLabel1");
                Assert.True(link.Visible);
                // OnLinkClicked is protected, so reflection raises LinkClicked for the label's
                // first link.
                Assert.True(d.Dialogs(() => typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) })));
            }
        }
    }
}
