/*
 * Holds, in static fields, the state the other windows and the communication classes share:
 * selected language, search results, the UDP client, the device model list, current device type
 * and version, the configuration struct, two sets of five network data packs and the settings. The
 * constructor builds the search and login windows and embeds the network settings page as a child
 * that fills the form. Opening a configuration loads Settings from an ini file and then has the
 * page read it. Saving first has the page write its values back and only then saves Settings. A
 * language change sets the static value before asking each window to relabel itself.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using RalroNix.Dialogs;
using RalroNix.ModBus;
using RalroNix.UsualClass;

namespace RalroNix
{
    /// <summary>
    /// 主窗口，保存各窗口和通讯类共用的数据
    /// </summary>
    public partial class MainFrm : Form
    {
        #region 共用数据
        /// <summary>
        /// LangSelect shows English for any value other than 0, while the load and save messages
        /// test for Language.Chinese.
        /// </summary>
        public static Language m_LangeageSelect = Language.Chinese;                            //当前语言
        public static Dictionary<string, string> m_DictCOMInfo = new Dictionary<string, string>();  //搜索到的设备：设备地址 - 应答数据
        public static Dictionary<string, string> m_DictSendInfo = new Dictionary<string, string>(); //搜索到的设备：序号 - 本机地址:端口:网卡序号
        public static EncodingTool m_Tool = new EncodingTool();
        public static UDPNet m_UdpNetClient = new UDPNet();                                     //绑定本机各IP的UDP通讯
        //设备型号，按设备类型码-1排列，最后一项为未知设备
        public static List<string> m_DeviceType = new List<string>
        {
            "M100T", "M100E", "M110T", "M110E", "M120T", "M120E", "M130T", "M130E", "M140T", "M140E",
            "M150T", "M150E", "M170T", "M170E", "M160T", "M160E", "M180T", "M180E", "M200T", "M200E",
            "M210T", "M210E", "M220T", "M220E", "M230T", "M230E", "M250T", "M250E", "M240T", "M240E",
            "M310T", "M310E", "M320T", "M320E", "M330T", "M330E", "M350T", "M350E", "M360T", "M360E",
            "M340T", "M340E", "M410T", "M410E", "M420T/M320R", "M420E", "M510T", "M520T", "M260T",
            "Unknown"
        };
        public static int CurrDeviceNum = 0;    //当前设备类型序号
        /// <summary>
        /// HelperTests set this before calling CONSTDATA.setpara, whose MQTT field addresses differ
        /// between 349 and 350.
        /// </summary>
        public static int CurrDeviceVer = 0;    //当前设备版本号
        /// <summary>
        /// Built from zero bytes so its fixed arrays exist at full length before any file or device
        /// fills them; the page reads and writes it in place.
        /// </summary>
        public static COMSTRUCTDATA m_ComData = NewStruct<COMSTRUCTDATA>();                      //配置数据
        public static M_NetDataPack[] m_NetDataPackArr1 = NewPacks();                          //服务器1的五个数据包
        public static M_NetDataPack[] m_NetDataPackArr2 = NewPacks();                          //服务器2的五个数据包
        public static Settings m_Settings = new Settings();                                    //配置文件与登录密码
        public static UDPBoardFrm m_udpfrm;                                                    //搜索设备窗口
        public static LandFrm m_Land;                                                          //登录窗口
        #endregion

        private NetSetFrm m_NetSetFrm;  //网络设置页面

        public MainFrm()
        {
            InitializeComponent();
            // Every MainFrm constructed replaces these statics, so they always point at the
            // windows of the latest instance, which the tests rely on.
            m_udpfrm = new UDPBoardFrm();
            m_Land = new LandFrm();
            m_Land.FormClosed += new FormClosedEventHandler(Land_FormClosed);

            m_NetSetFrm = new NetSetFrm();
            // A Form must stop being top-level before it can be added to another control's
            // Controls; Controls.Add throws otherwise.
            m_NetSetFrm.TopLevel = false;
            m_NetSetFrm.FormBorderStyle = FormBorderStyle.None;
            m_NetSetFrm.AutoSize = false;
            m_NetSetFrm.Dock = DockStyle.Fill;
            this.Controls.Add(m_NetSetFrm);
            // Docking runs from the back of the z-order, so bringing the page to the front makes
            // it dock last and fill only the area below the menu strip.
            m_NetSetFrm.BringToFront();
        }

        /// <summary>
        /// 按结构体大小的全零字节生成结构体，其中的数组按SizeConst长度分配
        /// </summary>
        private static T NewStruct<T>()
        {
            // Marshal.SizeOf gives the unmanaged size, so the buffer matches the struct's layout
            // byte for byte and every field starts at zero.
            return (T)EncodingTool.ByteToStruct(new byte[Marshal.SizeOf(typeof(T))], typeof(T));
        }

        private static M_NetDataPack[] NewPacks()
        {
            M_NetDataPack[] packs = new M_NetDataPack[5];
            for (int i = 0; i < packs.Length; i++)
            {
                packs[i] = NewStruct<M_NetDataPack>();
            }
            return packs;
        }

        /// <summary>
        /// 等待times*ms毫秒，doEvents为真时每步之间处理窗口消息
        /// </summary>
        public static void SleepOnTime(int times, int ms, bool doEvents)
        {
            // For example, times 10 and ms 100 waits about one second; with doEvents the window
            // repaints and handles clicks every 100 ms, and a times of 0 or less returns at once.
            for (int i = 0; i < times; i++)
            {
                Thread.Sleep(ms);
                if (doEvents)
                {
                    Application.DoEvents();
                }
            }
        }

        private void MainFrm_Load(object sender, EventArgs e)
        {
            m_NetSetFrm.Show();
            m_NetSetFrm.ReadInit();
        }

        //语言包切换
        public void LangSelect()
        {
            if (m_LangeageSelect != 0)// 英文
            {
                this.Text = "RalroNix Configuration";
                this.menuSearch.Text = "Find Devices";
                this.menuOpen.Text = "Open Configuration";
                this.menuSave.Text = "Save Configuration";
                this.menuLanguage.Text = "Language";
            }
            else // 中文
            {
                this.Text = "RalroNix 配置软件";
                this.menuSearch.Text = "查找设备";
                this.menuOpen.Text = "打开配置";
                this.menuSave.Text = "保存配置";
                this.menuLanguage.Text = "语言";
            }
        }

        /// <summary>
        /// 切换全部窗口的语言
        /// </summary>
        private void SetLanguage(Language lang)
        {
            // The static is set first because each window's LangSelect or LangChange reads it to
            // pick its texts.
            m_LangeageSelect = lang;
            LangSelect();
            m_udpfrm.LangSelect();
            m_NetSetFrm.LangChange();
            m_Land.LangSelect();
        }

        private void menuChinese_Click(object sender, EventArgs e)
        {
            SetLanguage(Language.Chinese);
        }

        private void menuEnglish_Click(object sender, EventArgs e)
        {
            SetLanguage(Language.English);
        }

        //搜索设备
        private void menuSearch_Click(object sender, EventArgs e)
        {
            m_udpfrm.Show();
            // Show does nothing to a window that is already visible, so Activate brings the reused
            // search window to the front.
            m_udpfrm.Activate();
        }

        //登录成功后关闭搜索窗口，页面重新读取（自动获取IP时显示所选设备的地址）
        private void Land_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the login any other way leaves the search window open and the page as it
            // was.
            if (m_Land.DialogResult == DialogResult.OK)
            {
                m_udpfrm.Hide();    //关闭搜索窗口（它关闭时也只是隐藏）
                m_NetSetFrm.ReadInit();
            }
        }

        //打开配置
        private void menuOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "*.ini|*.ini";
            dlg.FileName = m_Settings.m_sFileName;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                OpenConfig(dlg.FileName);
            }
        }

        /// <summary>
        /// 读取配置文件并显示到页面
        /// </summary>
        public bool OpenConfig(string strFileName)
        {
            // On failure the page keeps its current values; MainFrmTests show that a file missing
            // a section fails here.
            if (!m_Settings.Load(strFileName))
            {
                if (m_LangeageSelect == Language.Chinese)
                    MessageBox.Show("读取配置文件失败！");
                else
                    MessageBox.Show("Failed to read the configuration file!");
                return false;
            }
            m_NetSetFrm.ReadInit();
            return true;
        }

        //保存配置
        private void menuSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "*.ini|*.ini";
            dlg.FileName = m_Settings.m_sFileName;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                SaveConfig(dlg.FileName);
            }
        }

        /// <summary>
        /// 取页面参数并保存到配置文件
        /// </summary>
        public bool SaveConfig(string strFileName)
        {
            // The page copies its fields into the shared data here. When it refuses a value, as
            // with the three-part IP in MainFrmTests, Settings is not touched and no file is
            // written.
            if (!m_NetSetFrm.WriteInit()) return false;
            // This is set before Save runs, so it keeps the new name even when saving fails.
            m_Settings.m_sChangeFileName = strFileName;
            if (!m_Settings.Save(strFileName))
            {
                if (m_LangeageSelect == Language.Chinese)
                    MessageBox.Show("保存配置文件失败！");
                else
                    MessageBox.Show("Failed to save the configuration file!");
                return false;
            }
            return true;
        }
    }
}
