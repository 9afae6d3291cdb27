/*
 * Searches for devices over UDP, lists each reply in a grid, and opens the login dialog for the
 * row the user double-clicks. The search button clears the grid and the shared dictionaries in
 * MainFrm, then starts a task that sends a query through MainFrm.m_UdpNetClient and marshals
 * DGVInit back onto the UI thread. DGVInit decodes each reply string in MainFrm.m_DictCOMInfo into
 * IP, model, version and name. It tags each row with its dictionary position so the double-click
 * handler can find the matching entries in m_DictCOMInfo and m_DictSendInfo. The double-click
 * handler then sets up the client's endpoints and shows MainFrm.m_Land.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace RalroNix.Dialogs
{
    public class UDPBoardFrm : Form
    {
        /// <summary>
        /// Holds a key of MainFrm.m_DictCOMInfo. DGVInit sets it to the first entry, and a
        /// double-click sets it to the chosen entry. Only the part before the first ':' is used as
        /// the IP.
        /// </summary>
        public string m_CurPoint = string.Empty;
        /// <summary>
        /// GetDeviceType fills these seven slots. Going by its comments, slot 0 is relays, 1 is
        /// thyristor outputs, 2 is moisture, 3 is switch inputs and 4 is 4-20mA inputs. Slot 5 is 0
        /// for every model, and slot 6 is a per-model number.
        /// </summary>
        public int[] m_nArrDeviceFeatures = new int[7];
        /// <summary>
        /// InitializeComponent never assigns this, so the null check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        //构造函数
        public UDPBoardFrm()
        {
            // Controls start with the Chinese texts set here; LangSelect must be called separately
            // to switch languages.
            InitializeComponent();
        }


        private void UDPBoardFrm_Load(object sender, EventArgs e)
        {
            // Keeps the dialog a top-level window rather than a child control.
            TopLevel = true;//    默认为ture，只有当Form做为子窗体时，才设置为false
        }

        //语言包切换
        public void LangSelect()
        {
            // Any nonzero value selects English and zero selects Chinese. Columns are looked up by
            // the designer names Column1 to Column4, so renaming a column breaks these lines.
            if (MainFrm.m_LangeageSelect != 0)// 英文
            {
                this.Text = "Search Device";
                this.btnAutoSearchFS.Text = "Find Devices";
                this.groupBox1.Text = "Options";
                this.UDPDataView.Columns["Column1"].HeaderText = "Device IP";
                this.UDPDataView.Columns["Column2"].HeaderText = "Tyle";
                this.UDPDataView.Columns["Column3"].HeaderText = "Version Number";
                this.UDPDataView.Columns["Column4"].HeaderText = "Device Information";
                // The "\n" splits the hint over two lines; label1 is AutoSize, so it grows to fit.
                this.label1.Text = "Double-click the table to access the login interface." + "\n" + "When connecting the device directly to the computer,start the device before opening the configuration software.";
            }
            else // 中文
            {
                this.Text = "搜索设备";
                this.btnAutoSearchFS.Text = "查找设备";
                this.groupBox1.Text = "操作";
                this.UDPDataView.Columns["Column1"].HeaderText = "设备IP";
                this.UDPDataView.Columns["Column2"].HeaderText = "型号";
                this.UDPDataView.Columns["Column3"].HeaderText = "版本号";
                this.UDPDataView.Columns["Column4"].HeaderText = "设备信息";
                this.label1.Text = "注意：双击表格进入登录界面。设备直连电脑时请先启动设备再打开配置软件。";
            }
        }

        // 搜索设备
        private void btnAutoSearchFS_Click(object sender, EventArgs e)
        {
            // 1 发送广播数据
            btnAutoSearchFS.Enabled = false;

            //清除列表
            while (UDPDataView.Rows.Count != 0)
            {
                // Empties the grid before a new search so stale rows cannot point at dictionary
                // positions that are about to change.
                UDPDataView.Rows.RemoveAt(0);
            }
            //清除字典
            MainFrm.m_DictCOMInfo.Clear();
            // Both dictionaries are cleared together because the double-click handler reads them
            // at the same position.
            MainFrm.m_DictSendInfo.Clear();
            // The search runs off the UI thread so the form stays responsive; DataViewInit later
            // marshals the grid update back.
            Task task = new Task(() =>
            {
                SocketInit();
            });
            task.Start();

            // The task is not awaited; the button is enabled again once SleepOnTime returns.
            MainFrm.SleepOnTime(10, 10, true);

            btnAutoSearchFS.Enabled = true;
        }


        //搜索函数
        private void SocketInit()
        {
            // 查询

            if (MainFrm.m_UdpNetClient != null)
            {
                // Points the client at port 9988 on m_IpSendPoint before the query is built and
                // sent.
                MainFrm.m_UdpNetClient.SetSendPoint(MainFrm.m_UdpNetClient.m_IpSendPoint, 9988);
                // Receiving is set up before the query goes out. The grid is later built only from
                // MainFrm.m_DictCOMInfo, so replies must reach that dictionary before DataViewInit
                // runs.
                MainFrm.m_UdpNetClient.ReceiveData();
                // Builds the query frame with the read flag set and every other argument zero.
                Byte[] sendbufferc = MainFrm.m_UdpNetClient.SetUdpReadData(true, 0, 0, 0, 0, 0, 0, 0, 0);
                MainFrm.m_UdpNetClient.Send_mul(sendbufferc, MainFrm.m_UdpNetClient.m_SendPoint);
                // Waits after sending so that devices have time to answer before the grid is
                // filled.
                MainFrm.SleepOnTime(10, 10, true);
            }

            // Runs even when m_UdpNetClient is null. The dictionaries were just cleared, so
            // DGVInit then returns at once and the grid stays empty.
            DataViewInit();

        }

        //数据表初始化
        private void DataViewInit()
        {

            //判断是否需要安全的跨线程访问DataView
            if (UDPDataView.InvokeRequired)
            {

                // The task thread cannot touch the grid, so DGVInit is wrapped in a delegate and
                // run on the grid's own thread.
                InitDGVUDPValue del = new InitDGVUDPValue(DGVInit);

                //使用异步的方式调用委托以提高更新表格效率
                IAsyncResult result = this.UDPDataView.BeginInvoke(del);
                // EndInvoke right after BeginInvoke blocks this worker thread until DGVInit
                // finishes on the UI thread. The catch also swallows failures from a form that has
                // already been disposed.
                try
                {
                    this.UDPDataView.EndInvoke(result);
                }
                catch
                {
                    //该表格所在的对象已经被释放了，所以不作处理就跳走了
                }

            }
            else
            {
                // Already on the UI thread, so the grid is filled directly.
                DGVInit();
            }
        }

        //函数任务
        private void DGVInit()
        {

            // With no replies there is nothing to list, and m_CurPoint and m_IpRevPoint keep their
            // previous values.
            if (MainFrm.m_DictCOMInfo.Count <= 0) return;


            // Both branches take the first dictionary key, whatever the count.
            if (MainFrm.m_DictCOMInfo.Count == 1)
            {
                this.m_CurPoint = MainFrm.m_DictCOMInfo.ElementAt(0).Key;
            }
            else
            {
                this.m_CurPoint = MainFrm.m_DictCOMInfo.ElementAt(0).Key;
            }
            string[] str1 = m_CurPoint.Split(':');

            // The receive IP defaults to the first responding device until a row is
            // double-clicked.
            MainFrm.m_UdpNetClient.m_IpRevPoint = str1[0];


            // One try covers the whole loop. A reply that is too short or holds bad hex stops the
            // remaining rows, and rows already added stay in the grid.
            try
            {

                // Clears any rows left over before the loop rebuilds them.
                UDPDataView.Rows.Clear();


                for (int i = 0; i < MainFrm.m_DictCOMInfo.Count; i++)
                {
                    // The code writes to Rows[i] and not to the returned index, which assumes the
                    // new row lands at position i.
                    int index = UDPDataView.Rows.Add();
                    string[] strIp = MainFrm.m_DictCOMInfo.ElementAt(i).Key.Split(':'); //ip
                    // Spaces are removed so the offsets count hex digits. Digits 12–15 hold the
                    // type, 16–19 the version, and 20 up to the last four digits the name. A reply
                    // of 40 digits gives a 16-digit name, which is 8 bytes; a reply shorter than
                    // 24 digits makes Substring throw.
                    string strReply = MainFrm.m_DictCOMInfo.ElementAt(i).Value.Replace(" ", ""); //devicenum+ver+ID+name 
                    string strdevicenum = strReply.Substring(12, 4);  //设备类型
                    string strdevicever = strReply.Substring(16, 4);  //设备版本号
                    string strdeviceName = strReply.Substring(20, (strReply.Length - 24));  //设备名称
                    // The type is read as hex, for example "0003" gives 3.
                    int iMachineType = Convert.ToInt32(strdevicenum, 16);


                    // Types 1 to Count-1 map to m_DeviceType[type-1]; 0 or anything larger maps to
                    // the last entry. With Count = 20, type 3 gives index 2, while type 0 or 25
                    // gives index 19.
                    if (iMachineType == 0 || iMachineType > MainFrm.m_DeviceType.Count - 1) //超出当前列表数值 未加载设备
                        iMachineType = MainFrm.m_DeviceType.Count;

                    // The Tag keeps the dictionary position, so a double-click still finds the
                    // right reply after the user sorts the grid.
                    UDPDataView.Rows[i].Tag = i;    //字典中的位置，排序后仍能找到设备
                    UDPDataView.Rows[i].Cells[0].Value = strIp[0];
                    UDPDataView.Rows[i].Cells[1].Value = MainFrm.m_DeviceType[iMachineType - 1];
                    // The return value is ignored. The call only overwrites m_nArrDeviceFeatures,
                    // which ends up holding the last row's model.
                    GetDeviceType(MainFrm.m_DeviceType[iMachineType - 1]);

                    // The version comes from four hex digits. For example "2AF9" is 11001, giving
                    // major 11001/10000+1 = 2, minor (11001/100)%100 = 10 and patch 1, so it reads
                    // "2.10.1"; a value of 0 reads "1.0.0".
                    uint iVersion = Convert.ToUInt32(strdevicever, 16);
                    uint iVerMajor = (iVersion / 10000) + 1;
                    uint iVerMinor = (iVersion / 100) % 100;
                    uint iVerPatch = iVersion % 100;
                    string ssver = iVerMajor.ToString() + "." + iVerMinor.ToString() + "." + iVerPatch.ToString();
                    UDPDataView.Rows[i].Cells[2].Value = ssver;
                    // Turns the name's hex digits into text using UTF-8.
                    UDPDataView.Rows[i].Cells[3].Value = MainFrm.m_Tool.HexstrToAscii(strdeviceName, Encoding.UTF8);
                    // Pauses after each row is filled.
                    MainFrm.SleepOnTime(10, 30, true);
                }

            }
            catch (Exception)
            {

            }

        }

        //查询行
        private void UDPDataView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // 查询行
            if (UDPDataView.Rows.Count <= 0 || e.RowIndex < 0) return;

            // Reads the dictionary position that DGVInit stored in the row's Tag.
            int index = (int)UDPDataView.Rows[e.RowIndex].Tag; //取双击行记下的字典地址

            // Uses the same offsets as DGVInit: type at hex digits 12–15 and version at 16–19.
            string strReply = MainFrm.m_DictCOMInfo.ElementAt(index).Value.Replace(" ", "");
            string strNum = strReply.Substring(12, 4);
            string strVer = strReply.Substring(16, 4);
            string strPoint = MainFrm.m_DictCOMInfo.ElementAt(index).Key;//ip 
            string[] sip = strPoint.Split(':');
            // Later traffic is received from the chosen device's IP.
            MainFrm.m_UdpNetClient.m_IpRevPoint = sip[0];
            //获取设备信息
            int iMachineType = Convert.ToInt32(strNum, 16);
            // Uses the same clamping as DGVInit. CurrDeviceNum is the zero-based index into
            // m_DeviceType.
            if (iMachineType == 0 || iMachineType > MainFrm.m_DeviceType.Count - 1) //超出当前列表数值 未加载设备
                iMachineType = MainFrm.m_DeviceType.Count;
            MainFrm.CurrDeviceNum = iMachineType - 1;
            GetDeviceType(MainFrm.m_DeviceType[MainFrm.CurrDeviceNum]); // 当前设备
            // Stores the raw version number, for example 11001, and not the dotted text shown in
            // the grid.
            MainFrm.CurrDeviceVer = Convert.ToInt32(strVer, 16);
            // The send info is split on ':' into IP, port and client number. It is read at the
            // same position as the reply, so both dictionaries must hold their entries in the same
            // order.
            String[] strSendInfo = MainFrm.m_DictSendInfo.ElementAt(index).Value.Split(':');
            int iClientNo = Convert.ToInt32(strSendInfo[2]);
            IPAddress sendIp = IPAddress.Parse(strSendInfo[0]);
            int iSendPort = Convert.ToInt32(strSendInfo[1]);
            IPEndPoint ipendp = new IPEndPoint(sendIp, iSendPort);// 目的地址
            // The send endpoint and client number are set before the login dialog opens, so that
            // dialog talks to the chosen device.
            MainFrm.m_UdpNetClient.m_SendPoint = ipendp;
            MainFrm.m_UdpNetClient.SetUdpBaseClient(iClientNo);
            m_CurPoint = strPoint;

            MainFrm.m_Land.StartPosition = FormStartPosition.CenterScreen;
            // Shows the shared login form modally; this handler returns only after it closes.
            MainFrm.m_Land.ShowDialog();


        }

        /// <summary>
        /// Maps a model name to seven feature counts. T and E variants share values, and any
        /// unlisted name gets zero counts with 19 in slot 6. It writes into m_nArrDeviceFeatures
        /// and returns that same array, so callers share it with the field.
        /// </summary>
        private int[] GetDeviceType(String strTemp)
        {

            switch (strTemp)
            {

                case "M100T":
                case "M100E":
                    m_nArrDeviceFeatures[0] = 2;      //继电器
                    m_nArrDeviceFeatures[1] = 2;      //可控硅
                    m_nArrDeviceFeatures[2] = 0;
                    m_nArrDeviceFeatures[3] = 2;      //开关量
                    m_nArrDeviceFeatures[4] = 0;
                    m_nArrDeviceFeatures[5] = 0;
                    m_nArrDeviceFeatures[6] = 1;
                    break;


                case "M110T":
                case "M110E":
                    m_nArrDeviceFeatures[0] = 4;     //继电器数量 
                    m_nArrDeviceFeatures[1] = 0;      //可控硅数量
                    m_nArrDeviceFeatures[2] = 0;      //Moisture
                    m_nArrDeviceFeatures[3] = 4;      //开关量
                    m_nArrDeviceFeatures[4] = 0;
                    m_nArrDeviceFeatures[5] = 0;
                    m_nArrDeviceFeatures[6] = 2;
                    break;


                case "M120T":
                case "M120E":
                    m_nArrDeviceFeatures[0] = 4;     //继电器 4
                    m_nArrDeviceFeatures[1] = 4;      //可控硅 4
                    m_nArrDeviceFeatures[2] = 2;
                    m_nArrDeviceFeatures[3] = 4;      //开关量 4
                    m_nArrDeviceFeatures[4] = 0;
                    m_nArrDeviceFeatures[5] = 0;
                    m_nArrDeviceFeatures[6] = 3;
                    break;


                case "M130T":
                case "M130E":
                    m_nArrDeviceFeatures[0] = 8;     //继电器 8
                    m_nArrDeviceFeatures[1] = 0;      //可控硅 0
                    m_nArrDeviceFeatures[2] = 0;
                    m_nArrDeviceFeatures[3] = 4;      //开关量 4
                    m_nArrDeviceFeatures[4] = 0;
                    m_nArrDeviceFeatures[5] = 0;
                    m_nArrDeviceFeatures[6] = 4;
                    break;

                case "M140T":
                case "M140E":
                    m_nArrDeviceFeatures[0] = 8;    //继电器 8
                    m_nArrDeviceFeatures[1] = 0;      //可控硅 0
                    m_nArrDeviceFeatures[2] = 0;
                    m_nArrDeviceFeatures[3] = 8;      //开关量 8
                    m_nArrDeviceFeatures[4] = 0;
                    m_nArrDeviceFeatures[5] = 0;
                    m_nArrDeviceFeatures[6] = 5;
                    break;

                case "M150T":
                case "M150E":
                case "M170T":
                case "M170E":
                    m_nArrDeviceFeatures[0] = 8;     //继电器 8
                    m_nArrDeviceFeatures[1] = 4;    //可控硅 4
                    m_nArrDeviceFeatures[2] = 0;
                    m_nArrDeviceFeatures[3] = 4;      //开关量 4
                    m_nArrDeviceFeatures[4] = 0;
                    m_nArrDeviceFeatures[5] = 0;
                    m_nArrDeviceFeatures[6] = 6;
                    break;

                case "M160T":
                case "M160E":
                case "M180T":
                case "M180E":
                    m_nArrDeviceFeatures[0] = 8;     //继电器 8
                    m_nArrDeviceFeatures[1] = 8;      //可控硅 8
                    m_nArrDeviceFeatures[2] = 0;
                    m_nArrDeviceFeatures[3] = 8;      //开关量 8
                    m_nArrDeviceFeatures[4] = 0;
                    m_nArrDeviceFeatures[5] = 0;
                    m_nArrDeviceFeatures[6] = 7;
                    break;


                case "M200T":
                case "M200E":
                    m_nArrDeviceFeatures[0] = 0;     //继电器 0
                    m_nArrDeviceFeatures[1] = 0;      //可控硅 0
                    m_nArrDeviceFeatures[2] = 2;      //Moisture 2
                    m_nArrDeviceFeatures[3] = 0;      //开关量 0
                    m_nArrDeviceFeatures[4] = 0;
                    m_nArrDeviceFeatures[5] = 0;
                    m_nArrDeviceFeatures[6] = 8;
                    break;

                case "M210T":
                case "M210E":
                    m_nArrDeviceFeatures[0] = 4;     //继电器 4
                    m_nArrDeviceFeatures[1] = 0;      //可控硅 0
                    m_nArrDeviceFeatures[2] = 0;
                    m_nArrDeviceFeatures[3] = 0;      //开关量 0
                    m_nArrDeviceFeatures[4] = 0;
                    m_nArrDeviceFeatures[5] = 0;
                    m_nArrDeviceFeatures[6] = 9;
                    break;

                case "M220T":// 供电a口
                case "M220E":
                    m_nArrDeviceFeatures[0] = 0;     //继电器 0
                    m_nArrDeviceFeatures[1] = 0;      //可控硅 0
                    m_nArrDeviceFeatures[2] = 0;
                    m_nArrDeviceFeatures[3] = 4;      //开关量 4
                    m_nArrDeviceFeatures[4] = 0;
                    m_nArrDeviceFeatures[5] = 0;
                    m_nArrDeviceFeatures[6] = 10;
                    break;

                case "M230T"://供电b口
                case "M230E":
                case "M250T":
                case "M250E":
                    m_nArrDeviceFeatures[0] = 0;     //继电器
                    m_nArrDeviceFeatures[1] = 4;      //可控硅 4
                    m_nArrDeviceFeatures[2] = 0;
                    m_nArrDeviceFeatures[3] = 0;      //开关量
                    m_nArrDeviceFeatures[4] = 0;
                    m_nArrDeviceFeatures[5] = 0;
                    m_nArrDeviceFeatures[6] = 11;
                    break;

                case "M240T":
                case "M240E":
                    m_nArrDeviceFeatures[0] = 0;     //继电器
                    m_nArrDeviceFeatures[1] = 0;      //可控硅 0
                    m_nArrDeviceFeatures[2] = 0;
                    m_nArrDeviceFeatures[3] = 0;      //开关量
                    m_nArrDeviceFeatures[4] = 4;      //4-20ma 4
                    m_nArrDeviceFeatures[5] = 0;
                    m_nArrDeviceFeatures[6] = 12;
                    break;

                case "M310T":
                case "M310E":
                    m_nArrDeviceFeatures[0] = 8;     //继电器 8
                    m_nArrDeviceFeatures[1] = 0;      //可控硅 0
                    m_nArrDeviceFeatures[2] = 0;
                    m_nArrDeviceFeatures[3] = 0;      //开关量
                    m_nArrDeviceFeatures[4] = 0;      //4-20ma
                    m_nArrDeviceFeatures[5] = 0;
                    m_nArrDeviceFeatures[6] = 13;
                    break;

                case "M320T":
                case "M320E":
                    m_nArrDeviceFeatures[0] = 0;     //继电器
                    m_nArrDeviceFeatures[1] = 0;      //可控硅 0
                    m_nArrDeviceFeatures[2] = 0;
                    m_nArrDeviceFeatures[3] = 8;      //开关量 8
                    m_nArrDeviceFeatures[4] = 0;
                    m_nArrDeviceFeatures[5] = 0;
                    m_nArrDeviceFeatures[6] = 14;
                    break;

                case "M330T":
                case "M330E":
                case "M350T":
                case "M350E":
                case "M360T":
                case "M360E":
                    m_nArrDeviceFeatures[0] = 0;     //继电器
                    m_nArrDeviceFeatures[1] = 8;      //可控硅 8
                    m_nArrDeviceFeatures[2] = 0;
                    m_nArrDeviceFeatures[3] = 0;      //开关量
                    m_nArrDeviceFeatures[4] = 0;
                    m_nArrDeviceFeatures[5] = 0;
                    m_nArrDeviceFeatures[6] = 15;
                    break;

                case "M340T":
                case "M340E":
                    m_nArrDeviceFeatures[0] = 0;     //继电器
                    m_nArrDeviceFeatures[1] = 0;      //可控硅 0
                    m_nArrDeviceFeatures[2] = 0;
                    m_nArrDeviceFeatures[3] = 0;      //开关量 0
                    m_nArrDeviceFeatures[4] = 8;      //4-20ma 8
                    m_nArrDeviceFeatures[5] = 0;
                    m_nArrDeviceFeatures[6] = 16;
                    break;

                case "M410T":
                case "M410E":
                    m_nArrDeviceFeatures[0] = 16;     //继电器 16
                    m_nArrDeviceFeatures[1] = 0;      //可控硅 0
                    m_nArrDeviceFeatures[2] = 0;
                    m_nArrDeviceFeatures[3] = 0;      //开关量 0
                    m_nArrDeviceFeatures[4] = 0;
                    m_nArrDeviceFeatures[5] = 0;
                    m_nArrDeviceFeatures[6] = 17;
                    break;

                // This label matches only the whole text "M420T/M320R", so a plain "M420T" falls
                // to the default case.
                case "M420T/M320R":
                case "M420E":
                    m_nArrDeviceFeatures[0] = 0;     //继电器
                    m_nArrDeviceFeatures[1] = 0;      //可控硅 0
                    m_nArrDeviceFeatures[2] = 0;
                    m_nArrDeviceFeatures[3] = 16;      //开关量 16
                    m_nArrDeviceFeatures[4] = 0;
                    m_nArrDeviceFeatures[5] = 0;
                    m_nArrDeviceFeatures[6] = 18;
                    break;

                // Only the T variant is listed here, so "M510E" falls to the default case.
                case "M510T":
                    m_nArrDeviceFeatures[0] = 24;     //继电器 24
                    m_nArrDeviceFeatures[1] = 0;      //可控硅 0
                    m_nArrDeviceFeatures[2] = 0;
                    m_nArrDeviceFeatures[3] = 0;      //开关量 0
                    m_nArrDeviceFeatures[4] = 0;
                    m_nArrDeviceFeatures[5] = 0;
                    m_nArrDeviceFeatures[6] = 19;
                    break;

                case "M520T":
                    m_nArrDeviceFeatures[0] = 0;     //继电器
                    m_nArrDeviceFeatures[1] = 0;      //可控硅 0
                    m_nArrDeviceFeatures[2] = 0;
                    m_nArrDeviceFeatures[3] = 24;      //开关量 24
                    m_nArrDeviceFeatures[4] = 0;
                    m_nArrDeviceFeatures[5] = 0;
                    m_nArrDeviceFeatures[6] = 20;
                    break;

                //-----------------------------------------手持设备----------------------------
                case "M260T":// GPRS温湿度+干接点+开关量输出+开关量输入
                    // This entry gives the same seven values as the M150/M170 group, including 6
                    // in slot 6.
                    m_nArrDeviceFeatures[0] = 8;     //继电器 8  干接点
                    m_nArrDeviceFeatures[1] = 4;      //Q口 4
                    m_nArrDeviceFeatures[2] = 0;      //Moisture 
                    m_nArrDeviceFeatures[3] = 4;      //S口 4
                    m_nArrDeviceFeatures[4] = 0;
                    m_nArrDeviceFeatures[5] = 0;
                    m_nArrDeviceFeatures[6] = 6;
                    break;

                //-----------------------------------------无效指令--------------------------
                default:
                    // Unknown names clear every count so that no outputs or inputs are assumed.
                    m_nArrDeviceFeatures[0] = 0;
                    m_nArrDeviceFeatures[1] = 0;
                    m_nArrDeviceFeatures[2] = 0;
                    m_nArrDeviceFeatures[3] = 0;
                    m_nArrDeviceFeatures[4] = 0;
                    m_nArrDeviceFeatures[5] = 0;
                    m_nArrDeviceFeatures[6] = 19;
                    break;
            }

            // Returns the field itself, so a later call changes the array any caller still holds.
            return m_nArrDeviceFeatures;
        }

        private void UDPDataView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Because this handler exists, a grid data error only repaints the form instead of
            // raising the grid's default error dialog.
            this.Refresh();
        }

        /// <summary>
        /// This empty handler is wired up in InitializeComponent, so removing it also means
        /// removing that subscription.
        /// </summary>
        private void UDPDataView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// This empty handler is also wired up in InitializeComponent, so removing it means
        /// removing that subscription too.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// With disposing true it disposes components, if any, and hides the form. base.Dispose is
        /// not called, so the same instance can be shown again.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing) this.Hide();
        }

        #region WinForm Designer generated code

        #region 控件变量
        private System.Windows.Forms.GroupBox groupBox1;
            private System.Windows.Forms.DataGridView UDPDataView;
            private System.Windows.Forms.Label label1;
            /// <summary>
            /// These column names are the keys LangSelect uses to set the header texts.
            /// </summary>
            private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
            private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
            private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
            private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.Button btnAutoSearchFS;

        #endregion
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>

        private void InitializeComponent()
        {
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UDPBoardFrm));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnAutoSearchFS = new System.Windows.Forms.Button();
			this.UDPDataView = new System.Windows.Forms.DataGridView();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.UDPDataView)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnAutoSearchFS);
			this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.groupBox1.Location = new System.Drawing.Point(576, 76);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(120, 124);
			this.groupBox1.TabIndex = 41;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "操作";
			// 
			// btnAutoSearchFS
			// 
			this.btnAutoSearchFS.BackColor = System.Drawing.Color.White;
			this.btnAutoSearchFS.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnAutoSearchFS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAutoSearchFS.Location = new System.Drawing.Point(9, 43);
			this.btnAutoSearchFS.Name = "btnAutoSearchFS";
			this.btnAutoSearchFS.Size = new System.Drawing.Size(101, 48);
			this.btnAutoSearchFS.TabIndex = 38;
			this.btnAutoSearchFS.Text = "查找设备";
			this.btnAutoSearchFS.UseVisualStyleBackColor = false;
			this.btnAutoSearchFS.Click += new System.EventHandler(this.btnAutoSearchFS_Click);
			// 
			// UDPDataView
			// 
			this.UDPDataView.AllowUserToAddRows = false;
			this.UDPDataView.AllowUserToOrderColumns = true;
			this.UDPDataView.AllowUserToResizeColumns = false;
			this.UDPDataView.AllowUserToResizeRows = false;
			this.UDPDataView.BackgroundColor = System.Drawing.SystemColors.InactiveCaption;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.UDPDataView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
			this.UDPDataView.ColumnHeadersHeight = 30;
			this.UDPDataView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.UDPDataView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4});
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.UDPDataView.DefaultCellStyle = dataGridViewCellStyle6;
			this.UDPDataView.Location = new System.Drawing.Point(16, 76);
			this.UDPDataView.Name = "UDPDataView";
			this.UDPDataView.ReadOnly = true;
			this.UDPDataView.RowHeadersVisible = false;
			this.UDPDataView.RowHeadersWidth = 40;
			this.UDPDataView.RowTemplate.Height = 23;
			this.UDPDataView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.UDPDataView.Size = new System.Drawing.Size(554, 438);
			this.UDPDataView.TabIndex = 40;
			this.UDPDataView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.UDPDataView_CellContentClick);
			this.UDPDataView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.UDPDataView_CellDoubleClick);
			this.UDPDataView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.UDPDataView_DataError);
			// 
			// Column1
			// 
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.Column1.DefaultCellStyle = dataGridViewCellStyle7;
			this.Column1.FillWeight = 263.9594F;
			this.Column1.HeaderText = "设备IP";
			this.Column1.MinimumWidth = 8;
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			this.Column1.Width = 120;
			// 
			// Column2
			// 
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.Column2.DefaultCellStyle = dataGridViewCellStyle8;
			this.Column2.FillWeight = 45.34687F;
			this.Column2.HeaderText = "型号";
			this.Column2.MinimumWidth = 8;
			this.Column2.Name = "Column2";
			this.Column2.ReadOnly = true;
			this.Column2.Width = 80;
			// 
			// Column3
			// 
			this.Column3.FillWeight = 45.34687F;
			this.Column3.HeaderText = "版本号";
			this.Column3.MinimumWidth = 8;
			this.Column3.Name = "Column3";
			this.Column3.ReadOnly = true;
			this.Column3.Width = 150;
			// 
			// Column4
			// 
			this.Column4.FillWeight = 45.34687F;
			this.Column4.HeaderText = "设备信息";
			this.Column4.MinimumWidth = 8;
			this.Column4.Name = "Column4";
			this.Column4.ReadOnly = true;
			this.Column4.Width = 200;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(22, 21);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(726, 28);
			this.label1.TabIndex = 42;
			this.label1.Text = "注意：双击表格进入登录界面，设备直连电脑时请先启动设备再打开配置软件";
			this.label1.Click += new System.EventHandler(this.label1_Click);
			// 
			// UDPBoardFrm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.ClientSize = new System.Drawing.Size(828, 542);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.UDPDataView);
			this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "UDPBoardFrm";
			this.Text = "搜索设备";
			this.Load += new System.EventHandler(this.UDPBoardFrm_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.UDPDataView)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
		#endregion
    }
}
