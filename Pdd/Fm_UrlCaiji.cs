/*
 * A WinForms window hosts an embedded Chromium browser in a panel and turns the product listing on
 * the open Taobao or Tmall page into rows of item address and title in a grid. The grab button
 * disables the controls and starts a background thread. That thread reads the page source, cuts
 * item blocks out of it with str_FindStr and the Helper marker functions, and sends each item back
 * through Invoke to Bind_dv. Bind_dv numbers the rows from the shared counter count_jichu. The
 * worker sets zhuaqu_state to "1" when it finishes so timer1 can hide the progress label, and
 * stop, pause and resume act on the same thread through stop_state and Thread.Suspend/Resume.
 * Ticked rows can be exported to a text file or written to GoodUrls.txt followed by an INI flag,
 * while timer4 ends the process once its second count reaches a limit read from the command line.
 */
using CefSharp;
using CefSharp.WinForms;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Windows.Forms;
using TianMaoTaoBao_WholePage;
using TianMaoTaoBao_WholePage.common;
using TianMaoTaoBao_WholePage.Model;

namespace Pdd
{
    public partial class Fm_UrlCaiji : Form
    {
        [DllImport("http_Y.dll", EntryPoint = "HttpQq_Y")]
        public static extern string HttpQq_Y(string url);
        Thread th;
        public addtext adt;
        public jujiao jj;

        /// <summary>
        /// Used as the next row number by Bind_dv. btn_zhuandao resets it to 0, and Dgv_CxPx sets
        /// it to the number of rows left after a deletion.
        /// </summary>
        public int count_jichu = 0;//全局共抓取数量

        public Fm_UrlCaiji()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ends the process by name through Helper.KillProcess, the same call the form makes when
        /// it closes.
        /// </summary>
        private void btn_cancle_Click(object sender, EventArgs e)
        {
            Helper.KillProcess("TianMaoTaoBao_WholePage.exe");
        }

        public ChromiumWebBrowser webBrowser1;
        /// <summary>
        /// Reads Program.args_list by index, so the list must hold at least nine entries. Positions
        /// 7 and 8 feed the timer4 limit and start values, an empty entry counts as 0, and
        /// non-numeric text makes Convert.ToInt32 throw. If both are empty, the first tick computes
        /// 0 - 1 = -1, which is &lt;= 0, so the process is ended after about one second.
        /// </summary>
        private void Fm_UrlCaiji_Load(object sender, EventArgs e)
        {
            // A ten-entry argument list hides the tutorial link.
            if (Program.args_list.Count == 10)
            {
                linkLabel1.Visible = false;
            }

            // The progress label and the pause, stop and resume buttons stay unavailable until a
            // grab starts in btn_zhuaqu_Click.
            lbl_jindu.Visible = false;
            btn_zanting.Enabled = false;
            btn_stop.Enabled = false;
            btn_jixu.Enabled = false;


            string tiaozhuan_str = Program.args_list[7];
            string fuwuqzhuan_str = Program.args_list[8];
            if (string.IsNullOrEmpty(tiaozhuan_str))
            {
                tiaozhuan_str = "0";
            }
            if (string.IsNullOrEmpty(fuwuqzhuan_str))
            {
                fuwuqzhuan_str = "0";
            }
            daoqi_time_ = Convert.ToInt32(tiaozhuan_str);
            fuwuqi_time_ = Convert.ToInt32(fuwuqzhuan_str);

            string url = "https://www.taobao.com/";
            // The browser is built in code, not in the designer, and starts on the same page the
            // address box shows by default.
            webBrowser1 = new ChromiumWebBrowser(url);
            this.panel1.Controls.Add(this.webBrowser1);
            BrowserSettings browserSettings = new BrowserSettings();
            browserSettings.FileAccessFromFileUrls = CefState.Enabled;
            browserSettings.UniversalAccessFromFileUrls = CefState.Enabled;
            browserSettings.WebSecurity = CefState.Enabled;
            webBrowser1.BrowserSettings = browserSettings;
            this.webBrowser1.Dock = DockStyle.Fill;
            // Pop-up behaviour is handed to OpenPageSelf. AddressChanged keeps the address box and
            // the cookie string in step with every navigation.
            webBrowser1.LifeSpanHandler = new OpenPageSelf();
            webBrowser1.AddressChanged += WebBrowser1_AddressChanged;
            webBrowser1.FrameLoadEnd += WebBrowser1_FrameLoadEnd;
        }

        /// <summary>
        /// Called after rows are removed. It rewrites column 0 as 1..n. For example, with five rows
        /// and row 2 deleted, the four rows left become 1 to 4, count_jichu becomes 4, and the next
        /// row Bind_dv adds is numbered 5.
        /// </summary>
        private void Dgv_CxPx()
        {
            // The running number goes on from the rows left, so the next collection numbers from n+1.
            count_jichu = dgv_UrlCaiji.Rows.Count;
            if (dgv_UrlCaiji.Rows.Count > 0)
            {
                //排序
                for (int i = 0; i < dgv_UrlCaiji.Rows.Count; i++)
                {
                    dgv_UrlCaiji.Rows[i].Cells[0].Value = (i + 1).ToString();
                }
            }
        }

        /// <summary>
        /// Lets the worker thread reach Update_lbl through Invoke. In Update_lbl, type 0 shows the
        /// page being grabbed, type 1 shows completion, and any other value leaves the label
        /// unchanged.
        /// </summary>
        private delegate void uplable(string yema, int type);
        private void Update_lbl(string yema, int type)
        {
            if (type == 0)
            {
                lbl_jindu.Text = "正在抓取第" + yema + "页，请等待...";
            }
            else if (type == 1)
            {
                lbl_jindu.Text = "抓取完成";
            }
        }

        public string cookieStr = "";
        private string url = "";
        /// <summary>
        /// The handler updates the text box through Invoke because CefSharp raises this event off
        /// the form's thread. It then rebuilds cookieStr from the global cookie store for the new
        /// address.
        /// </summary>
        private void WebBrowser1_AddressChanged(object sender, AddressChangedEventArgs e)
        {
            url = e.Address;
            Uptxt_val val = new Uptxt_val(Uptxt);
            this.Invoke(val, txt_wangzhi, url);
            // Cleared before the visit so the string holds only the cookies from this visit. The
            // visitor then appends one pair per cookie.
            cookieStr = "";
            CookieVisitor visitor = new CookieVisitor();
            visitor.SendCookie += visitor_SendCookie;
            var cookieManager = Cef.GetGlobalCookieManager();
            cookieManager.VisitAllCookies(visitor);
        }

