/*
 * Drives the login window created by a new MainFrm through an empty password, a wrong one and then
 * an accepted one, expecting one message for each refusal, an OK result and a cleared password
 * box.
 */
using System.Windows.Forms;
using Xunit;

namespace RalroNix.Tests
{
    /// <summary>
    /// 登录窗口
    /// </summary>
    public class LandFrmTests
    {
        [Fact]
        public void OnlyTheRightPasswordLogsIn()
        {
            MainFrm.m_LangeageSelect = Language.Chinese;
            using (MainFrm frm = new MainFrm())
            {
                DialogResult result = DialogResult.None;
                var messages = UI.Run(() => result = MainFrm.m_Land.ShowDialog(), UI.Login(""), UI.Login("4321"), UI.Login("1234"));

                Assert.Equal(DialogResult.OK, result);
                Assert.Equal(new[] { "请输入密码！", "密码错误！" }, messages);
                Assert.Equal("", UI.Find<TextBox>(MainFrm.m_Land, "tbPassword").Text);
            }
        }
    }
}
