/*
 * Exercises the main window through the embedded network settings page, finding controls by name
 * across the form. Each test builds a fresh MainFrm with Chinese texts. The configuration,
 * settings and windows are static, so values left by one test can reach the next. UI.Run returns
 * the texts of the message boxes shown while its action runs, so an empty result means no message
 * appeared.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RalroNix.Dialogs;
using Xunit;

namespace RalroNix.Tests
{
    /// <summary>
    /// 主窗口：网络设置页面、配置导入导出、语言
    /// </summary>
    public class MainFrmTests
    {
        /// <summary>
        /// All tests here share one fixed temp path, and one test writes a second file beside it
        /// with ".other" appended.
        /// </summary>
        private readonly string m_File = Path.Combine(Path.GetTempPath(), "RalroNixMainFrmTests.ini");

        private static void Type(Control frm, string name, string text)
        {
            UI.Find<TextBox>(frm, name).Text = text;
        }

        private static string Text(Control frm, string name)
        {
            return UI.Find<TextBox>(frm, name).Text;
        }

        private static MainFrm ShowMainFrm()
        {
            // The language is reset because it is static and the expected message texts are the
            // Chinese ones.
            MainFrm.m_LangeageSelect = Language.Chinese;
            MainFrm frm = new MainFrm();
            frm.Show();
            return frm;
        }

        [Fact]
        public void PageShowsTheConfigurationAtStart()
        {
            // These are set before Show because the page reads the shared configuration when the
            // form loads; dhcp 0 is expected to check the manual IP button.
            MainFrm.m_ComData.m_Config.dhcp = 0;
            MainFrm.m_ComData.m_Config.local.ip = new byte[] { 10, 0, 0, 5 };
            using (MainFrm frm = ShowMainFrm())
            {
                // Single also proves the page was added exactly once, directly to the form's own
                // controls.
                NetSetFrm page = frm.Controls.OfType<NetSetFrm>().Single();
                Assert.False(page.TopLevel);
                Assert.True(page.Visible);
                Assert.True(UI.Find<RadioButton>(frm, "rbUserIP").Checked);
                Assert.Equal("10.0.0.5", Text(frm, "tbIPAddr"));
            }
        }

        [Fact]
        public void SavedConfigurationOpensWithTheSameValues()
        {
            using (MainFrm frm = ShowMainFrm())
            {
                UI.Find<RadioButton>(frm, "rbUserIP").Checked = true;
                Type(frm, "tbIPAddr", "10.0.0.5");
                Type(frm, "tbMask", "255.255.255.0");
                Type(frm, "tbCenIP1", "iot.example.com");
                Type(frm, "tbCenPort1", "8080");
                UI.Find<ComboBox>(frm, "cboCenRegister1").SelectedIndex = 1;
                Type(frm, "tbCenRegister1", "01 0F 31");
                Type(frm, "tbCanHeartBeat2", "PING");
                Type(frm, "tbOtherIP3", "10.0.0.9");
                Type(frm, "tbOtherPort3", "503");
                UI.Find<ComboBox>(frm, "cboConnectModel").SelectedIndex = 2;
                Type(frm, "textBox_MQTT_ID", "dev-7");
                Type(frm, "textBox_PostTopic", "up/7");
                // No message box may appear while a valid page is saved.
                Assert.Empty(UI.Run(() => Assert.True(frm.SaveConfig(m_File))));

                //保存另一份不同的配置，再打开第一份
                UI.Find<ComboBox>(frm, "cboCenRegister1").SelectedIndex = 0;
                // Saving different values to a second file overwrites the in-memory configuration,
                // so the checks below pass only if OpenConfig really reads the first file.
                foreach (string name in new[] { "tbIPAddr", "tbOtherIP3" }) Type(frm, name, "1.1.1.1");
                foreach (string name in new[] { "tbCenIP1", "tbCenRegister1", "tbCanHeartBeat2", "textBox_MQTT_ID", "textBox_PostTopic" }) Type(frm, name, "x");
                foreach (string name in new[] { "tbCenPort1", "tbOtherPort3" }) Type(frm, name, "1");
                UI.Find<ComboBox>(frm, "cboConnectModel").SelectedIndex = 0;
                Assert.True(frm.SaveConfig(m_File + ".other"));
                Assert.True(frm.OpenConfig(m_File));

                Assert.Equal("10.0.0.5", Text(frm, "tbIPAddr"));
                Assert.Equal("iot.example.com", Text(frm, "tbCenIP1"));
                Assert.Equal("8080", Text(frm, "tbCenPort1"));
                Assert.Equal(1, UI.Find<ComboBox>(frm, "cboCenRegister1").SelectedIndex);
                Assert.Equal("01 0F 31", Text(frm, "tbCenRegister1"));
                Assert.Equal("PING", Text(frm, "tbCanHeartBeat2"));
                Assert.Equal("10.0.0.9", Text(frm, "tbOtherIP3"));
                Assert.Equal("503", Text(frm, "tbOtherPort3"));
                Assert.Equal(2, UI.Find<ComboBox>(frm, "cboConnectModel").SelectedIndex);
                Assert.Equal("dev-7", Text(frm, "textBox_MQTT_ID"));
                Assert.Equal("up/7", Text(frm, "textBox_PostTopic"));
            }
        }

        [Fact]
        public void BadValuesAreRefusedWithAMessage()
        {
            using (MainFrm frm = ShowMainFrm())
            {
                Type(frm, "tbTCPPort", "502");
                frm.SaveConfig(m_File);

                //超出0~65535的端口：不采用，存为0
                Type(frm, "tbTCPPort", "70000");
                // A port above 65535 is stored as 0 without any message, and the save still
                // succeeds.
                Assert.Empty(UI.Run(() => Assert.True(frm.SaveConfig(m_File))));
                Assert.Equal(0, MainFrm.m_ComData.m_Config.listenport);

                //错误的IP：提示且不保存
                File.Delete(m_File);
                // The file was deleted first so that its absence below proves the refused save
                // wrote nothing.
                Type(frm, "tbTCPPort", "502");
                Type(frm, "tbOtherIP1", "10.0.0");
                // A three-part IP is refused with the page's message.
                Assert.Equal(new[] { "NetSetFrm Error！" }, UI.Run(() => Assert.False(frm.SaveConfig(m_File))));
                Assert.False(File.Exists(m_File));

                //缺少一节的配置文件：提示读取失败
                File.WriteAllLines(m_File, new[] { "[M_Config]", "ms_id=1" });
                // A file with only the M_Config section fails to load.
                Assert.Equal(new[] { "读取配置文件失败！" }, UI.Run(() => Assert.False(frm.OpenConfig(m_File))));
            }
        }

        [Fact]
        public void AutomaticIpAndMqttModes()
        {
            using (MainFrm frm = ShowMainFrm())
            {
                MainFrm.m_udpfrm.m_CurPoint = "";
                UI.Find<RadioButton>(frm, "rbAutoIP").Checked = true;
                Assert.True(frm.SaveConfig(m_File));
                Assert.Equal(1, MainFrm.m_ComData.m_Config.dhcp);
                Assert.True(frm.OpenConfig(m_File));
                Assert.Equal("0.0.0.0", Text(frm, "tbIPAddr"));
                Assert.False(UI.Find<TextBox>(frm, "tbIPAddr").Enabled);

                ComboBox mode = UI.Find<ComboBox>(frm, "cboConnectModel");
                // Mode 2 enables the MQTT group and disables the first register box; mode 1
                // reverses both.
                mode.SelectedIndex = 2;
                Assert.True(UI.Find<GroupBox>(frm, "groupBox_MQTT").Enabled);
                Assert.False(UI.Find<TextBox>(frm, "tbCenRegister1").Enabled);
                mode.SelectedIndex = 1;
                Assert.False(UI.Find<GroupBox>(frm, "groupBox_MQTT").Enabled);
                Assert.True(UI.Find<TextBox>(frm, "tbCenRegister1").Enabled);
            }
        }

        [Fact]
        public void LanguageSwitchReachesEveryWindow()
        {
            using (MainFrm frm = ShowMainFrm())
            {
                // PerformClick runs the menu handler, so the whole SetLanguage path is covered.
                UI.Menu(frm, "menuEnglish").PerformClick();
                Assert.Equal(Language.English, MainFrm.m_LangeageSelect);
                // The expected English label keeps its leading space and full-width colon, because
                // the comparison is exact.
                Assert.Equal(new[] { "RalroNix Configuration", "Search Device", "Login", " IP Addr：" },
                    new[] { frm.Text, MainFrm.m_udpfrm.Text, MainFrm.m_Land.Text, UI.Find<Label>(frm, "label39").Text });

                UI.Menu(frm, "menuChinese").PerformClick();
                Assert.Equal(new[] { "RalroNix 配置软件", "搜索设备", "登录", "IP地址" },
                    new[] { frm.Text, MainFrm.m_udpfrm.Text, MainFrm.m_Land.Text, UI.Find<Label>(frm, "label39").Text });
            }
        }
    }
}