        public delegate void Uptxt_val(TextBox tb, string str);
        private void Uptxt(TextBox tb, string str)
        {
            tb.Text = str;
        }

        private void WebBrowser1_FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
        }

        /// <summary>
        /// Appends each pair with a trailing separator. Two cookies a=1 and b=2 give "a=1; b=2; ".
        /// </summary>
        void visitor_SendCookie(CefSharp.Cookie obj)
        {
            cookieStr += obj.Name + "=" + obj.Value + "; ";
        }

        /// <summary>
        /// Places a check box control on the grid itself, at the header cell of column 0 and as
        /// wide as column 1. Its CheckedChanged handler writes its state into cell 0 of every row.
        /// </summary>
        private void AddFullSelect()
        {
            CheckBox chk = new CheckBox();
            chk.Text = "";
            chk.Checked = false;

            // Row -1 here is the header row, so the check box sits over the first header cell.
            Rectangle rect = this.dgv_UrlCaiji.GetCellDisplayRectangle(0, -1, true);

            chk.Size = new Size(dgv_UrlCaiji.Columns[1].Width, 18);
            chk.Location = rect.Location;

            chk.CheckedChanged += new EventHandler(ckBox_CheckedChanged);

            dgv_UrlCaiji.Controls.Add(chk);
        }

