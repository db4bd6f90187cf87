using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Pdd;

namespace TianMaoTaoBao_WholePage.common
{
    public static class Helper
    {
        //程序设置，与启动器共用同一个INI
        public static void SaveValue(string key, string value)
        {
            INIhelp.SetValue(key, value);
        }

        public static string GetValue(string key)
        {
            return INIhelp.GetValue(key);
        }

        /// <summary>
        /// 是否更新：the saved version against the newest version recorded in the same settings.
        /// </summary>
        public static void ShiFouGengXin()
        {
            string newVersion = GetValue("newVersion");
            if (newVersion != "" && newVersion != GetValue("version"))
            {
                MessageBox.Show("发现新版本" + newVersion + "，请更新后使用");
            }
        }

        /// <summary>
        /// Ends every process of that name, with or without ".exe"; this process last.
        /// </summary>
        public static void KillProcess(string name)
        {
            int self = Process.GetCurrentProcess().Id;
            foreach (Process p in Process.GetProcessesByName(Path.GetFileNameWithoutExtension(name)).OrderBy(x => x.Id == self))
            {
                p.Kill();
            }
        }

        /// <summary>
        /// Writes text to the file, in UTF-8 without a byte order mark so the launcher's first line
        /// is a plain link; type 1 appends to it, any other value writes it anew.
        /// </summary>
        public static void Write_txt(string path, string text, int type)
        {
            using (StreamWriter sw = new StreamWriter(path, type == 1, new UTF8Encoding(false)))
            {
                sw.Write(text);
            }
        }

        //记录错误
        public static void jilu_error(string message, string where)
        {
            Write_txt(Path.Combine(Directory.GetCurrentDirectory(), "ErrorRecordLog.txt"), DateTime.Now + " " + where + "：" + message + "\r\n", 1);
        }

        /// <summary>
        /// The text between the first begin marker and the next end marker, with addLeft and
        /// addRight around it; "" when there is none. isLTrim / isRTrim 1 trims its spaces.
        /// </summary>
        public static string GetZhongjianStr(string str, string begin, string end, string addLeft, string addRight, int isLTrim, int isRTrim)
        {
            List<string> found = Fm_UrlCaiji.str_FindStr(str, begin, end, 1, false, isLTrim == 1, isRTrim == 1, addLeft, addRight, "", "");
            return found.Count > 0 ? found[0] : "";
        }

        public static string[] splitSpecial(string str, string separator, bool removeEmpty)
        {
            return str.Split(new[] { separator }, removeEmpty ? StringSplitOptions.RemoveEmptyEntries : StringSplitOptions.None);
        }

        public static bool HasChinese(string str)
        {
            return Regex.IsMatch(str, "[\u4e00-\u9fa5]");
        }

        /// <summary>
        /// 正则取中文：type 1 gives the Chinese characters of str, in order ("ab中文cd" gives 中文).
        /// </summary>
        public static string zhengZe_zhongwen(string str, int type)
        {
            return Regex.Replace(str, "[^\u4e00-\u9fa5]", "");
        }

        //默认浏览器打开；没有默认浏览器时记录错误
        public static void Open_Moren_url(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch (Exception ex)
            {
                jilu_error(ex.Message, "Open_Moren_url");
            }
        }

        /// <summary>
        /// "token----cookie" from the batch service's page: its csrf-token and the cookies it sets;
        /// "" when they can't be had.
        /// </summary>
        public static string GetTokenAndCookie()
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://plds.elvatix-inc.com/move/batch/target?copyType=shopCopy");
                request.CookieContainer = new CookieContainer();
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    string token = GetZhongjianStr(reader.ReadToEnd(), "name=\"csrf-token\" content=\"", "\"", "", "", 1, 1);
                    string cookie = string.Join("; ", response.Cookies.Cast<Cookie>().Select(c => c.Name + "=" + c.Value));
                    return token == "" || cookie == "" ? "" : token + "----" + cookie;
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// The shop's domain, or "cookie失效" when the token or the cookie is missing.
        /// </summary>
        public static string GetDominStr(string dp_name, string token, string cookie, string source, ref string dpName)
        {
            if (string.IsNullOrEmpty(token) || string.IsNullOrEmpty(cookie))
            {
                return "cookie失效";
            }
            return new Uri(dp_name).Host;
        }
    }
}
