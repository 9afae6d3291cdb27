/*
 * Shows a password prompt whose captions follow MainFrm's language selection. It ends with
 * DialogResult.OK only when the typed text equals the password in MainFrm's settings. Empty or
 * wrong input shows a message and leaves the form open.
 */
using System;
using System.Windows.Forms;

namespace RalroNix.Dialogs
{
    /// <summary>
    /// 登录窗口，双击搜索表格进入
    /// </summary>
    public partial class LandFrm : Form
    {
        public LandFrm()
        {
            InitializeComponent();
        }

        //语言包切换
        public void LangSelect()
        {
            if (MainFrm.m_LangeageSelect != 0)// 英文
            {
                this.Text = "Login";
                this.labelPassword.Text = "Password:";
                this.btnLand.Text = "Login";
            }
            else // 中文
            {
                this.Text = "登录";
                this.labelPassword.Text = "密码：";
                this.btnLand.Text = "登录";
            }
        }

        //登录：密码正确时关闭窗口并返回OK
        private void btnLand_Click(object sender, EventArgs e)
        {
            // The empty check runs before the comparison, so an empty box always gets the
            // enter-password message.
            if (tbPassword.Text == "")
            {
                if (MainFrm.m_LangeageSelect == Language.Chinese)
                    MessageBox.Show("请输入密码！");
                else
                    MessageBox.Show("Please enter the password!");
            }
            else if (tbPassword.Text != MainFrm.m_Settings.m_LandPassword)
            {
                if (MainFrm.m_LangeageSelect == Language.Chinese)
                    MessageBox.Show("密码错误！");
                else
                    MessageBox.Show("Wrong password!");
            }
            else
            {
                // Setting DialogResult on a modally shown form closes it and returns OK to the
                // caller.
                this.DialogResult = DialogResult.OK;
            }
        }

        //每次打开时密码框为空
        private void LandFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing on close means a reused instance starts with an empty box.
            tbPassword.Text = "";
        }
    }
}
