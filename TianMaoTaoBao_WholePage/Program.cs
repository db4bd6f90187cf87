/*
 * Prepares the app at startup, then opens the Fm_UrlCaiji form. It reads the command-line
 * arguments into public static fields (sy_state, custom, yearVip), saves the version, and runs the
 * update check through Helper. Any exception while reading the arguments is written to a log file,
 * and the form still opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TianMaoTaoBao_WholePage.common;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Net.Sockets;
using System.Text;
using System.IO;
using Newtonsoft.Json;

namespace TianMaoTaoBao_WholePage
{
    static class Program
    {
        public static AppInfo appInfo = AppInfo.Load();//应用程序
        public static List<string> args_list = new List<string>();
        public static string yearVip = "";//是否包年
        public static string sy_state = "";
        public static string dp_zh = "";//淘宝账号
        public static string dp_mm = "";//淘宝账户密码
        public static string dp_sjc = "";//淘宝账户电脑数量

        public static string dp_bh = "";//淘宝账户使用电脑编号
        public static string caigouUrl = "";//自营购物链接
        public static string OrderNo = "";
        public static string ShopName = "";//店铺名称
        public static string zhifumima = "";  //支付密码
        public static string PID = "";

        public static string custom = "";//是否频道定制版
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

 INIhelp.SetValue("SendUrl","0");//启动打印链接开关
     
            try{           
            // With no arguments, the HotWordSearch process is closed and none of the argument
            // handling runs.
            if (args.Length == 0)
            {                                
                Helper.KillProcess("HotWordSearch");//关闭进程
            }
            if (args.Length > 0)
            {
                if(args.Length>10){custom="1";}
                args_list = args.ToList();//保存所有参数
                for (int i = 0; i < args_list.Count; i++)
                {
                    // Every argument is checked, so one containing "7天" marks the trial state no
                    // matter where it appears.
                    if (args_list[i].Contains("7天"))                  
                            sy_state="1";
                        if ( args_list[i].Contains("创业者"))                  
                            custom="1";  
                    
                
                }

                   //商家包年送自营店
                    if(args_list[2]=="0"&&(Convert.ToInt32(string.IsNullOrEmpty(args_list[3]) ? "0" : args_list[3])>=31536000))
                    {                     
                        // The year offer needs a third argument of "0" and a fourth of at least
                        // 31536000, which is 365 × 86400 seconds. For example, "31536000"
                        // qualifies and "31535999" does not.
                        Helper.SaveValue("yearVip","1");
                        yearVip="1";
                    }  
                    //体验版本
                     if (Convert.ToInt32(string.IsNullOrEmpty(args_list[3]) ? "0" : args_list[3]) <= 604800)
                     {          
                          // An empty fourth argument counts as 0, so it falls under the 604800 (7
                          // × 86400) trial limit and sets sy_state.
                          sy_state="1";                
                          }
                   //前端版本

                    Helper.SaveValue("version","1.0.3");
                    Helper.ShiFouGengXin();
                 
            }     
            }
            catch(Exception ex)
            {
               // Fewer than four arguments, or a fourth that is not a number, throws here and
               // skips the version save and update check.
               Helper.Write_txt(Directory.GetCurrentDirectory() + @"\ErrorRecordLog.txt", ex.Message + "\r\n---------------------------------\r\n" + ex.StackTrace + "\r\n---------------------------------\r\n", 1);
            }
            // Runs even after a logged exception.
            Application.Run(new Pdd.Fm_UrlCaiji());
        }
    }
}
