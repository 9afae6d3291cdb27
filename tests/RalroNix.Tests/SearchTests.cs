/*
 * Drives the device search window from MainFrm against DeviceStandIn processes started by
 * UI.WithDevice, and checks the rows the search table shows, the device index picked on
 * double-click and what login changes. Search opens the window from the menu, clicks the
 * auto-search button and waits for a filled first row. Row reads four cells as strings, and
 * DoubleClick raises the grid's protected double-click through reflection. MainFrm's static
 * fields, including the send address and the search window m_udpfrm, are shared by every test, so
 * one window and its table persist across searches.
 */
using System.ComponentModel;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using RalroNix.Dialogs;
using Xunit;

namespace RalroNix.Tests
{
    /// <summary>
    /// 搜索设备：查找按钮、接收线程、表格，对着设备替身
    /// </summary>
    public class SearchTests
    {
        private static DataGridView Search(MainFrm frm)
        {
            UI.Menu(frm, "menuSearch").PerformClick();
            UDPBoardFrm udpfrm = MainFrm.m_udpfrm;
            DataGridView table = UI.Find<DataGridView>(udpfrm, "UDPDataView");
            UI.Find<Button>(udpfrm, "btnAutoSearchFS").PerformClick();
            // The wait needs the fourth column, which Row reads last, to be set, not just a row to
            // exist; WaitFor gives up silently after five seconds, so a failed search shows up as
            // a failed assertion rather than a hang.
            UI.WaitFor(() => table.Rows.Count > 0 && table.Rows[0].Cells[3].Value != null);
            return table;
        }

        private static string[] Row(DataGridView table, int index)
        {
            string[] cells = new string[4];
            for (int i = 0; i < 4; i++)
            {
                // A null cell yields null, but a non-string value would throw here.
                cells[i] = (string)table.Rows[index].Cells[i].Value;
            }
            return cells;
        }

        private static void DoubleClick(DataGridView table)
        {
            // Row 0 becomes the current row before the event is raised, so the selection and the
            // event arguments point at the same row.
            table.CurrentCell = table.Rows[0].Cells[0];
            // OnCellDoubleClick is protected, so reflection is the only way to raise
            // CellDoubleClick as if cell (0,0) were double-clicked.
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(table, new object[] { new DataGridViewCellEventArgs(0, 0) });
        }

        private static MainFrm ShowMainFrm()
        {
            // Set before the form is built; this is the address WithDevice listens on by default,
            // so the search frames reach the device process.
            MainFrm.m_UdpNetClient.m_IpSendPoint = "127.0.0.2";
            MainFrm frm = new MainFrm();
            frm.Show();
            return frm;
        }

        [Fact]
        public void SearchListsTheDeviceThatAnswers()
        {
            using (MainFrm frm = ShowMainFrm())
            {
                // Type 1 with version 350 is expected as model M100T and version text 1.3.50.
                UI.WithDevice(1, 350, "RAS-0001", () =>
                {
                    DataGridView table = Search(frm);
                    Assert.Equal(1, table.Rows.Count);
                    Assert.Equal(new[] { "127.0.0.2", "M100T", "1.3.50", "RAS-0001" }, Row(table, 0));
                });
                //关闭搜索窗口只是隐藏，再次查找用的是同一个窗口
                UDPBoardFrm udpfrm = MainFrm.m_udpfrm;
                udpfrm.Close();
                Assert.False(udpfrm.Visible);

                // The second device expects type 3 as M110T and version 10203 as 2.2.3, with the
                // earlier row gone.
                UI.WithDevice(3, 10203, "RAS-0002", () =>
                {
                    DataGridView table = Search(frm);
                    Assert.Equal(1, table.Rows.Count);
                    Assert.Equal(new[] { "127.0.0.2", "M110T", "2.2.3", "RAS-0002" }, Row(table, 0));
                    // Search reopened the hidden window through the menu, so it is visible again.
                    Assert.True(udpfrm.Visible);
                });

                //类型码超出列表：显示最后一项，双击也按最后一项登录
                UI.WithDevice(200, 350, "RAS-0003", () =>
                {
                    DataGridView table = Search(frm);
                    Assert.Equal(MainFrm.m_DeviceType[MainFrm.m_DeviceType.Count - 1], Row(table, 0)[1]);
                    UI.Run(() => DoubleClick(table), land => land.Close());
                    // The chosen device index is the last index too, matching the shown model.
                    Assert.Equal(MainFrm.m_DeviceType.Count - 1, MainFrm.CurrDeviceNum);
                });
            }
        }

