/*
 * Starts the application: an optional first argument replaces the address the device search sends
 * to, the main window then runs until it is closed, and afterwards the process is ended.
 */
using System;
using System.Windows.Forms;

namespace RalroNix
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点
        /// 参数1（可选）：搜索设备时发送的地址，默认为广播地址255.255.255.255
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                MainFrm.m_UdpNetClient.m_IpSendPoint = args[0];
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainFrm());
            MainFrm.m_Land.Dispose();   //释放登录窗口，否则退出时终结它弹出过的消息框会让它用已失效的字体重新布局
            Environment.Exit(0);    //搜索后接收线程仍在运行，直接结束进程
        }
    }
}
