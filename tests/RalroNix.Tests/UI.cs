/*
 * Helpers for the UI tests: find controls and menu items by name, run an action while timers close
 * message boxes and feed steps to modal dialogs, pump messages until a condition holds, and run
 * DeviceStandIn.exe under mono around an action. Run and WaitFor rely on the UI thread processing
 * messages inside the action, since their timers tick only then. Parallel test runs are disabled
 * because the tests share MainFrm's static state and Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalroNix.Tests
{
    /// <summary>
    /// 界面测试工具：查找控件，代替用户操作模态窗口和消息框，启动设备替身
    /// </summary>
    static class UI
    {
        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants; Single throws if the name matches no control or more than
            // one.
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static ToolStripMenuItem Menu(MainFrm frm, string name)
        {
            // Looks only at top-level items and their direct drop-downs; Cast throws if any of
            // them is not a ToolStripMenuItem.
            return frm.MainMenuStrip.Items.Cast<ToolStripMenuItem>()
                .SelectMany(item => new[] { item }.Concat(item.DropDownItems.Cast<ToolStripMenuItem>()))
                .Single(item => item.Name == name);
        }

        private static bool IsMessageBox(Form form)
        {
            // Recognises the library's message box by its form class name.
            return form.Visible && form.GetType().Name == "MessageBoxForm";
        }

        /// <summary>
        /// 执行action：其间关闭弹出的消息框并记下文字，对打开的模态窗口依次执行steps
        /// </summary>
        public static List<string> Run(Action action, params Action<Form>[] steps)
        {
            List<string> messages = new List<string>();
            Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
            // Measures time since the start or since the last step ran.
            Stopwatch idle = Stopwatch.StartNew();
            Timer boxes = new Timer { Interval = 50 };
            boxes.Tick += (s, e) =>
            {
                // Copied to a list first because closing a box changes OpenForms mid-enumeration.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(IsMessageBox).ToList())
                {
                    // Reads the message text from a private field; this throws if the field is
                    // absent.
                    messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                    box.Close();
                }
            };
            Timer dialogs = new Timer { Interval = 150 };
            dialogs.Tick += (s, e) =>
            {
                List<Form> forms = Application.OpenForms.Cast<Form>().ToList();
                // The last open modal form is the most recently shown dialog.
                Form dialog = forms.LastOrDefault(f => f.Modal && f.Visible && !IsMessageBox(f));
                // While a message box is open, steps wait so the faster box timer closes it first.
                if (dialog == null || forms.Any(IsMessageBox)) return;
                if (queue.Count > 0)
                {
                    queue.Dequeue()(dialog);
                    idle.Restart();
                }
                else if (idle.ElapsedMilliseconds > 5000)
                {
                    dialog.Close();     //步骤用完窗口仍开着：关闭它，让测试失败而不是挂起
                }
            };
            boxes.Start();
            dialogs.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposing stops both timers, so they cannot act on forms opened by later code.
                boxes.Dispose();
                dialogs.Dispose();
            }
            return messages;
        }

        /// <summary>
        /// 在登录窗口输入密码并点登录
        /// </summary>
        public static Action<Form> Login(string password)
        {
            return land =>
            {
                Find<TextBox>(land, "tbPassword").Text = password;
                Find<Button>(land, "btnLand").PerformClick();
            };
        }

        /// <summary>
        /// 处理窗口消息，直到条件成立或超时
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Returns silently on timeout; callers find out through their own assertions.
            while (!condition() && watch.ElapsedMilliseconds < 5000)
            {
                // Pumps messages between checks so timers and UI-thread events keep running.
                MainFrm.SleepOnTime(1, 20, true);
            }
        }

        /// <summary>
        /// 启动设备替身（stubs/DeviceStandIn，监听address），等它开始监听后执行action，最后停止它
        /// </summary>
        public static void WithDevice(int type, int version, string text, Action action, string address = "127.0.0.2")
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DeviceStandIn.exe");
            // Arguments go in order type, version, text, address; the text is not quoted, so it
            // must not contain spaces.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" " + type + " " + version + " " + text + " " + address);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process device = Process.Start(info))
            {
                // Blocks until the process writes its first line; if it exits without output,
                // ReadLine returns null and the action runs anyway.
                device.StandardOutput.ReadLine();
                try
                {
                    action();
                }
                finally
                {
                    // Killed in finally so a failing action does not leave the process running,
                    // and awaited so it is gone before the next device starts on the same address.
                    device.Kill();
                    device.WaitForExit();
                }
            }
        }
    }
}