        [Fact]
        public void SortedTableOpensTheDoubleClickedDevice()
        {
            using (MainFrm frm = ShowMainFrm())
            {
                UI.WithDevice(47, 350, "RAS-0005", () => UI.WithDevice(1, 350, "RAS-0006", () =>
                {
                    DataGridView table = Search(frm);
                    //本机没有广播：查找期间另向第二台设备发一次搜索帧
                    Timer second = new Timer { Interval = 1 };
                    second.Tick += (s, e) =>
                    {
                        second.Stop();
                        MainFrm.m_UdpNetClient.Send_mul(MainFrm.m_UdpNetClient.SetUdpReadData(true, 0, 0), new IPEndPoint(IPAddress.Parse("127.0.0.3"), 9988));
                    };
                    // A WinForms timer only ticks while messages are processed, so the frame goes
                    // out during the click below or the WaitFor after it.
                    second.Start();
                    UI.Find<Button>(MainFrm.m_udpfrm, "btnAutoSearchFS").PerformClick();
                    UI.WaitFor(() => table.Rows.Count == 2 && table.Rows[1].Cells[3].Value != null);
                    // Before sorting, the device on the default address (type 47, M510T) is row 0.
                    Assert.Equal("M510T", Row(table, 0)[1]);

                    //按型号排序后双击第一行：M100T
                    table.Sort(table.Columns[1], ListSortDirection.Ascending);
                    // Ascending by model puts M100T before M510T, so row 0 is now the second
                    // device.
                    Assert.Equal("RAS-0006", Row(table, 0)[3]);
                    UI.Run(() => DoubleClick(table), land => land.Close());
                    // The handler took the address of the sorted row 0, not of the row first
                    // added.
                    Assert.Equal("127.0.0.3:9988", MainFrm.m_udpfrm.m_CurPoint);
                    // Type 1 maps to index 0, as type 47 maps to 46 in the login test.
                    Assert.Equal(0, MainFrm.CurrDeviceNum);

                    //双击列标题不打开登录窗口
                    bool opened = false;
                    //（mono的表格不为列标题发出双击事件，这里像.NET那样以行号-1调用处理函数）
                    UI.Run(() => typeof(UDPBoardFrm).GetMethod("UDPDataView_CellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(MainFrm.m_udpfrm, new object[] { table, new DataGridViewCellEventArgs(1, -1) }), land => { opened = true; land.Close(); });
                    Assert.False(opened);
                }, "127.0.0.3"));
            }
        }

        [Fact]
        public void LoginIntoTheChosenDeviceShowsItsAddress()
        {
            // Set before the form is built so its initial state comes from this configuration.
            MainFrm.m_ComData.m_Config.dhcp = 1;
            using (MainFrm frm = ShowMainFrm())
            {
                TextBox ip = UI.Find<TextBox>(frm, "tbIPAddr");
                UI.WithDevice(47, 350, "RAS-0004", () =>
                {
                    DataGridView table = Search(frm);

                    //登录窗口被关闭：什么都不变
                    UI.Run(() => DoubleClick(table), land => land.Close());
                    Assert.True(MainFrm.m_udpfrm.Visible);
                    Assert.Equal("0.0.0.0", ip.Text);
                    // Closing the login window still leaves the row's type and version in
                    // CurrDeviceNum and CurrDeviceVer; only the address box and window visibility
                    // stay unchanged.
                    Assert.Equal(46, MainFrm.CurrDeviceNum);
                    Assert.Equal(350, MainFrm.CurrDeviceVer);

                    // A successful login hides the search window and copies the device address
                    // into the form.
                    UI.Run(() => DoubleClick(table), UI.Login("1234"));
                    Assert.False(MainFrm.m_udpfrm.Visible);
                    Assert.Equal("127.0.0.2", ip.Text);
                    Assert.Equal("127.0.0.1", UI.Find<TextBox>(frm, "tbD").Text);

                    //再次打开的是同一个搜索窗口，保留上次的结果
                    UI.Menu(frm, "menuSearch").PerformClick();
                    Assert.True(MainFrm.m_udpfrm.Visible);
                    // The same table still holds the last search's row without a new search.
                    Assert.Equal("M510T", Row(table, 0)[1]);
                });
            }
        }
    }
}