        /// <summary>
        /// 全选或全不选
        /// </summary>
        private void ckBox_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < this.dgv_UrlCaiji.Rows.Count; i++)
            {
                this.dgv_UrlCaiji.Rows[i].Cells[0].Value = ((CheckBox)sender).Checked;
            }
            //结束当前单元格编辑状态   
            this.dgv_UrlCaiji.EndEdit();
        }

        /// <summary>
        /// Trims only spaces, so tabs or line breaks pasted into the box remain. The grid, its
        /// header count and count_jichu are cleared even when the box is empty and nothing is
        /// loaded.
        /// </summary>
        private void btn_zhuandao_Click(object sender, EventArgs e)
        {
            string wangzhi_str = txt_wangzhi.Text.Trim(' ');
            dgv_UrlCaiji.Rows.Clear();
            dgv_UrlCaiji.Columns[0].HeaderText = "共0";
            count_jichu = 0;
            if (!string.IsNullOrEmpty(wangzhi_str))
            {
                webBrowser1.Load(wangzhi_str);
            }
        }

        /// <summary>
        /// Both flags are cleared before the worker starts. An empty zhuaqu_state keeps timer1
        /// showing the progress label until zhuaqu sets it to "1".
        /// </summary>
        private void btn_zhuaqu_Click(object sender, EventArgs e)
        {
            btn_zanting.Enabled = true;
            btn_stop.Enabled = true;
            btn_jixu.Enabled = true;
            stop_state = "";

            zhuaqu_state = "";
            lbl_jindu.Text = "初始化数据，请等待...";
            Th_zhuaqu();
        }

        /// <summary>
        /// "1" means the worker finished normally. Any other value means the grab is running or was
        /// never started.
        /// </summary>
        private string zhuaqu_state = "";
        Thread thr = null;
        /// <summary>
        /// "1" asks the row loop in CaijiBindLv to return early. btn_zhuaqu_Click clears it for the
        /// next grab.
        /// </summary>
        private string stop_state = "";
        /// <summary>
        /// Runs on the form's thread. It shows the progress label, starts timer1 polling every 3000
        /// ms, locks the browsing and list buttons, and then starts zhuaqu on a background thread,
        /// so closing the app does not wait for it.
        /// </summary>
        public void Th_zhuaqu()
        {
            try
            {
                lbl_jindu.Visible = true;//进度
                timer1.Enabled = true;
                timer1.Start();

                btn_houtui.Enabled = false;
                btn_Qianjin.Enabled = false;
                btn_zhuaqu.Enabled = false;
                btn_ZhanTie.Enabled = false;
                btn_zhuandao.Enabled = false;
                btn_Quanxuan.Enabled = false;
                btn_Quanbuxuan.Enabled = false;
                btn_FanXuan.Enabled = false;
                btn_Enter.Enabled = false;
                btn_del_goods.Enabled = false;
                btn_DaoChu.Enabled = false;
                btn_clear.Enabled = false;
                thr = new Thread(() => zhuaqu());
                thr.IsBackground = true;
                thr.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show("程序出错！");
                Helper.jilu_error(ex.Message + "|" + ex.StackTrace, "Th_zhuaqu");
            }
        }

        /// <summary>
        /// Called through Invoke at the end of zhuaqu. true unlocks the browsing and list buttons
        /// and disables pause, stop and resume; false does the opposite.
        /// </summary>
        delegate void upBtn(bool state);
        private void upbtn_state(bool state)
        {
            btn_houtui.Enabled = state;
            btn_Qianjin.Enabled = state;
            btn_zhuaqu.Enabled = state;
            btn_ZhanTie.Enabled = state;
            btn_zhuandao.Enabled = state;
            btn_Quanxuan.Enabled = state;
            btn_Quanbuxuan.Enabled = state;
            btn_FanXuan.Enabled = state;
            btn_Enter.Enabled = state;
            btn_del_goods.Enabled = state;
            btn_DaoChu.Enabled = state;
            btn_clear.Enabled = state;

            btn_zanting.Enabled = !state;
            btn_stop.Enabled = !state;
            btn_jixu.Enabled = !state;
        }

        /// <param name="str">需要匹配的原始字符串</param>
        /// <param name="beginStr">(普通字符串)匹配到开始的字符串</param>
        /// <param name="endStr">(普通字符串)匹配到结束的字符串</param>
        /// <param name="ReturnCount">设置返回的结果集个数，0表示返回全部结果集，大于0表示返回该长度</param>
        /// <param name="isAll">true:匹配指定的全部内容;false：从头开始匹配</param>
        /// <param name="isLTrim">true：去掉前后空格;false：不去掉前后空格</param>
        /// <param name="isRTrim">true：去掉前后空格;false：不去掉前后空格</param>
        /// <param name="addLStr">需要拼凑返回的头部字符串</param>
        /// <param name="addRStr">需要拼凑返回的底部字符串</param>
        /// <param name="oldStr">想要替换的字符串,为空表示不替换</param>
        /// <param name="newStr">将oldStr需要被替换成的字符串</param>
        public static List<string> str_FindStr(string str, string beginStr, string endStr, int ReturnCount, bool isAll, bool isLTrim, bool isRTrim, string addLStr, string addRStr, string oldStr, string newStr)
        {
            int m = -1;//得到开始标识所在的索引
            int nEndIndex = 0;
            bool IsThere = true;//控制第一次查询时从头开始

            List<string> rStr = new List<string>(); //返回的结果集

            do
            {
                //如果是全部查找或者是第一次查询，则从开始位置开始匹配;否则，从得到的下标+结束标识的长度为下标开始查询
                if (isAll || IsThere)
                    m++;
                else
                    m = nEndIndex + endStr.Length;  //指向结束字符位置值

                IsThere = false; //将变量困为false，便于从结束字符下标后第一个字符开始
                // If no further begin marker exists, the results gathered so far are returned. On
                // the first pass that is an empty list.
                m = str.IndexOf(beginStr, m);//开始标识
                if (m == -1)
                    return rStr;
                m += beginStr.Length;
                // The end marker is searched only after the begin marker, so text before the begin
                // marker is never returned.
                nEndIndex = str.IndexOf(endStr, m); //结束标识索引

                // An end marker found right after the begin marker yields an empty entry. The loop
                // condition below then fails, so an empty match also ends the scan.
                if (nEndIndex >= m)
                {
                    string t = str.Substring(m, nEndIndex - m); //要返回的字符串

                    if (isLTrim)
                        t = t.TrimStart(" ".ToCharArray());
                    if (isRTrim)
                        t = t.TrimEnd(" ".ToCharArray());
                    // An empty oldStr means no replacement; any other value is replaced before the
                    // prefix and suffix are added.
                    if (oldStr != "")
                        t = t.Replace(oldStr, newStr);
                    t = addLStr + t; //拼回字符串
                    t += addRStr;
                    rStr.Add(t); //将匹配的结果添加到链表中 
                    // ReturnCount caps how many entries come back; 0 means no cap.
                    if (ReturnCount > 0 && rStr.Count >= ReturnCount) //返回结果集记录数，0表示不限制返回结果集
                        return rStr;
                }
            } while (nEndIndex > m);

            return rStr;
        }

        /// <summary>
        /// Shared by all instances because it is static. wait spins on the calling thread, calling
        /// DoEvents so the form keeps processing messages until the given number of seconds has
        /// passed.
        /// </summary>
        private static DateTime dt = DateTime.MinValue;
        //延时（秒）
        public static void wait(int sec)
        {
            dt = DateTime.Now;
            while (dt.AddSeconds(sec) > DateTime.Now)
                System.Windows.Forms.Application.DoEvents();
        }
        /// <summary>
        /// Runs on the background thread started by Th_zhuaqu. An address containing
        /// "taobao.com/search?" is parsed as a search result list, and any other page goes through
        /// a chain of shop-layout markers. Each item becomes a "url|title" entry bound with its own
        /// Invoke, and no HTML is changed or fetched again.
        /// </summary>
        public void zhuaqu()
        {
            try
            {
                uplable up_label = new uplable(Update_lbl);//进图条
                upBtn up_btn = new upBtn(upbtn_state);//恢复按钮
                BindDv bind = new BindDv(Bind_dv);

                // Only one page is read per grab, so this becomes 1 when any item is found and
                // otherwise stays 0.
                int yema_val = 0;
                List<ms_model> goods_list = new List<ms_model>();

                // Blocks this worker thread until Chromium returns the main frame's HTML. The wait
                // does not block the form.
                string html_source = webBrowser1.GetMainFrame().GetSourceAsync().Result;
                string s_str = "class=\"m-itemlist\"";
                string e_str = "id=\"J_itemlistCont\"";
                if (webBrowser1.Address.Contains("taobao.com/search?"))
                {
                    try
                    {
                        //首先获取module
                        List<string> mList = str_FindStr(html_source, s_str, e_str, 1, false, false, false, "", "", "", "");
                        if (mList.Count > 0)
                        {
                            //获取module中的sku列表
                            s_str = "class=\"item J_MouserOnverReq";
                            e_str = "class=\"wangwang\"";
                            List<string> sList = str_FindStr(mList[0], s_str, e_str, 0, false, false, false, "", "", "", "");
                            for (int i = 0; i < sList.Count; i++)
                            {
                                //获取goods_id
                                string gd = "data-nid=\"";
                                string ed = "\"";
                                string goods_id = Helper.GetZhongjianStr(sList[i], gd, ed, "", "", 1, 1);
                                //获取price
                                gd = "<strong>";
                                ed = "</strong>";
                                string goods_price = Helper.GetZhongjianStr(sList[i], gd, ed, "", "", 1, 1);
                                //获取title
                                gd = "class=\"row row-2 title\">";
                                ed = "/a>";
                                // The title markup, from the title class to "/a>", has highlight
                                // spans and newlines stripped out. A non-empty result then goes
                                // through a second pass with ">" and "<" as the markers.
                                string goods_title = Helper.GetZhongjianStr(sList[i], gd, ed, "", "", 1, 1).Replace("<span class=\"H\">", "").Replace("\n", "").Replace("</span>", "").Replace("<span class=\"baoyou-intitle icon-service-free\">", "").Trim();
                                if (goods_title != "")
                                {
                                    gd = ">";
                                    ed = "<";
                                    goods_title = Helper.GetZhongjianStr(goods_title, gd, ed, "", "", 1, 1).Replace("<span class=\"H\">", "").Replace("\n", "").Replace("</span>", "").Trim();
                                }

                                ms_model model = new ms_model();
                                model.goods_id = goods_id.Trim();
                                model.price = goods_price.Trim();
                                model.title = goods_title.Trim();
                                // Items with no id are dropped, so an empty or changed layout
                                // simply yields no rows.
                                if (!string.IsNullOrEmpty(model.goods_id))
                                {
                                    goods_list.Add(model);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure in the search-page parsing is shown and logged, and the method
                        // goes on to bind whatever was collected and mark the grab finished.
                        MessageBox.Show("抓取出错！");
                        Helper.jilu_error(ex.Message + "|" + ex.StackTrace, "zhuaqu");
                    }
                }
                else
                {
                    // Shop layouts are tried in a fixed order, and the first marker pair that
                    // yields a block wins: J_TItems to pagination, then m-itemlist to
                    // J_itemlistCont, then item3line1 to pagination, then item3line1 to
                    // skin-box-bt, and finally skin-box-bd to pagination.
                    List<string> mList2 = str_FindStr(html_source, "class=\"J_TItems\">", "class=\"pagination\"", 1, false, false, false, "", "", "", "");
                    if (mList2.Count == 0)
                    {
                        mList2 = str_FindStr(html_source, "class=\"m-itemlist\"", "id=\"J_itemlistCont\"", 1, false, false, false, "", "", "", "");
                        if (mList2.Count == 0)
                        {
                            mList2 = str_FindStr(html_source, "class=\"item3line1\">", "class=\"pagination\"", 1, false, false, false, "", "", "", "");
                        }
                        if (mList2.Count == 0)
                        {
                            mList2 = str_FindStr(html_source, "class=\"item3line1\">", "class=\"skin-box-bt\"", 1, false, false, false, "", "", "", "");
                            if (mList2.Count == 0)
                            {
                                mList2 = str_FindStr(html_source, "class=\"skin-box-bd\"", "class=\"pagination\"", 1, false, false, false, "", "", "", "");
                            }
                        }
                    }
                    if (mList2.Count > 0)
                    {
                        //获取module中的sku列表
                        mList2 = str_FindStr(mList2[0], "<dl", "/dl>", 0, false, false, false, "", "", "", "");
                        for (int i = 0; i < mList2.Count; i++)
                        {
                            //获取goods_id
                            string goods_id = Helper.GetZhongjianStr(mList2[i], "data-id=\"", "\">", "", "", 1, 1);
                            //获取price
                            string goods_price = Helper.GetZhongjianStr(mList2[i], "class=\"c-price\">", "</span>", "", "", 1, 1);
                            //获取title
                            string goods_title = Helper.GetZhongjianStr(mList2[i], "alt=\"", "\"", "", "", 1, 1);

                            ms_model model = new ms_model();
                            model.goods_id = goods_id.Trim();
                            model.price = goods_price.Trim();
                            model.title = goods_title.Trim();
                            if (!string.IsNullOrEmpty(model.goods_id))
                            {
                                goods_list.Add(model);
                            }
                        }
                    }
                }

                if (goods_list.Count > 0)
                {
                    // Each item is passed to Bind_dv in a batch of one, so the grid grows row by
                    // row and the label update repeats with the same page number.
                    yema_val += 1;
                    for (int i = 0; i < goods_list.Count; i++)
                    {
                        List<string> xinxi_list = new List<string>();
                        // Each entry is "url|title", the form Bind_dv splits on.
                        xinxi_list.Add("https://item.taobao.com/item.htm?id=" + goods_list[i].goods_id + "|" + goods_list[i].title);
                        this.Invoke(bind, xinxi_list, "");
                        this.Invoke(up_label, yema_val.ToString(), 0);
                    }
                }

                // Only the success path reaches these two lines. If an exception reaches the outer
                // catch, zhuaqu_state stays "" and the buttons keep their disabled state.
                zhuaqu_state = "1";
                this.Invoke(up_btn, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show("抓取出错！");
                Helper.jilu_error(ex.Message + "|" + ex.StackTrace, "zhuaqu");
            }
        }

        /// <summary>
        /// Posts a request for one page (yema) of a seller's listing to an external search service.
        /// The request uses the token and cookie stored through Helper.GetValue, and the method
        /// parses the returned table rows into "url|title" entries for Bind_dv. It returns the raw
        /// response on success, "" on error or stop, and sets the ref state to "1" when a page
        /// yields no items.
        /// </summary>
        private string CaijiBindLv(string dp_name, string yema, ref string state, string domin_str, string source, string dpName_s1)
        {
            uplable up_label = new uplable(Update_lbl);//进图条
            BindDv bind = new BindDv(Bind_dv);

            string htmlStr = "";
            try
            {
                string dpName = dpName_s1;

                string out_cs_token = Helper.GetValue("csfs_token");
                string out_cookie_str = Helper.GetValue("cookie_ms");
                string r_str = domin_str;
                string categoryId = "";
                // The category id sits between "category-" and ".htm" in dp_name, so
                // "category-123.htm" gives "123". Addresses without it use "0".
                if (dp_name.Contains("category-"))
                {
                    categoryId = Helper.GetZhongjianStr(dp_name, "category-", ".htm", "", "", 1, 1);
                }
                else
                {
                    categoryId = "0";
                }

                string htmlStr_desk = "";
                int cishu = 0;
                while (true)
                {
                    string url = "http://plds.elvatix-inc.com/move/batch/search_products";
                    // Asks for 30 products per page. The domain and seller values are URL-encoded
                    // because they go into a form body.
                    string data = "keyword=&onlineTimeLimit=&domain=" + HttpUtility.UrlEncode(r_str) + "&source=" + source + "&categoryId=" + categoryId + "&sortValue=&pageSpan=1&seller=" + HttpUtility.UrlEncode(dpName) + "&minPrice=&maxPrice=&isFastMode=0&pageNo=" + yema + "&postPrroductTotal=1126&pageSize=30";
                    //headers
                    Dictionary<string, string> headerAtr = new Dictionary<string, string>();
                    headerAtr.Add("X-CSRF-Token", out_cs_token);
                    headerAtr.Add("X-Requested-With", "XMLHttpRequest");
                    headerAtr.Add("Origin", "http://plds.elvatix-inc.com");
                    htmlStr = HttpHelper.HttpPost(url, data, "", out_cookie_str, "http://plds.elvatix-inc.com/move/batch/target?copyType=shopCopy", "", headerAtr);
                    // This exact reply is passed back unchanged so the caller can show it, and no
                    // parsing is tried.
                    if (htmlStr == "IP受限，请换IP后继续采集")
                    {
                        return "IP受限，请换IP后继续采集";
                    }

                    // A non-JSON reply makes DeserializeObject throw. The outer catch then shows a
                    // message and returns "".
                    productList_model pro = JsonConvert.DeserializeObject<productList_model>(htmlStr);

                    htmlStr_desk = pro.productListHmtl;

                    // The loop ends on a list without the failure text or, when cishu has reached
                    // 3, on any non-null list. With a non-null list it therefore posts at most
                    // four times, and the fourth result is kept even if it still reports failure.
                    if (htmlStr_desk != null && (!htmlStr_desk.Contains("此次搜索商品失败，您可以点此") || cishu == 3))
                    {
                        break;
                    }

                    //头部 cookie失效，重取token和cookie
                    string se_str = Helper.GetDominStr(dp_name, out_cs_token, out_cookie_str, source, ref dpName);
                    if (se_str == "cookie失效")
                    {
                        string token_cookie = Helper.GetTokenAndCookie();
                        if (!string.IsNullOrEmpty(token_cookie))
                        {
                            if (token_cookie.Contains("----"))
                            {
                                // The combined value is "token----cookie", so "T----C" splits into
                                // token T and cookie C.
                                out_cs_token = Helper.splitSpecial(token_cookie, "----", true)[0];
                                out_cookie_str = Helper.splitSpecial(token_cookie, "----", true)[1];
                                Helper.SaveValue("csfs_token", out_cs_token);//token存储
                                Helper.SaveValue("cookie_ms", out_cookie_str);//cookie存储

                                //重取域名
                                se_str = Helper.GetDominStr(dp_name, out_cs_token, out_cookie_str, source, ref dpName);
                                r_str = se_str;
                            }
                        }
                    }
                    else
                    {
                        //重取域名
                        r_str = se_str;
                    }
                    cishu++;
                }
                // Line breaks and tabs are stripped so the row and cell markers match even when
                // the markup spans several lines.
                htmlStr_desk = htmlStr_desk.Replace("\r", "").Replace("\n", "").Replace("\t", "");
                List<ms_model> goodsList = new List<ms_model>();
                // isAll is true so every table row is found, including rows whose start marker
                // falls inside an earlier match.
                List<string> rStr_1 = str_FindStr(htmlStr_desk, "<tr>", "</tr>", 0, true, false, false, "", "", "", "");
                if (rStr_1.Count > 0)
                {
                    foreach (var obj in rStr_1)
                    {
                        //确保中途停止直接退出
                        if (stop_state == "1")
                        {
                            return "";
                        }
                        ms_model model = new ms_model();
                        model.goods_id = Helper.GetZhongjianStr(obj, "商品ID：", "<", "", "", 1, 1);
                        model.price = Helper.GetZhongjianStr(obj, "￥", "</td>", "", "", 1, 1);
                        string div_str = Helper.GetZhongjianStr(obj, "<div class=\"text-muted\">", "</div>", "", "", 1, 1);
                        model.title = Helper.GetZhongjianStr(div_str, ">", "</a>", "", "", 1, 1);
                        if (!string.IsNullOrEmpty(model.goods_id))
                        {
                            goodsList.Add(model);
                        }
                    }
                }
                if (goodsList.Count > 0)
                {
                    for (int j = 0; j < goodsList.Count; j++)
                    {
                        List<string> xinxi_list = new List<string>();
                        xinxi_list.Add("https://item.taobao.com/item.htm?id=" + goodsList[j].goods_id + "|" + goodsList[j].title);
                        this.Invoke(bind, xinxi_list, "");
                        this.Invoke(up_label, yema, 0);
                    }
                }
                else
                {
                    // The caller can read this to know that the page had no products.
                    state = "1";
                }

                return htmlStr;
            }
            catch (Exception ex)
            {
                MessageBox.Show("采集绑定控件出错！");
                Helper.jilu_error(ex.Message + "|" + ex.StackTrace, "CaijiBindLv");
                return "";
            }
        }

        /// <summary>
        /// Chooses the link prefix from the host and from whether an attribute list is present. A
        /// Taobao page with J_AttrUL gets the Tmall item prefix, and a Tmall page with
        /// attributes-list gets the Taobao one. The passed rStr1 is replaced by a fresh scan, and
        /// Bind_dv is called directly on the calling thread.
        /// </summary>
        private void DoTh(string url_str, string html_str, List<string> rStr1)
        {
            List<string> goodsList = new List<string>();

            if (url_str.Contains("taobao.com"))
            {
                //根据类型获取内容
                string s_str = "<ul id=\"J_AttrUL\">";
                string s_end = "</ul>";
                List<string> type_list = str_FindStr(html_str, s_str, s_end, 1, false, false, false, "", "", "", "");

                //如果匹配到子类
                if (type_list.Count > 0)
                {
                    s_str = "item.htm?id=";
                    s_end = "/a>";
                    rStr1 = str_FindStr(html_str, s_str, s_end, 0, true, false, false, "https://detail.tmall.com/item.htm?id=", "", "", "");
                    goodsList = GetListNew(rStr1, html_str, "https://detail.tmall.com/item.htm?id=");
                }
                else
                {
                    s_str = "item.htm?id=";
                    s_end = "/a>";
                    rStr1 = str_FindStr(html_str, s_str, s_end, 0, true, false, false, "https://item.taobao.com/item.htm?id=", "", "", "");
                    goodsList = GetListNew(rStr1, html_str, "https://item.taobao.com/item.htm?id=");
                }
                Bind_dv(goodsList, "taobao");
            }
            else if (url_str.Contains("tmall.com"))
            {
                //根据类型获取内容
                string s_str = "<ul class=\"attributes-list\">";
                string s_end = "</ul>";
                List<string> type_list = str_FindStr(html_str, s_str, s_end, 1, false, false, false, "", "", "", "");

                //如果匹配到子类
                if (type_list.Count > 0)
                {
                    s_str = "item.htm?id=";
                    s_end = "/a>";
                    rStr1 = str_FindStr(html_str, s_str, s_end, 0, true, false, false, "https://item.taobao.com/item.htm?id=", "", "", "");
                    goodsList = GetListNew(rStr1, html_str, "https://item.taobao.com/item.htm?id=");
                }
                else
                {
                    s_str = "item.htm?id=";
                    s_end = "/a>";
                    rStr1 = str_FindStr(html_str, s_str, s_end, 0, true, false, false, "https://detail.tmall.com/item.htm?id=", "", "", "");
                    goodsList = GetListNew(rStr1, html_str, "https://detail.tmall.com/item.htm?id=");
                }
                Bind_dv(goodsList, "tianmao");
            }
        }

        /// <summary>
        /// type 0 selects Taobao item links and type 1 selects Tmall item links.
        /// </summary>
        private List<string> GetGoodsList(List<string> rStr1, int type, string htmlStr)
        {
            List<string> goodsList = new List<string>();
            List<string> rList_name = new List<string>();
            // With pre-extracted link fragments, each gives "url|name". Otherwise the urls are
            // pulled from the whole page with empty names. If nothing is found, a single "|" entry
            // is returned, which Bind_dv turns into one blank row.
            if (rStr1.Count > 0)
            {
                for (int i = 0; i < rStr1.Count; i++)
                {
                    //获取goods_id
                    string s_1 = "";
                    string e_1 = "";
                    if (type == 0)
                    {
                        s_1 = "//item.taobao.com/item.htm";
                        e_1 = "https://item.taobao.com/item.htm";
                    }
                    else if (type == 1)
                    {
                        s_1 = "//detail.tmall.com/item.htm";
                        e_1 = "https://detail.tmall.com/item.htm";
                    }
                    string g_end = "\"";
                    // Takes the text from the protocol-relative item path up to the next quote and
                    // puts the https form of the path in front. A fragment holding that path
                    // followed by ?id=5 and a quote yields the https item address ending in ?id=5.
                    List<string> rStr_2 = str_FindStr(rStr1[i], s_1, g_end, 1, false, false, false, e_1, "", "", "");
                    string goods_id = "";
                    if (rStr_2.Count > 0)
                    {
                        goods_id = rStr_2[0];
                    }


                    //获取goods_name
                    string gn_lstart = "\">";
                    string gn_lend = "<";
                    // The name is the first run of text between '">' and the next '<', normally
                    // the visible link text.
                    List<string> gn_list = str_FindStr(rStr1[i], gn_lstart, gn_lend, 1, false, false, false, "", "", "", "");
                    string goods_name = "";
                    if (gn_list.Count > 0)
                    {
                        goods_name = gn_list[0];
                    }

                    goodsList.Add(goods_id + "|" + goods_name);
                }
            }
            else
            {
                //定义一个链接字符串
                string s_str = "";
                string addleft_str = "";
                string s_end = "\"";
                if (type == 0)
                {
                    s_str = "//item.taobao.com/item.htm";
                    addleft_str = "https://item.taobao.com/item.htm";
                }
                else if (type == 1)
                {
                    s_str = "//detail.tmall.com/item.htm";
                    addleft_str = "https://detail.tmall.com/item.htm";
                }
                rList_name = str_FindStr(htmlStr, s_str, s_end, 0, true, false, false, addleft_str, "", "", "");
                if (rList_name.Count > 0)
                {
                    for (int i = 0; i < rList_name.Count; i++)
                    {
                        goodsList.Add(rList_name[i] + "|");
                    }
                }
                else
                {
                    goodsList.Add("|");
                }
            }
            return goodsList;
        }

        /// <summary>
        /// Keeps only fragments containing Chinese text. For each one it builds "address|title"
        /// from the id link and the text Helper.zhengZe_zhongwen finds in it.
        /// </summary>
        private List<string> GetListNew(List<string> rStr1, string html_str, string addleft)
        {
            List<string> goodsList = new List<string>();
            for (int x = 0; x < rStr1.Count; x++)
            {
                //获取goods_id===
                if (Helper.HasChinese(rStr1[x]))
                {
                    string ss_str = Helper.zhengZe_zhongwen(rStr1[x], 1);
                    string s_str = ss_str.Substring(0, 1);
                    string e_str = ss_str.Substring(ss_str.Length - 1);
                    // The title is the span of the fragment from the first occurrence of the
                    // extracted text's first character to the last occurrence of its last
                    // character. If that gives "AB", the span runs from the first A to the last B
                    // and is then cut at any '">'.
                    ss_str = rStr1[x].Substring(rStr1[x].IndexOf(s_str), rStr1[x].LastIndexOf(e_str) - rStr1[x].IndexOf(s_str) + 1);

                    if (ss_str.IndexOf("\">") != -1)
                    {
                        ss_str = ss_str.Substring(0, ss_str.IndexOf("\">"));
                    }

                    string goods_id = "";
                    s_str = "item.htm?id=";
                    string s_end = "\"";
                    // The fragment already starts with a prefix added in DoTh. Searching for
                    // "item.htm?id=" up to the quote and adding addleft again yields the address
                    // with just the id, for example the prefix followed by 123 when the fragment
                    // holds 123 and a quote.
                    List<string> rStr_2 = str_FindStr(rStr1[x], s_str, s_end, 1, true, false, false, addleft, "", "", "");
                    if (rStr_2.Count > 0)
                    {
                        goods_id = rStr_2[0];
                        // The check runs against the bare id, while the list holds "id|title"
                        // strings, so it does not match earlier entries here. Bind_dv removes the
                        // exact duplicates later.
                        if (!goodsList.Contains(goods_id) && ss_str != "商品图片")
                        {
                            goodsList.Add(goods_id + "|" + ss_str);
                        }
                    }
                }
            }
            return goodsList;
        }

        public delegate void addtext(string str);
        private delegate void BindDv(List<string> list, string type);
        /// <summary>
        /// Must run on the form's thread, so the worker reaches it through Invoke. Each "url|title"
        /// entry becomes a row with the next count_jichu number, an unticked box, the title and the
        /// address. An entry without '|' gives a row with blank title and address, and Distinct
        /// removes repeats only within the batch passed in.
        /// </summary>
        private void Bind_dv(List<string> rStr1, string type)
        {
            try
            {
                if (rStr1.Count > 0)
                {
                    rStr1 = rStr1.Distinct().ToList();//去重
                    for (int i = 0; i < rStr1.Count; i++)
                    {
                        string title = "";
                        string url = "";
                        if (rStr1[i].Contains("|"))
                        {
                            // Only the part between the first and second '|' is used as the title,
                            // so a title that itself contains '|' is cut short.
                            title = rStr1[i].Split('|')[1];
                            url = rStr1[i].Split('|')[0];
                        }

                        int row_index = dgv_UrlCaiji.Rows.Add();
                        // Row numbers continue from count_jichu across batches. Deleting rows
                        // renumbers the rows through Dgv_CxPx, which sets it to the rows left.
                        dgv_UrlCaiji.Rows[row_index].Cells[0].Value = count_jichu + 1;//商品编号
                        dgv_UrlCaiji.Rows[row_index].Cells[1].Value = false;//商品选择状态
                        dgv_UrlCaiji.Rows[row_index].Cells[2].Value = title;//商品名称
                        dgv_UrlCaiji.Rows[row_index].Cells[3].Value = url;//商品地址
                        count_jichu++;

                        dgv_UrlCaiji.Columns[0].HeaderText = "共" + dgv_UrlCaiji.Rows.Count.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("绑定控件时出错！");
                Helper.jilu_error(ex.Message + "|" + ex.StackTrace, "Bind_dv");
            }
        }

        public delegate void jujiao();

        /// <summary>
        /// The grid is read-only, so column clicks are handled here. Column 3 loads that address in
        /// the browser and the address box, column 1 flips the tick in code, and column 4 removes
        /// the row and renumbers the rest through Dgv_CxPx.
        /// </summary>
        private void dgv_UrlCaiji_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }

            if (e.ColumnIndex == 3)
            {
                DataGridViewRow dr1 = dgv_UrlCaiji.Rows[e.RowIndex];
                if (dr1.Cells[3].Value == null) return;
                string url1_str = dr1.Cells[3].Value.ToString();
                txt_wangzhi.Text = url1_str;
                webBrowser1.Load(url1_str);
            }
            //2.选择行
            if (e.ColumnIndex == 1)
            {
                DataGridViewRow dr1 = dgv_UrlCaiji.Rows[e.RowIndex];
                dr1.Cells[1].Value = !Convert.ToBoolean(dr1.Cells[1].Value);
            }
            //3.删除
            if (e.ColumnIndex == 4)
            {
                dgv_UrlCaiji.Rows.RemoveAt(e.RowIndex);
                dgv_UrlCaiji.Columns[0].HeaderText = "共" + dgv_UrlCaiji.Rows.Count.ToString();
                Dgv_CxPx();
            }
        }

        private void btn_Quanxuan_Click(object sender, EventArgs e)
        {
            if (dgv_UrlCaiji.Rows.Count > 0)
            {
                for (int i = 0; i < dgv_UrlCaiji.Rows.Count; i++)
                {
                    dgv_UrlCaiji.Rows[i].Cells[1].Value = true;
                }
            }
        }

        private void btn_Quanbuxuan_Click(object sender, EventArgs e)
        {
            if (dgv_UrlCaiji.Rows.Count > 0)
            {
                for (int i = 0; i < dgv_UrlCaiji.Rows.Count; i++)
                {
                    dgv_UrlCaiji.Rows[i].Cells[1].Value = false;
                }
            }
        }

        private void btn_FanXuan_Click(object sender, EventArgs e)
        {
            if (dgv_UrlCaiji.Rows.Count > 0)
            {
                for (int i = 0; i < dgv_UrlCaiji.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dgv_UrlCaiji.Rows[i].Cells[1].Value))
                    {
                        dgv_UrlCaiji.Rows[i].Cells[1].Value = false;
                    }
                    else
                    {
                        dgv_UrlCaiji.Rows[i].Cells[1].Value = true;
                    }
                }
            }
        }

        /// <summary>
        /// Walks from the last row to the first so removing a row does not shift the rows still to
        /// be checked.
        /// </summary>
        private void btn_del_goods_Click(object sender, EventArgs e)
        {
            if (dgv_UrlCaiji.Rows.Count > 0)
            {
                for (int i = (dgv_UrlCaiji.Rows.Count - 1); i >= 0; i--)
                {
                    if (Convert.ToBoolean(dgv_UrlCaiji.Rows[i].Cells[1].Value))
                    {
                        dgv_UrlCaiji.Rows.Remove(dgv_UrlCaiji.Rows[i]);
                    }
                }

                dgv_UrlCaiji.Columns[0].HeaderText = "共" + dgv_UrlCaiji.Rows.Count.ToString();
                Dgv_CxPx();
            }
        }

        /// <summary>
        /// Joins the addresses of ticked rows with CRLF and writes them to GoodUrls.txt in the
        /// current directory through Helper.Write_txt. The SendUrl INI flag is set only after the
        /// write and a 500 ms pause. With nothing ticked, only a prompt is shown.
        /// </summary>
        private void btn_Enter_Click(object sender, EventArgs e)
        {
            try
            {
                string dq_url = "";
                for (int x = 0; x < dgv_UrlCaiji.Rows.Count; x++)
                {
                    if (Convert.ToBoolean(dgv_UrlCaiji.Rows[x].Cells[1].Value))
                    {
                        dq_url += dgv_UrlCaiji.Rows[x].Cells[3].Value + "\r\n";
                    }
                }
                if (!string.IsNullOrEmpty(dq_url))
                {
                    Helper.Write_txt(Directory.GetCurrentDirectory() + @"\GoodUrls.txt", dq_url, 1);
                    Thread.Sleep(500);
                    INIhelp.SetValue("SendUrl", "1");
                }
                else
                {
                    MessageBox.Show("请选择商品");
                    return;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("导入文本框出错！");
            }
        }

        /// <summary>
        /// Appends the ticked addresses to the chosen file in the system default encoding. The
        /// success message appears even when no row is ticked, and an empty grid opens no dialog at
        /// all.
        /// </summary>
        private void btn_DaoChu_Click(object sender, EventArgs e)
        {
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "txt Files(*.txt)|*.txt";
            if (dgv_UrlCaiji.Rows.Count > 0)
            {
                if (save.ShowDialog() == DialogResult.OK)
                {
                    StreamWriter sw = new StreamWriter(save.FileName, true, Encoding.Default);
                    string dq_url = "";
                    for (int x = 0; x < dgv_UrlCaiji.Rows.Count; x++)
                    {
                        if (Convert.ToBoolean(dgv_UrlCaiji.Rows[x].Cells[1].Value))
                        {
                            dq_url += dgv_UrlCaiji.Rows[x].Cells[3].Value + "\r\n";
                        }
                    }
                    sw.Write(dq_url);
                    sw.Close();
                    MessageBox.Show("导入文件成功!");
                }
            }
        }

        private void btn_houtui_Click(object sender, EventArgs e)
        {
            webBrowser1.Back();//向后浏览
        }

        private void btn_Qianjin_Click(object sender, EventArgs e)
        {
            webBrowser1.Forward();//向前浏览
        }

        private void btn_ZhanTie_Click(object sender, EventArgs e)
        {
            IDataObject iData = Clipboard.GetDataObject();                       //从剪贴板获取 iData
            // When the clipboard holds no text, GetData returns null and the text box ends up
            // empty.
            txt_wangzhi.Text = (string)iData.GetData(DataFormats.Text);
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Index 1 is read whenever the list is non-empty. The value "25" shows a message
            // instead of opening the tutorial page through Helper.Open_Moren_url.
            if (Program.args_list.Count > 0)
            {
                if (Program.args_list[1] == "25")
                {
                    MessageBox.Show("请联系客服获取教程");
                }
                else
                {
                    Helper.Open_Moren_url("http://www.norradex.com/singlePage.html?positionkey=150");
                }
            }
        }

        /// <summary>
        /// Polls every 3 seconds. Once zhuaqu has set zhuaqu_state to "1", the timer is stopped and
        /// disposed and the progress label is hidden.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (zhuaqu_state == "1")
            {
                timer1.Enabled = false;
                timer1.Dispose();
                lbl_jindu.Visible = false;
            }
        }

        private void btn_clear_Click(object sender, EventArgs e)
        {
            txt_wangzhi.Text = "";
        }

        /// <summary>
        /// Ends the process by name and releases the polling timer. The worker thread is a
        /// background thread and does not keep the process alive.
        /// </summary>
        private void Fm_UrlCaiji_FormClosed(object sender, FormClosedEventArgs e)
        {
            Helper.KillProcess("TianMaoTaoBao_WholePage.exe");
            thr = null;
            timer1.Enabled = false;
            timer1.Dispose();
        }

        private void btn_stop_Click(object sender, EventArgs e)
        {
            // The flag is read by the row loop in CaijiBindLv. A paused thread is resumed first so
            // it finishes; clearing thr makes the pause and resume buttons do nothing afterwards.
            stop_state = "1";
            if (thr != null && (thr.ThreadState & ThreadState.Suspended) != 0)
            {
                thr.Resume();
            }
            thr = null;

            btn_houtui.Enabled = true;
            btn_Qianjin.Enabled = true;
            btn_zhuaqu.Enabled = true;
            btn_ZhanTie.Enabled = true;
            btn_zhuandao.Enabled = true;
            btn_Quanxuan.Enabled = true;
            btn_Quanbuxuan.Enabled = true;
            btn_FanXuan.Enabled = true;
            btn_Enter.Enabled = true;
            btn_del_goods.Enabled = true;
            btn_DaoChu.Enabled = true;
            btn_clear.Enabled = true;
        }

        /// <summary>
        /// Acts only on a live worker. While it is paused, the selection and export buttons are
        /// unlocked, and the browsing buttons and the grab button stay disabled.
        /// </summary>
        private void btn_zanting_Click(object sender, EventArgs e)
        {
            if (thr == null || !thr.IsAlive)
            {
                return;
            }
            thr.Suspend();
            //暂停后需要允许，不能攻击删除
            btn_Quanxuan.Enabled = true;
            btn_Quanbuxuan.Enabled = true;
            btn_FanXuan.Enabled = true;
            btn_Enter.Enabled = true;
            btn_del_goods.Enabled = true;
            btn_DaoChu.Enabled = true;
        }

        /// <summary>
        /// Acts only when the worker's Suspended flag is set. The selection and export buttons are
        /// locked again because rows will keep arriving.
        /// </summary>
        private void btn_jixu_Click(object sender, EventArgs e)
        {
            if (thr == null || (thr.ThreadState & ThreadState.Suspended) == 0)
            {
                return;
            }
            thr.Resume();
            //继续后禁止，不能攻击删除
            btn_Quanxuan.Enabled = false;
            btn_Quanbuxuan.Enabled = false;
            btn_FanXuan.Enabled = false;
            btn_Enter.Enabled = false;
            btn_del_goods.Enabled = false;
            btn_DaoChu.Enabled = false;
        }

        private Socket sSocket = null;
        private Socket serverSocket = null;
        private Thread th_socket = null;
        /// <summary>
        /// Limit in seconds from argument 7, against which timer4 compares the running count.
        /// </summary>
        private int daoqi_time_ = 0;
        /// <summary>
        /// Starting count from argument 8. timer4 adds 1 to it on each one-second tick.
        /// </summary>
        private int fuwuqi_time_ = 0;
        /// <summary>
        /// Enabled in the designer at 1000 ms. With a limit of 100 and a start of 40, the 60th tick
        /// brings the count to 100, and 100 - 100 = 0 ends the process and disposes the timer.
        /// </summary>
        private void timer4_Tick(object sender, EventArgs e)
        {
            fuwuqi_time_++;
            if (daoqi_time_ - fuwuqi_time_ <= 0)
            {
                Helper.KillProcess("TianMaoTaoBao_WholePage");
                timer4.Enabled = false;
                timer4.Dispose();
            }
        }

        /// <summary>
        /// Forwards each visited cookie to the SendCookie subscribers and deletes none of them.
        /// Returning true asks CefSharp to keep visiting until every cookie has been passed on.
        /// </summary>
        public class CookieVisitor : ICookieVisitor, IDisposable
        {
            public event Action<CefSharp.Cookie> SendCookie;

            public void Dispose()
            {
            }

            public bool Visit(CefSharp.Cookie cookie, int count, int total, ref bool deleteCookie)
            {
                deleteCookie = false;
                if (SendCookie != null)
                {
                    SendCookie(cookie);
                }
                return true;
            }
        }
    }
}
