/*
 * Moves a network configuration back and forth between the shared MainFrm.m_ComData structure and
 * the controls of this form. ReadInit copies stored values into the controls: the connection mode,
 * the DHCP choice, the local addresses, two servers with five ASCII-or-Hex packets each, five
 * slaves and the MQTT strings. WriteInit parses the controls back into that structure and into
 * MainFrm.m_NetDataPackArr1/2. Init and the Load handler reset the combos and the auto-IP choice
 * to defaults, and Load runs at the first showing, so a ReadInit made before then loses those
 * selections. Event handlers keep packet text in step with its ASCII/Hex combo and enable fields
 * by connection mode and IP choice.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace RalroNix.Dialogs
{
    public partial class NetSetFrm : Form
    {
        private Label label57;
        private TextBox tbOtherIP1;
        private Label label58;
        private TextBox tbOtherIP2;
        private Label label59;
        private TextBox tbOtherIP3;
        private Label label60;
        private TextBox tbOtherIP4;
        private Label label11;
        private TextBox tbOtherPort1;
        private Label label12;
        private TextBox tbOtherPort2;
        private Label label13;
        private TextBox tbOtherPort3;
        private Label label14;
        private TextBox tbOtherPort4;
        private TextBox tbOtherPort5;
        private Label label18;
        private TextBox tbOtherIP5;
        private Label label61;
        /// <summary>
        /// Its checked state mirrors m_Net.mbup. ReadInit checks it for any nonzero value, and
        /// WriteInit stores 1 when it is checked and 0 otherwise.
        /// </summary>
        private CheckBox checkBox1;
        /// <summary>
        /// Its SelectedIndex is stored directly as m_Net.mode. Index 2, the third item, is the mode
        /// that enables the MQTT group in cboConnectModel_SelectedIndexChanged.
        /// </summary>
        private ComboBox cboConnectModel;
        private Label label4;
        private Label label34;
        /// <summary>
        /// Holds the secondary DNS, stored as m_Config.local.sdns. Unlike tbDNS, it gets no default
        /// in ReadInit when the stored bytes are all zero.
        /// </summary>
        private TextBox tbDNS1;
        private Label label35;
        /// <summary>
        /// Holds the primary DNS, stored as m_Config.local.pdns. It stays enabled in both IP modes,
        /// and WriteInit writes the DNS pair even when automatic addressing is chosen.
        /// </summary>
        private TextBox tbDNS;
        private Label label36;
        private TextBox tbMask;
        private Label label37;
        /// <summary>
        /// Holds the gateway, stored as m_Config.local.gw. In auto-IP mode ReadInit fills it from
        /// the first three octets of the current address followed by .1.
        /// </summary>
        private TextBox tbD;
        private Label label38;
        private TextBox tbIPAddr;
        private Label label39;
        private GroupBox groupBox1;

        private byte[] m_SlaveIP = new byte[5] ;
        /// <summary>
        /// Strategy index that WriteInit writes into m_Net.strategy. LangChange relies on it to
        /// restore the selection after clearing and refilling cboStrategy, and
        /// cboStrategy_SelectedIndexChanged keeps it current.
        /// </summary>
        int m_nStrategy = 0;
        string[] MQTT_Str = new string[5];
        public NetSetFrm()
        {
            // InitializeComponent must run first, because Init assigns SelectedIndex and Checked
            // on the controls it creates. Those assignments also fire the wired handlers, so
            // cboConnectModel_SelectedIndexChanged leaves the packet fields enabled for mode 0.
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// 加载窗口
        /// </summary>
        private void NetSetFrm_Load(object sender, EventArgs e)
        {
            // Runs when the form is first shown. It puts every packet format combo, the strategy
            // and the connection mode back to index 0 and selects auto IP, replacing any selection
            // an earlier ReadInit made in these controls. Switching a format combo from 1 to 0
            // also runs its TextChanged handler, which converts that box's text from Hex back to
            // text.
            cboCenRegister1.SelectedIndex = 0;
            cboCanRegisterACK1.SelectedIndex = 0;
            cboCanHeartBeat1.SelectedIndex = 0;
            cboCanHeartBeatACK1.SelectedIndex = 0;
            cboCanDisconnect1.SelectedIndex=0;

            cboCenRegister2.SelectedIndex = 0;
            cboCanRegisterACK2.SelectedIndex = 0;
            cboCanHeartBeat2.SelectedIndex = 0;
            cboCanHeartBeatACK2.SelectedIndex = 0;
            cboCanDisconnect2.SelectedIndex = 0;
            cboStrategy.SelectedIndex = 0;
            cboConnectModel.SelectedIndex = 0;             
            // Checking rbAutoIP raises rbAutoIP_CheckedChanged, which disables the address,
            // gateway and mask boxes.
            rbAutoIP.Checked = true;
        }

        /// <summary>
        /// 修改语言
        /// </summary>
        public void LangChange()
        {
            // Switches every visible caption between the Chinese and English strings according to
            // MainFrm.m_LangeageSelect. Any value other than Chinese takes the English branch.
            // Only control texts and the strategy list change; stored settings are not touched.
            if (MainFrm.m_LangeageSelect == Language.Chinese)
            {
                this.Text = "网络设置";
                this.groupBox1.Text = "IP获取选择";
                this.rbAutoIP.Text = "自动获取IP地址";
                this.rbUserIP.Text = "用户指定IP地址";
                this.label39.Text = "IP地址";
                this.label38.Text = "默认网关：";
                this.label37.Text = "子网掩码：";
                this.label36.Text = "主要DNS：";
                this.label35.Text = "次要DNS：";
                this.label33.Text = "Modbus TCP监听端口：";
                this.label34.Text = "提示:如果你要使用指定的IP地址,请从管理员处获得适当的IP设置.";
                gbActionConnect.Text = "TCP主动连接设置";
                this.checkBox1.Text = "主动连接：";
                
                this.label4.Text = "连接模式：";
                label16.Text = "服务器1 IP/域名：";
                label1.Text = "中心服务器端口1：";
                this.label20.Text = "注册包：";
                this.label21.Text = "注册响应包：";
                this.label22.Text = "心跳：";
                this.label23.Text = "心跳响应包：";
                this.label24.Text = "断开连接包：";

                this.label5.Text = "服务器连接策略：";
                this.label32.Text = "连接次数：";

                label17.Text = "服务器2 IP/域名：";
                label15.Text = "中心服务器端口2：";
                this.label25.Text = "注册包：";
                this.label26.Text = "注册响应包：";
                this.label27.Text = "心跳：";
                this.label28.Text = "心跳响应包：";
                this.label29.Text = "断开连接包：";

                this.label2.Text = "心跳时间：";
                this.label3.Text = "重连时间：";

                label45.Text = "订阅主题:";
                label46.Text = "发布主题:";
                label47.Text = "MQTT设备ID:";
                label48.Text = "MQTT用户名:";
                label49.Text = "MQTT密码:";
                label50.Text = "定时报告时间:";
                label51.Text = "(10~9999秒)";

                label41.Text = "(10~9999秒)";
                label43.Text = "(1~999秒)";

                // The ten byte-limit hints beside the packet boxes all copy label7's text, so
                // setting label7 first retranslates the whole set.
                label7.Text="(最多60字节)";
                label8.Text = label7.Text;
                label9.Text = label7.Text;
                label10.Text = label7.Text;
                label19.Text = label7.Text;
                label30.Text = label7.Text;
                label31.Text = label7.Text;
                label40.Text = label7.Text;
                label42.Text = label7.Text;
                label44.Text = label7.Text;
                nsRetransmit.Text = "补传";


                label57.Text = "从机IP1：";
                label58.Text = "从机IP2：";
                label59.Text = "从机IP3：";
                label60.Text = "从机IP4：";
                label61.Text = "从机IP5：";

                label11.Text = "从机端口1：";
                label12.Text = "从机端口2：";
                label13.Text = "从机端口3：";
                label14.Text = "从机端口4：";
                label18.Text = "从机端口5：";

                // Both languages rebuild the strategy list in the same order, so each index keeps
                // meaning the same option: 0 sends the login once on connect, 1 prefixes every
                // packet, and 2 does both.
                this.cboStrategy.Items.Clear();
                this.cboStrategy.Items.Add("连接时发送一次");
                this.cboStrategy.Items.Add("每个数据包前插入注册码");
                this.cboStrategy.Items.Add("同时支持");

                groupBox1.Text = "IP获取选择";
                groupBox2.Text = "TCP从机设置";
            }
            else
            {
                this.Text = "Network Settings";
                this.groupBox1.Text = "IP Options";
                this.rbAutoIP.Text = "Got the IP address Auto";
                this.rbUserIP.Text = "User specifies the IP address";
                this.label39.Text = " IP Addr：";
                this.label38.Text = " Gateway：";
                this.label37.Text = " Netmask：";
                this.label36.Text = " Primary DNS：";
                this.label35.Text = "Secondary DNS：";
                this.label33.Text = "Modbus TCP listening port：";
                this.label34.Text = "Tip: if you want to use the specified IP address, get the appropriate IP Settings from your administrator.";
                gbActionConnect.Text = "TCP Active Connection Settings：";
                this.checkBox1.Text = "Active Connection：";
                
                this.label4.Text = "Connection Mode：";
                label16.Text = "Server1 IP/Domain：";
                label1.Text = "Server1 Port：";
                this.label20.Text = "Login Msg:";
                this.label21.Text = "Login ACK Msg:";
                this.label22.Text = "Heartbeat Msg:";
                this.label23.Text = "Heartbeat ACK Msg:";
                this.label24.Text = "Logout Msg:";

                this.label5.Text = "Server Strategy：";
                this.label32.Text = "Resend Times:";

                label17.Text = "Server2 IP/Domain：";
                label15.Text = "Server2 Port：";
                this.label25.Text = "Login Msg:";
                this.label26.Text = "Login ACK Msg:";
                this.label27.Text = "Heartbeat Msg:";
                this.label28.Text = "Heartbeat ACK Msg:";
                this.label29.Text = "Logout Msg:";


                this.label2.Text = "Heartbeat Interval:";
                this.label3.Text = "Re-connection Time：";
                
                label45.Text = "Subscribe Topic:";
                label46.Text = "Publish Topic:";
                label47.Text = "MQTT Client ID:";
                label48.Text = "MQTT User Name:";
                label49.Text = "MQTT Password:";
                label50.Text = "Scheduled reporting time";
                label51.Text = "(10~9999S)";

                label41.Text = "(10~9999S)";
                label43.Text = "(1~999S)";

                label7.Text="(Max60)";
                label8.Text = label7.Text;
                label9.Text = label7.Text;
                label10.Text = label7.Text;
                label19.Text = label7.Text;
                label30.Text = label7.Text;
                label31.Text = label7.Text;
                label40.Text = label7.Text;
                label42.Text = label7.Text;
                label44.Text = label7.Text;
                nsRetransmit.Text = "MQTT Data retransmission";

                label57.Text = "Slave IP1：";
                label58.Text = "Slave IP2：";
                label59.Text = "Slave IP3：";
                label60.Text = "Slave IP4：";
                label61.Text = "Slave IP5：";

                label11.Text = "Slave Port1：";
                label12.Text = "Slave Port2：";
                label13.Text = "Slave Port3：";
                label14.Text = "Slave Port4：";
                label18.Text = "Slave Port5：";

                // These are the same three options as the Chinese list, in the same order, so a
                // stored strategy index stays valid across a language switch.
                this.cboStrategy.Items.Clear();
                this.cboStrategy.Items.Add("Send Once When Login Server");
                this.cboStrategy.Items.Add("Plus it in front of Every Packet");
                this.cboStrategy.Items.Add("Both of them");
                
                groupBox1.Text = "IP Acquisition Options";
                groupBox2.Text = "TCP Client/Slave settings";
            }
            // Clearing the items drops the selection, so the index remembered in m_nStrategy is
            // selected again. A value outside -1 to 2 would make this assignment throw
            // ArgumentOutOfRangeException.
            cboStrategy.SelectedIndex = m_nStrategy;
        }

        /// <summary>
        /// Resets the controls to defaults: auto IP, the first connection mode, ASCII format for
        /// all ten packets and the first strategy. The constructor calls it, and since it is public
        /// it can also reset the form later. Text boxes are not touched, so they keep their
        /// designer defaults or their current text.
        /// </summary>
        public void Init()
        {
            // Checking rbAutoIP raises the shared CheckedChanged handler, which disables the
            // address, gateway and mask boxes. The next line changes nothing when rbUserIP is
            // already clear.
            rbAutoIP.Checked = true;//自动获取IP
            rbUserIP.Checked = false;//自动获取IP
            cboConnectModel.SelectedIndex = 0;
            cboCenRegister1.SelectedIndex = 0;
            cboCanRegisterACK1.SelectedIndex = 0;
            cboCanHeartBeat1.SelectedIndex = 0;
            cboCanHeartBeatACK1.SelectedIndex = 0;
            cboCanDisconnect1.SelectedIndex = 0;

            cboCenRegister2.SelectedIndex = 0;
            cboCanRegisterACK2.SelectedIndex = 0;
            cboCanHeartBeat2.SelectedIndex = 0;
            cboCanHeartBeatACK2.SelectedIndex = 0;
            cboCanDisconnect2.SelectedIndex = 0;
            cboStrategy.SelectedIndex = 0;
            // Kept equal to the combo so that WriteInit and LangChange see the same strategy.
            m_nStrategy = 0;
        }

        /// <summary>
        /// 读参数到界面
        /// </summary>
        /// <returns></returns>
        public bool ReadInit()
        {
            // Fills the controls from MainFrm.m_ComData. It returns false only when an exception
            // reaches the outer try that starts at the server 1 login-ACK packet. An exception
            // before that point, in the address split or the server 1 login packet, is not caught
            // here and goes to the caller. Sections with their own try fall back to index 0 and
            // empty text instead.
            try
            {
                //模式
                cboConnectModel.SelectedIndex = MainFrm.m_ComData.m_Net.mode;
            }
            catch
            {
                // SelectedIndex throws ArgumentOutOfRangeException for a stored mode beyond the
                // three items, so such a value falls back to the first mode. Setting the index
                // also fires cboConnectModel_SelectedIndexChanged, which enables or disables the
                // packet and MQTT fields.
                cboConnectModel.SelectedIndex = 0;
            }

            // Any nonzero mbup counts as an active connection; WriteInit only ever writes back 1
            // or 0.
            if (MainFrm.m_ComData.m_Net.mbup == 0)
            {
                checkBox1.Checked = false;
            }
            else
            {
                checkBox1.Checked = true;
            }
            // Only the exact value 1 checks the retransmit box, and WriteInit stores the box as 1
            // or 0.
            if (MainFrm.m_ComData.m_Config.Retransmit == 1)
            {
                nsRetransmit.Checked = true;
            }
            else
            {
                nsRetransmit.Checked = false;
            }
            // These two boxes are set again near the end of the method from the same fields,
            // inside a try that falls back to 0.
            tbREConnectTime.Text = MainFrm.m_ComData.m_Net.re_time.ToString();
            tbHBTime.Text = MainFrm.m_ComData.m_Net.hb_time.ToString();


            //连接策略
            try
            {
                // First assignment of the strategy; it is repeated later together with
                // m_nStrategy. A stored value beyond the list raises ArgumentOutOfRangeException,
                // and the catch selects the first entry.
                cboStrategy.SelectedIndex = MainFrm.m_ComData.m_Net.strategy;
            }
            catch
            {
                cboStrategy.SelectedIndex = 0;
            }


            // A dhcp value of 0 means a user-specified address, and every other value is treated
            // as automatic. WriteInit stores 1 for automatic and 0 for user.
            byte bIsDHCP;//自动获取
            bIsDHCP = MainFrm.m_ComData.m_Config.dhcp;
            if (bIsDHCP == 0)
            {
                //自动获取不选中
                tbIPAddr.Enabled = true;
                tbD.Enabled = true;
                tbMask.Enabled = true;
                tbDNS.Enabled = true;
                tbDNS1.Enabled = true;
                tbTCPPort.Enabled = true;
                // These Checked changes raise rbAutoIP_CheckedChanged. Once rbUserIP is checked,
                // the handler leaves the same Enabled states as the explicit lines above.
                rbAutoIP.Checked = false;//自动获取不选中
                rbUserIP.Checked = true;//自动获取不选中

            }
            else
            {
                tbIPAddr.Enabled = false;
                tbD.Enabled = false;
                tbMask.Enabled = false;
                tbDNS.Enabled = true;
                tbDNS1.Enabled = true;
                rbAutoIP.Checked = true;//
                rbUserIP.Checked = false;//自动获取不选中

            }
            // The listening port stays editable in both modes.
            tbTCPPort.Enabled = true;

            // In auto mode the address comes from MainFrm.m_udpfrm.m_CurPoint rather than the
            // stored local.ip. The gateway is derived from it, and the mask and primary DNS get
            // defaults when stored as zero.
            if (rbAutoIP.Checked)
            {
                if (MainFrm.m_udpfrm.m_CurPoint == "")
                {
                    MainFrm.m_udpfrm.m_CurPoint = "0.0.0.0";
                }

                string str = MainFrm.m_udpfrm.m_CurPoint;
                string[] strArr = str.Split(':');
                string[] strArrIP = strArr[0].Split('.');


                tbIPAddr.Text = strArr[0];
                tbD.Text = strArrIP[0] + "." + strArrIP[1] + "." + strArrIP[2] + ".1";

                if (MainFrm.m_ComData.m_Config.local.mask[0] == 0
                    && MainFrm.m_ComData.m_Config.local.mask[1] == 0
                    && MainFrm.m_ComData.m_Config.local.mask[2] == 0
                    && MainFrm.m_ComData.m_Config.local.mask[3] == 0)
                {
                    tbMask.Text = "255.255.255.0";
                }
                else
                {
                    tbMask.Text = MainFrm.m_Tool.BytesToIP(
                              MainFrm.m_ComData.m_Config.local.mask[0],
                              MainFrm.m_ComData.m_Config.local.mask[1],
                              MainFrm.m_ComData.m_Config.local.mask[2],
                              MainFrm.m_ComData.m_Config.local.mask[3]
                              );
                }
                if (MainFrm.m_ComData.m_Config.local.pdns[0] == 0
                    && MainFrm.m_ComData.m_Config.local.pdns[1] == 0
                    && MainFrm.m_ComData.m_Config.local.pdns[2] == 0
                    && MainFrm.m_ComData.m_Config.local.pdns[3] == 0)
                {
                    tbDNS.Text = "8.8.8.8";
                }
                else
                {
                    tbDNS.Text = MainFrm.m_Tool.BytesToIP(
                               MainFrm.m_ComData.m_Config.local.pdns[0],
                               MainFrm.m_ComData.m_Config.local.pdns[1],
                               MainFrm.m_ComData.m_Config.local.pdns[2],
                               MainFrm.m_ComData.m_Config.local.pdns[3]
                           );
                }

                // The secondary DNS is shown as stored, so four zero bytes appear as 0.0.0.0.
                tbDNS1.Text = MainFrm.m_Tool.BytesToIP(
                              MainFrm.m_ComData.m_Config.local.sdns[0],
                              MainFrm.m_ComData.m_Config.local.sdns[1],
                              MainFrm.m_ComData.m_Config.local.sdns[2],
                              MainFrm.m_ComData.m_Config.local.sdns[3]
                          );
            }
            else
            {
                // User mode shows all five stored addresses unchanged, each built from its four
                // bytes by BytesToIP.
                tbIPAddr.Text = MainFrm.m_Tool.BytesToIP(
                                MainFrm.m_ComData.m_Config.local.ip[0],
                                MainFrm.m_ComData.m_Config.local.ip[1],
                                MainFrm.m_ComData.m_Config.local.ip[2],
                                MainFrm.m_ComData.m_Config.local.ip[3]
                            );
                tbD.Text = MainFrm.m_Tool.BytesToIP(
                                MainFrm.m_ComData.m_Config.local.gw[0],
                                MainFrm.m_ComData.m_Config.local.gw[1],
                                MainFrm.m_ComData.m_Config.local.gw[2],
                                MainFrm.m_ComData.m_Config.local.gw[3]
                            );
                tbMask.Text = MainFrm.m_Tool.BytesToIP(
                                    MainFrm.m_ComData.m_Config.local.mask[0],
                                    MainFrm.m_ComData.m_Config.local.mask[1],
                                    MainFrm.m_ComData.m_Config.local.mask[2],
                                    MainFrm.m_ComData.m_Config.local.mask[3]
                            );
                tbDNS.Text = MainFrm.m_Tool.BytesToIP(
                                MainFrm.m_ComData.m_Config.local.pdns[0],
                                MainFrm.m_ComData.m_Config.local.pdns[1],
                                MainFrm.m_ComData.m_Config.local.pdns[2],
                                MainFrm.m_ComData.m_Config.local.pdns[3]
                            );

                tbDNS1.Text = MainFrm.m_Tool.BytesToIP(
                                MainFrm.m_ComData.m_Config.local.sdns[0],
                                MainFrm.m_ComData.m_Config.local.sdns[1],
                                MainFrm.m_ComData.m_Config.local.sdns[2],
                                MainFrm.m_ComData.m_Config.local.sdns[3]
                            );
            }
            // listenport is shown as a plain number. WriteInit stores 0 when FigIntData rejects
            // the box with bounds 65535 and 0.
            tbTCPPort.Text = MainFrm.m_ComData.m_Config.listenport.ToString();

            string IpServer1 = string.Empty;//服务器IP1
            string IpServer2 = string.Empty;//服务器IP2

            // Only the first byte of each server buffer is tested. When it lies in 32..127, the
            // whole upip buffer is decoded with Encoding.Default; otherwise the box is left empty.
            // No NUL removal is done here, unlike for the packet contents below.
            if (MainFrm.m_ComData.m_Net.upip[0].Upip[0] <= 127 &&
                MainFrm.m_ComData.m_Net.upip[0].Upip[0] >= 32)
            {
                IpServer1 = System.Text.Encoding.Default.GetString(MainFrm.m_ComData.m_Net.upip[0].Upip);
            }
            else
            {
                IpServer1 = "";
            }

            if (MainFrm.m_ComData.m_Net.upip[1].Upip[0] <= 127 &&
                MainFrm.m_ComData.m_Net.upip[1].Upip[0] >= 32)
            {
                IpServer2 = System.Text.Encoding.Default.GetString(MainFrm.m_ComData.m_Net.upip[1].Upip);
            }
            else
            {
                IpServer2 = "";
            }
            tbCenIP1.Text = IpServer1;
            tbCenIP2.Text = IpServer2;
            // upport[0] belongs to server 1 and upport[1] to server 2.
            tbCenPort1.Text = MainFrm.m_ComData.m_Net.upport[0].ToString();
            tbCenPort2.Text = MainFrm.m_ComData.m_Net.upport[1].ToString();

            //包参数-1组
            string temp = string.Empty;

            // Packet type 0 is ASCII and 1 is Hex, matching the combo order, and any larger type
            // resets the pair to ASCII with empty text. This block has no try of its own, so a
            // failure here leaves ReadInit by exception.
            if (MainFrm.m_ComData.m_NetDataPacks.NetPackReg1.type > 1)
            {
                cboCenRegister1.SelectedIndex = 0;
                tbCenRegister1.Text = "";
            }
            else
            {
                // Setting the index first raises cboCenRegister1_TextChanged, which converts
                // whatever text the box holds at that moment. The assignments below then overwrite
                // it with the stored content.
                cboCenRegister1.SelectedIndex = MainFrm.m_ComData.m_NetDataPacks.NetPackReg1.type;
                temp = System.Text.Encoding.Default.GetString(MainFrm.m_ComData.m_NetDataPacks.NetPackReg1.content);
                // Content buffers are zero padded, so NUL characters are removed before display.
                // Hex packets are stored as raw bytes and shown as hex digits through
                // AsciiToHexstr; ASCII packets are shown as decoded.
                temp = temp.Replace("\0", "");
                if (MainFrm.m_ComData.m_NetDataPacks.NetPackReg1.type == 1)
                {
                    tbCenRegister1.Text = MainFrm.m_Tool.AsciiToHexstr(temp);
                }
                else
                {
                    tbCenRegister1.Text = temp;
                }
            }
          
            // From here on, any failure not caught by an inner try makes ReadInit return false.
            // The server 1 login-ACK block sits directly in this try, so a failure there skips
            // everything after it, including the slaves and MQTT.
            try
            {
                //包参数-1组
                if (MainFrm.m_ComData.m_NetDataPacks.NetPackRegResp1.type > 1)
                {
                    cboCanRegisterACK1.SelectedIndex = 0;
                    tbCanRegisterACK1.Text = "";
                }
                else
                {
                    cboCanRegisterACK1.SelectedIndex = MainFrm.m_ComData.m_NetDataPacks.NetPackRegResp1.type;
                    temp = System.Text.Encoding.Default.GetString(MainFrm.m_ComData.m_NetDataPacks.NetPackRegResp1.content);
                    temp = temp.Replace("\0", "");
                    if (MainFrm.m_ComData.m_NetDataPacks.NetPackRegResp1.type == 1)
                    {
                        tbCanRegisterACK1.Text = MainFrm.m_Tool.AsciiToHexstr(temp);
                    }
                    else
                    {
                        tbCanRegisterACK1.Text = temp;
                    }
                }

                // Each remaining packet has its own try, so a bad stored type or content resets
                // only that one pair to ASCII and empty text.
                try
                {
                    //包参数-1组
                    if (MainFrm.m_ComData.m_NetDataPacks.NetPackHeart1.type > 1)
                    {
                        cboCanHeartBeat1.SelectedIndex = 0;
                        tbCanHeartBeat1.Text = "";
                    }
                    else
                    {
                        cboCanHeartBeat1.SelectedIndex = MainFrm.m_ComData.m_NetDataPacks.NetPackHeart1.type;
                        temp = System.Text.Encoding.Default.GetString(MainFrm.m_ComData.m_NetDataPacks.NetPackHeart1.content);
                        temp = temp.Replace("\0", "");
                        if (MainFrm.m_ComData.m_NetDataPacks.NetPackHeart1.type == 1)
                        {
                            tbCanHeartBeat1.Text = MainFrm.m_Tool.AsciiToHexstr(temp);
                        }
                        else
                        {
                            tbCanHeartBeat1.Text = temp;
                        }
                    }
                }
                catch
                {
                    cboCanHeartBeat1.SelectedIndex = 0;
                    tbCanHeartBeat1.Text = "";
                }

                // Same rule for the server 1 heartbeat ACK packet.
                try
                {
                    //包参数-1组
                    if (MainFrm.m_ComData.m_NetDataPacks.NetPackHeartResp1.type > 1)
                    {
                        cboCanHeartBeatACK1.SelectedIndex = 0;
                        tbCanHeartBeatACK1.Text = "";
                    }
                    else
                    {
                        cboCanHeartBeatACK1.SelectedIndex = MainFrm.m_ComData.m_NetDataPacks.NetPackHeartResp1.type;
                        temp = System.Text.Encoding.Default.GetString(MainFrm.m_ComData.m_NetDataPacks.NetPackHeartResp1.content);
                        temp = temp.Replace("\0", "");
                        if (MainFrm.m_ComData.m_NetDataPacks.NetPackHeartResp1.type == 1)
                        {
                            tbCanHeartBeatACK1.Text = MainFrm.m_Tool.AsciiToHexstr(temp);
                        }
                        else
                        {
                            tbCanHeartBeatACK1.Text = temp;
                        }
                    }
                }
                catch
                {
                    cboCanHeartBeatACK1.SelectedIndex = 0;
                    tbCanHeartBeatACK1.Text = "";
                }

                // Same rule for the server 1 disconnect packet.
                try
                {
                    //包参数-1组
                    if (MainFrm.m_ComData.m_NetDataPacks.NetPackDisConn1.type > 1)
                    {
                        cboCanDisconnect1.SelectedIndex = 0;
                        tbCanDisconnect1.Text = "";
                    }
                    else
                    {
                        cboCanDisconnect1.SelectedIndex = MainFrm.m_ComData.m_NetDataPacks.NetPackDisConn1.type;
                        temp = System.Text.Encoding.Default.GetString(MainFrm.m_ComData.m_NetDataPacks.NetPackDisConn1.content);
                        temp = temp.Replace("\0", "");
                        if (MainFrm.m_ComData.m_NetDataPacks.NetPackDisConn1.type == 1)
                        {
                            tbCanDisconnect1.Text = MainFrm.m_Tool.AsciiToHexstr(temp);
                        }
                        else
                        {
                            tbCanDisconnect1.Text = temp;
                        }
                    }
                }
                catch
                {
                    cboCanDisconnect1.SelectedIndex = 0;
                    tbCanDisconnect1.Text = "";
                }

                // Server 2 packets follow the same rules, read from the NetPack fields that end in
                // 2.
                try
                {
                    //包参数-2组
                    if (MainFrm.m_ComData.m_NetDataPacks.NetPackReg2.type > 1)
                    {
                        cboCenRegister2.SelectedIndex = 0;
                        tbCenRegister2.Text = "";
                    }
                    else
                    {
                        cboCenRegister2.SelectedIndex = MainFrm.m_ComData.m_NetDataPacks.NetPackReg2.type;
                        temp = System.Text.Encoding.Default.GetString(MainFrm.m_ComData.m_NetDataPacks.NetPackReg2.content);
                        temp = temp.Replace("\0", "");
                        if (MainFrm.m_ComData.m_NetDataPacks.NetPackReg2.type == 1)
                        {
                            tbCenRegister2.Text = MainFrm.m_Tool.AsciiToHexstr(temp);
                        }
                        else
                        {
                            tbCenRegister2.Text = temp;
                        }
                    }
                }
                catch
                {
                    cboCenRegister2.SelectedIndex = 0;
                    tbCenRegister2.Text = "";
                }

                try
                {
                    //包参数-2组
                    if (MainFrm.m_ComData.m_NetDataPacks.NetPackRegResp2.type > 1)
                    {
                        cboCanRegisterACK2.SelectedIndex = 0;
                        tbCanRegisterACK2.Text = "";
                    }
                    else
                    {
                        cboCanRegisterACK2.SelectedIndex = MainFrm.m_ComData.m_NetDataPacks.NetPackRegResp2.type;
                        temp = System.Text.Encoding.Default.GetString(MainFrm.m_ComData.m_NetDataPacks.NetPackRegResp2.content);
                        temp = temp.Replace("\0", "");
                        if (MainFrm.m_ComData.m_NetDataPacks.NetPackRegResp2.type == 1)
                        {
                            tbCanRegisterACK2.Text = MainFrm.m_Tool.AsciiToHexstr(temp);
                        }
                        else
                        {
                            tbCanRegisterACK2.Text = temp;
                        }
                    }
                }
                catch
                {
                    cboCanRegisterACK2.SelectedIndex = 0;
                    tbCanRegisterACK2.Text = "";
                }

                try
                {
                    //包参数-2组
                    if (MainFrm.m_ComData.m_NetDataPacks.NetPackHeart2.type > 1)
                    {
                        cboCanHeartBeat2.SelectedIndex = 0;
                        tbCanHeartBeat2.Text = "";
                    }
                    else
                    {
                        cboCanHeartBeat2.SelectedIndex = MainFrm.m_ComData.m_NetDataPacks.NetPackHeart2.type;
                        temp = System.Text.Encoding.Default.GetString(MainFrm.m_ComData.m_NetDataPacks.NetPackHeart2.content);
                        temp = temp.Replace("\0", "");
                        if (MainFrm.m_ComData.m_NetDataPacks.NetPackHeart2.type == 1)
                        {
                            tbCanHeartBeat2.Text = MainFrm.m_Tool.AsciiToHexstr(temp);
                        }
                        else
                        {
                            tbCanHeartBeat2.Text = temp;
                        }
                    }
                }
                catch
                {
                    cboCanHeartBeat2.SelectedIndex = 0;
                    tbCanHeartBeat2.Text = "";
                }

                try
                {
                    //包参数-2组
                    if (MainFrm.m_ComData.m_NetDataPacks.NetPackHeartResp2.type > 1)
                    {
                        cboCanHeartBeatACK2.SelectedIndex = 0;
                        tbCanHeartBeatACK2.Text = "";
                    }
                    else
                    {
                        cboCanHeartBeatACK2.SelectedIndex = MainFrm.m_ComData.m_NetDataPacks.NetPackHeartResp2.type;
                        temp = System.Text.Encoding.Default.GetString(MainFrm.m_ComData.m_NetDataPacks.NetPackHeartResp2.content);
                        temp = temp.Replace("\0", "");
                        if (MainFrm.m_ComData.m_NetDataPacks.NetPackHeartResp2.type == 1)
                        {
                            tbCanHeartBeatACK2.Text = MainFrm.m_Tool.AsciiToHexstr(temp);
                        }
                        else
                        {
                            tbCanHeartBeatACK2.Text = temp;
                        }
                    }
                }
                catch
                {
                    cboCanHeartBeatACK2.SelectedIndex = 0;
                    tbCanHeartBeatACK2.Text = "";
                }

                try
                {
                    //包参数-2组
                    if (MainFrm.m_ComData.m_NetDataPacks.NetPackDisConn2.type > 1)
                    {
                        cboCanDisconnect2.SelectedIndex = 0;
                        tbCanDisconnect2.Text = "";
                    }
                    else
                    {
                        cboCanDisconnect2.SelectedIndex = MainFrm.m_ComData.m_NetDataPacks.NetPackDisConn2.type;
                        temp = System.Text.Encoding.Default.GetString(MainFrm.m_ComData.m_NetDataPacks.NetPackDisConn2.content);
                        temp = temp.Replace("\0", "");
                        if (MainFrm.m_ComData.m_NetDataPacks.NetPackDisConn2.type == 1)
                        {
                            tbCanDisconnect2.Text = MainFrm.m_Tool.AsciiToHexstr(temp);
                        }
                        else
                        {
                            tbCanDisconnect2.Text = temp;
                        }
                    }
                }
                catch
                {
                    cboCanDisconnect2.SelectedIndex = 0;
                    tbCanDisconnect2.Text = "";
                }
                
                
                //连接策略
                try
                {
                    // Reads the strategy again and copies it into m_nStrategy so that WriteInit
                    // and LangChange start from the stored value. Resend, heartbeat and reconnect
                    // times share this try, so one failing assignment shows all four as 0.
                    cboStrategy.SelectedIndex = MainFrm.m_ComData.m_Net.strategy;
                    m_nStrategy = cboStrategy.SelectedIndex;
                    tbReSendTime.Text = MainFrm.m_ComData.m_Net.resend.ToString();
                    tbHBTime.Text = MainFrm.m_ComData.m_Net.hb_time.ToString();
                    tbREConnectTime.Text = MainFrm.m_ComData.m_Net.re_time.ToString();
                }
                catch
                {
                    cboStrategy.SelectedIndex = 0;
                    m_nStrategy = 0;
                    tbReSendTime.Text = "0";
                    tbHBTime.Text = "0";
                    tbREConnectTime.Text = "0";
                }

                //对外IP段
                tbOtherIP1.Text = MainFrm.m_Tool.BytesToIP(MainFrm.m_ComData.m_Net.slaveip[0].Slaveip[0],
                                                            MainFrm.m_ComData.m_Net.slaveip[0].Slaveip[1],
                                                            MainFrm.m_ComData.m_Net.slaveip[0].Slaveip[2],
                                                            MainFrm.m_ComData.m_Net.slaveip[0].Slaveip[3]);

                // Like the first slave above, each slave address is shown from its four stored
                // bytes. Slave n on the form is index n-1 of slaveip and slaveport.
                tbOtherIP2.Text = MainFrm.m_Tool.BytesToIP(MainFrm.m_ComData.m_Net.slaveip[1].Slaveip[0],
                                                            MainFrm.m_ComData.m_Net.slaveip[1].Slaveip[1],
                                                            MainFrm.m_ComData.m_Net.slaveip[1].Slaveip[2],
                                                            MainFrm.m_ComData.m_Net.slaveip[1].Slaveip[3]);

                tbOtherIP3.Text = MainFrm.m_Tool.BytesToIP(MainFrm.m_ComData.m_Net.slaveip[2].Slaveip[0],
                                                            MainFrm.m_ComData.m_Net.slaveip[2].Slaveip[1],
                                                            MainFrm.m_ComData.m_Net.slaveip[2].Slaveip[2],
                                                            MainFrm.m_ComData.m_Net.slaveip[2].Slaveip[3]);

                tbOtherIP4.Text = MainFrm.m_Tool.BytesToIP(MainFrm.m_ComData.m_Net.slaveip[3].Slaveip[0],
                                                            MainFrm.m_ComData.m_Net.slaveip[3].Slaveip[1],
                                                            MainFrm.m_ComData.m_Net.slaveip[3].Slaveip[2],
                                                            MainFrm.m_ComData.m_Net.slaveip[3].Slaveip[3]);

                tbOtherIP5.Text = MainFrm.m_Tool.BytesToIP(MainFrm.m_ComData.m_Net.slaveip[4].Slaveip[0],
                                                            MainFrm.m_ComData.m_Net.slaveip[4].Slaveip[1],
                                                            MainFrm.m_ComData.m_Net.slaveip[4].Slaveip[2],
                                                            MainFrm.m_ComData.m_Net.slaveip[4].Slaveip[3]);

                // Ports are shown as stored numbers, including the 0 that WriteInit stores for a
                // rejected entry.
                tbOtherPort1.Text = MainFrm.m_ComData.m_Net.slaveport[0].ToString();
                tbOtherPort2.Text = MainFrm.m_ComData.m_Net.slaveport[1].ToString();
                tbOtherPort3.Text = MainFrm.m_ComData.m_Net.slaveport[2].ToString();
                tbOtherPort4.Text = MainFrm.m_ComData.m_Net.slaveport[3].ToString();
                tbOtherPort5.Text = MainFrm.m_ComData.m_Net.slaveport[4].ToString();
                // The report interval comes from m_Net.report and is shown even when the MQTT
                // group is disabled.
                textBox_report.Text= MainFrm.m_ComData.m_Net.report.ToString();

            
                // The MQTT strings are zero-padded buffers (WriteInit pads them to 64 bytes). They
                // are decoded with Encoding.Default and only trailing NULs are trimmed.
                textBox_MQTT_ID.Text= System.Text.Encoding.Default.GetString(MainFrm.m_ComData.m_Device.MqttId).TrimEnd('\0');
                textBox_MQTT_Username.Text = System.Text.Encoding.Default.GetString(MainFrm.m_ComData.m_Device.MqttUser).TrimEnd('\0');
                textBox_Workpass.Text = System.Text.Encoding.Default.GetString(MainFrm.m_ComData.m_Device.MqttPwd).TrimEnd('\0');
                textBox_PostTopic.Text= System.Text.Encoding.Default.GetString(MainFrm.m_ComData.m_Device.MqttPub).TrimEnd('\0');
                textBox_SubscribeTopics.Text = System.Text.Encoding.Default.GetString(MainFrm.m_ComData.m_Device.MqttSub).TrimEnd('\0');
            }
            catch
            {
                // Any exception inside the outer try lands here. Controls already set keep their
                // new values, and the rest keep whatever they held.
                return false;
            }

            // Reached when every section succeeded or was handled by an inner catch.
            return true;
        }

        /// <summary>
        /// 把界面参数写入到配置数据
        /// </summary>
        /// <returns></returns>
        public bool WriteInit()
        {
            // Copies control values into MainFrm.m_ComData in order, writing each field as soon as
            // it is parsed. A parse failure outside an inner try jumps to the outer catch, shows a
            // message and returns false; this covers the reconnect or heartbeat text, slave ports
            // and the report interval. Fields before that point are already changed, and later
            // ones are untouched. Inner tries around the listening port, resend count, strategy
            // and packets either show a message or stay silent, and the method goes on.
            try
            {
                //IP自动获取选择
                if (rbUserIP.Checked)
                {
                    // Stored as 0 for user-specified and 1 for automatic; ReadInit treats any
                    // nonzero value as automatic.
                    MainFrm.m_ComData.m_Config.dhcp = 0;//自动获取不选中
                }
                else
                {
                    MainFrm.m_ComData.m_Config.dhcp = 1;//自动获取选中
                }

                //连接模式
                MainFrm.m_ComData.m_Net.mode = Convert.ToByte( cboConnectModel.SelectedIndex);
                // Checked stores 1 and unchecked stores 0, which ReadInit maps back to the box.
                if (checkBox1.Checked)
                {//选中-主动连接
                    MainFrm.m_ComData.m_Net.mbup = 1;
                }
                else
                {//不选中-被动连接
                    MainFrm.m_ComData.m_Net.mbup = 0;
                }
                // First pass on the reconnect time: the value is stored when FigIntData passes
                // with bounds 11 and 0, and 0 is stored otherwise. The reconnect section further
                // down re-checks the same text with bounds 999 and 0 and overwrites re_time only
                // when that check passes. Convert.ToInt32 on empty or non-numeric text throws
                // here, outside any inner try.
                if (MainFrm.m_Tool.FigIntData(Convert.ToInt32(tbREConnectTime.Text), 11, 0))
                {
                    MainFrm.m_ComData.m_Net.re_time = Convert.ToUInt32(tbREConnectTime.Text);
                }
                else
                {
                    MainFrm.m_ComData.m_Net.re_time = 0;
                }
                // Same two-pass pattern for the heartbeat: bounds 9999 and 0 here, then 600 and 0
                // in the heartbeat section, which overwrites only when it passes.
                if (MainFrm.m_Tool.FigIntData(Convert.ToInt32(tbHBTime.Text), 9999, 0))
                {
                    MainFrm.m_ComData.m_Net.hb_time = Convert.ToUInt32(tbHBTime.Text);
                }
                else
                {
                    MainFrm.m_ComData.m_Net.hb_time = 0;
                }
                // Strategy is taken from m_nStrategy first. The section below writes
                // cboStrategy.SelectedIndex over it, and the two agree while the
                // SelectedIndexChanged handler keeps them in step.
                MainFrm.m_ComData.m_Net.strategy = Convert.ToByte(m_nStrategy);
                //连接参数1
                string Ip1 = tbCenIP1.Text;
                string Ip2 = tbCenIP2.Text;

                // Both server addresses or domain names become 40-byte buffers through
                // GetFixLengthByte16. They are copied byte by byte into the existing upip arrays,
                // so the returned arrays must hold at least 40 bytes.
                byte[] ips1 = MainFrm.m_Tool.GetFixLengthByte16(Ip1, 40);
                byte[] ips2 = MainFrm.m_Tool.GetFixLengthByte16(Ip2, 40);

                for (int i = 0; i < 40; i++)
                {
                    MainFrm.m_ComData.m_Net.upip[0].Upip[i] = ips1[i];
                    MainFrm.m_ComData.m_Net.upip[1].Upip[i] = ips2[i];
                }
                // Both ports are parsed in one try, so one bad entry zeroes both. For example,
                // 4000 in the first box and an empty second box store 0 and 0. Convert.ToUInt16
                // also throws for values above 65535.
                try
                {
                    MainFrm.m_ComData.m_Net.upport[0] = Convert.ToUInt16(tbCenPort1.Text);
                    MainFrm.m_ComData.m_Net.upport[1] = Convert.ToUInt16(tbCenPort2.Text);
                }
                catch
                {
                    MainFrm.m_ComData.m_Net.upport[0] = 0;
                    MainFrm.m_ComData.m_Net.upport[1] = 0;
                }
                // Convert.ToUInt16 on a bool gives 1 for checked and 0 for unchecked.
                MainFrm.m_ComData.m_Config.Retransmit = Convert.ToUInt16(nsRetransmit.Checked);

                #region 本机IP
                // In user mode all five local addresses are written, and any that fails IsRightIP
                // is stored as four zero bytes. ReadInit substitutes defaults for an all-zero mask
                // or primary DNS only in auto mode.
                if (rbUserIP.Checked)
                {
                    if (MainFrm.m_Tool.IsRightIP(tbIPAddr.Text))
                    {
                        // The string overload of BytesToIP returns a byte array that is assigned
                        // in place of the existing ip array. The failure branch instead zeroes the
                        // existing array element by element.
                        MainFrm.m_ComData.m_Config.local.ip = MainFrm.m_Tool.BytesToIP(tbIPAddr.Text);
                    }
                    else
                    {
                        MainFrm.m_ComData.m_Config.local.ip[0] = 0;
                        MainFrm.m_ComData.m_Config.local.ip[1] = 0;
                        MainFrm.m_ComData.m_Config.local.ip[2] = 0;
                        MainFrm.m_ComData.m_Config.local.ip[3] = 0;
                    }

                    if (MainFrm.m_Tool.IsRightIP(tbD.Text))
                    {
                        MainFrm.m_ComData.m_Config.local.gw = MainFrm.m_Tool.BytesToIP(tbD.Text);
                    }
                    else
                    {
                        MainFrm.m_ComData.m_Config.local.gw[0] = 0;
                        MainFrm.m_ComData.m_Config.local.gw[1] = 0;
                        MainFrm.m_ComData.m_Config.local.gw[2] = 0;
                        MainFrm.m_ComData.m_Config.local.gw[3] = 0;
                    }

                    if (MainFrm.m_Tool.IsRightIP(tbMask.Text))
                    {
                        MainFrm.m_ComData.m_Config.local.mask = MainFrm.m_Tool.BytesToIP(tbMask.Text);
                    }
                    else
                    {
                        MainFrm.m_ComData.m_Config.local.mask[0] = 0;
                        MainFrm.m_ComData.m_Config.local.mask[1] = 0;
                        MainFrm.m_ComData.m_Config.local.mask[2] = 0;
                        MainFrm.m_ComData.m_Config.local.mask[3] = 0;
                    }

                    if (MainFrm.m_Tool.IsRightIP(tbDNS.Text))
                    {
                        MainFrm.m_ComData.m_Config.local.pdns = MainFrm.m_Tool.BytesToIP(tbDNS.Text);
                    }
                    else
                    {
                        MainFrm.m_ComData.m_Config.local.pdns[0] = 0;
                        MainFrm.m_ComData.m_Config.local.pdns[1] = 0;
                        MainFrm.m_ComData.m_Config.local.pdns[2] = 0;
                        MainFrm.m_ComData.m_Config.local.pdns[3] = 0;
                    }

                    if (MainFrm.m_Tool.IsRightIP(tbDNS1.Text))
                    {
                        MainFrm.m_ComData.m_Config.local.sdns = MainFrm.m_Tool.BytesToIP(tbDNS1.Text);
                    }
                    else
                    {
                        MainFrm.m_ComData.m_Config.local.sdns[0] = 0;
                        MainFrm.m_ComData.m_Config.local.sdns[1] = 0;
                        MainFrm.m_ComData.m_Config.local.sdns[2] = 0;
                        MainFrm.m_ComData.m_Config.local.sdns[3] = 0;
                    }
                }
                else
                {

                    // In automatic mode only the DNS pair is written; ip, gw and mask keep
                    // whatever they held before.
                    if (MainFrm.m_Tool.IsRightIP(tbDNS.Text))
                    {
                        MainFrm.m_ComData.m_Config.local.pdns = MainFrm.m_Tool.BytesToIP(tbDNS.Text);
                    }
                    else
                    {
                        MainFrm.m_ComData.m_Config.local.pdns[0] = 0;
                        MainFrm.m_ComData.m_Config.local.pdns[1] = 0;
                        MainFrm.m_ComData.m_Config.local.pdns[2] = 0;
                        MainFrm.m_ComData.m_Config.local.pdns[3] = 0;
                    }

                    if (MainFrm.m_Tool.IsRightIP(tbDNS1.Text))
                    {
                        MainFrm.m_ComData.m_Config.local.sdns = MainFrm.m_Tool.BytesToIP(tbDNS1.Text);
                    }
                    else
                    {
                        MainFrm.m_ComData.m_Config.local.sdns[0] = 0;
                        MainFrm.m_ComData.m_Config.local.sdns[1] = 0;
                        MainFrm.m_ComData.m_Config.local.sdns[2] = 0;
                        MainFrm.m_ComData.m_Config.local.sdns[3] = 0;
                    }
                }
                #endregion

                #region 监听端口
                // Non-numeric text is reported in the current language and leaves listenport
                // unchanged. A number that fails the 65535 and 0 check is stored as 0.
                try
                {
                    if (MainFrm.m_Tool.FigIntData(Convert.ToInt32(tbTCPPort.Text), 65535, 0))
                    {
                        MainFrm.m_ComData.m_Config.listenport = Convert.ToUInt16(tbTCPPort.Text);
                    }
                    else
                    {
                        MainFrm.m_ComData.m_Config.listenport = 0;
                    }
                }
                catch
                {
                    if (MainFrm.m_LangeageSelect == Language.Chinese)
                    {
                        MessageBox.Show("监听端口设置错误！");
                    }
                    else
                    {
                        MessageBox.Show("Monitor port setting error！");
                    }
                }
                #endregion
                #region 心跳时间
                try
                {
                    // Second heartbeat check with bounds 600 and 0. It overwrites hb_time only on
                    // success and otherwise keeps the value from the first pass.
                    if (MainFrm.m_Tool.FigIntData(Convert.ToInt32(tbHBTime.Text), 600, 0))
                    {
                        MainFrm.m_ComData.m_Net.hb_time = Convert.ToUInt32(tbHBTime.Text);
                    }
                }
                catch
                {
                    if (MainFrm.m_LangeageSelect == Language.Chinese)
                    {
                        MessageBox.Show("心跳时间设置错误！");
                    }
                    else
                    {
                        MessageBox.Show("Heartbeat time setting error！");
                    }
                }
                #endregion
                #region 重发次数
                try
                {
                    // The resend count is written only here. A value passing FigIntData with
                    // bounds 10 and 0 replaces m_Net.resend, and otherwise the stored count is
                    // kept. Convert.ToByte throws above 255, and that case shows the message.
                    if (MainFrm.m_Tool.FigIntData(Convert.ToInt32(tbReSendTime.Text), 10, 0))
                    {
                        MainFrm.m_ComData.m_Net.resend = Convert.ToByte(tbReSendTime.Text);
                    }
                }
                catch
                {
                    if (MainFrm.m_LangeageSelect == Language.Chinese)
                    {
                        MessageBox.Show("重发次数设置错误！");
                    }
                    else
                    {
                        MessageBox.Show("Retransmission times setting error！");
                    }
                }
                #endregion
                #region 重连时间
                try
                {
                    // Second reconnect check with bounds 999 and 0. On success it overwrites the
                    // value stored by the first pass.
                    if (MainFrm.m_Tool.FigIntData(Convert.ToInt32(tbREConnectTime.Text), 999, 0))
                    {
                        MainFrm.m_ComData.m_Net.re_time = Convert.ToUInt32(tbREConnectTime.Text);
                    }
                }
                catch
                {
                    if (MainFrm.m_LangeageSelect == Language.Chinese)
                    {
                        MessageBox.Show("重连时间设置错误！");
                    }
                    else
                    {
                        MessageBox.Show("Reconnection time setting error！");
                    }
                }
                #endregion

                try
                {
                    // The combo's current index overrides the strategy taken from m_nStrategy. An
                    // index of -1 makes Convert.ToByte throw, and the empty catch keeps the
                    // earlier value.
                    MainFrm.m_ComData.m_Net.strategy = Convert.ToByte(cboStrategy.SelectedIndex);
                }
                catch
                {

                }

                #region 对外IP段
                // A slave address that fails IsRightIP is stored as 0.0.0.0. A valid one replaces
                // that slave's byte array with the parsed one.
                if (MainFrm.m_Tool.IsRightIP(tbOtherIP1.Text))
                {
                    MainFrm.m_ComData.m_Net.slaveip[0].Slaveip = MainFrm.m_Tool.BytesToIP(tbOtherIP1.Text);

                }
                else
                {
                    MainFrm.m_ComData.m_Net.slaveip[0].Slaveip[0] = 0;
                    MainFrm.m_ComData.m_Net.slaveip[0].Slaveip[1] = 0;
                    MainFrm.m_ComData.m_Net.slaveip[0].Slaveip[2] = 0;
                    MainFrm.m_ComData.m_Net.slaveip[0].Slaveip[3] = 0;
                }

                if (MainFrm.m_Tool.IsRightIP(tbOtherIP2.Text))
                {
                    MainFrm.m_ComData.m_Net.slaveip[1].Slaveip = MainFrm.m_Tool.BytesToIP(tbOtherIP2.Text);

                }
                else
                {
                    MainFrm.m_ComData.m_Net.slaveip[1].Slaveip[0] = 0;
                    MainFrm.m_ComData.m_Net.slaveip[1].Slaveip[1] = 0;
                    MainFrm.m_ComData.m_Net.slaveip[1].Slaveip[2] = 0;
                    MainFrm.m_ComData.m_Net.slaveip[1].Slaveip[3] = 0;
                }

                if (MainFrm.m_Tool.IsRightIP(tbOtherIP3.Text))
                {
                    MainFrm.m_ComData.m_Net.slaveip[2].Slaveip = MainFrm.m_Tool.BytesToIP(tbOtherIP3.Text);

                }
                else
                {
                    MainFrm.m_ComData.m_Net.slaveip[2].Slaveip[0] = 0;
                    MainFrm.m_ComData.m_Net.slaveip[2].Slaveip[1] = 0;
                    MainFrm.m_ComData.m_Net.slaveip[2].Slaveip[2] = 0;
                    MainFrm.m_ComData.m_Net.slaveip[2].Slaveip[3] = 0;
                }

                if (MainFrm.m_Tool.IsRightIP(tbOtherIP4.Text))
                {
                    MainFrm.m_ComData.m_Net.slaveip[3].Slaveip = MainFrm.m_Tool.BytesToIP(tbOtherIP4.Text);

                }
                else
                {
                    MainFrm.m_ComData.m_Net.slaveip[3].Slaveip[0] = 0;
                    MainFrm.m_ComData.m_Net.slaveip[3].Slaveip[1] = 0;
                    MainFrm.m_ComData.m_Net.slaveip[3].Slaveip[2] = 0;
                    MainFrm.m_ComData.m_Net.slaveip[3].Slaveip[3] = 0;
                }

                if (MainFrm.m_Tool.IsRightIP(tbOtherIP5.Text))
                {
                    MainFrm.m_ComData.m_Net.slaveip[4].Slaveip = MainFrm.m_Tool.BytesToIP(tbOtherIP5.Text);

                }
                else
                {
                    MainFrm.m_ComData.m_Net.slaveip[4].Slaveip[0] = 0;
                    MainFrm.m_ComData.m_Net.slaveip[4].Slaveip[1] = 0;
                    MainFrm.m_ComData.m_Net.slaveip[4].Slaveip[2] = 0;
                    MainFrm.m_ComData.m_Net.slaveip[4].Slaveip[3] = 0;
                }

                // Slave ports use the same 65535 and 0 bounds as the listening port, and a
                // rejected number stores 0. Non-numeric text throws outside any inner try and ends
                // the method through the outer catch.
                if (MainFrm.m_Tool.FigIntData(Convert.ToInt32(tbOtherPort1.Text), 65535, 0))
                {
                    MainFrm.m_ComData.m_Net.slaveport[0] = Convert.ToUInt16(tbOtherPort1.Text);
                }
                else
                {
                    MainFrm.m_ComData.m_Net.slaveport[0] = 0;
                }
                if (MainFrm.m_Tool.FigIntData(Convert.ToInt32(tbOtherPort2.Text), 65535, 0))
                {
                    MainFrm.m_ComData.m_Net.slaveport[1] = Convert.ToUInt16(tbOtherPort2.Text);
                }
                else
                {
                    MainFrm.m_ComData.m_Net.slaveport[1] = 0;
                }
                if (MainFrm.m_Tool.FigIntData(Convert.ToInt32(tbOtherPort3.Text), 65535, 0))
                {
                    MainFrm.m_ComData.m_Net.slaveport[2] = Convert.ToUInt16(tbOtherPort3.Text);
                }
                else
                {
                    MainFrm.m_ComData.m_Net.slaveport[2] = 0;
                }

                if (MainFrm.m_Tool.FigIntData(Convert.ToInt32(tbOtherPort4.Text), 65535, 0))
                {
                    MainFrm.m_ComData.m_Net.slaveport[3] = Convert.ToUInt16(tbOtherPort4.Text);
                }
                else
                {
                    MainFrm.m_ComData.m_Net.slaveport[3] = 0;
                }
                if (MainFrm.m_Tool.FigIntData(Convert.ToInt32(tbOtherPort5.Text), 65535, 0))
                {
                    MainFrm.m_ComData.m_Net.slaveport[4] = Convert.ToUInt16(tbOtherPort5.Text);
                }
                else
                {
                    MainFrm.m_ComData.m_Net.slaveport[4] = 0;
                }
                // The report interval is stored without a range check. Convert.ToUInt16 throws on
                // empty, non-numeric or over-65535 text, which reaches the outer catch before any
                // packet is written.
                MainFrm.m_ComData.m_Net.report= Convert.ToUInt16(textBox_report.Text);
                #endregion

                // Each packet is built in MainFrm.m_NetDataPackArr1 for server 1 or
                // m_NetDataPackArr2 for server 2. Slots 0 to 4 hold login, login ACK, heartbeat,
                // heartbeat ACK and disconnect. At the end, each slot is assigned to the matching
                // m_NetDataPacks field, including slots whose build failed.
                string temp = string.Empty;
                #region 包参数1
                try
                {
                    // Type is the combo index, 0 for ASCII or 1 for Hex. Spaces are stripped in
                    // both formats, so ASCII text A B is stored as AB with len 2. In Hex mode the
                    // string from GetFixLengStringForByte goes through GetFixLengthByte161 into a
                    // 60-byte buffer. len is half its length, so six digits give 3. In ASCII mode
                    // len is the character count.
                    MainFrm.m_NetDataPackArr1[0].type = Convert.ToByte(cboCenRegister1.SelectedIndex);
                    temp = tbCenRegister1.Text.Replace(" ", "");
                    if (cboCenRegister1.SelectedIndex == 1)
                    {
                        temp = MainFrm.m_Tool.GetFixLengStringForByte(temp);
                        MainFrm.m_NetDataPackArr1[0].content = MainFrm.m_Tool.GetFixLengthByte161(temp, 60);
                        MainFrm.m_NetDataPackArr1[0].len = Convert.ToByte(temp.Length / 2);
                    }
                    else
                    {
                        MainFrm.m_NetDataPackArr1[0].content = MainFrm.m_Tool.GetFixLengthByte(temp, 60);
                        MainFrm.m_NetDataPackArr1[0].len = Convert.ToByte(temp.Length);
                    }

                    // The MQTT fields are written inside this first packet's try, each padded to
                    // 64 bytes. A failure while building the server 1 login packet therefore skips
                    // them as well.
                    MainFrm.m_ComData.m_Device.MqttId= MainFrm.m_Tool.GetFixLengthByte(this.textBox_MQTT_ID.Text, 64);
                    MainFrm.m_ComData.m_Device.MqttUser= MainFrm.m_Tool.GetFixLengthByte(this.textBox_MQTT_Username.Text, 64);
                    MainFrm.m_ComData.m_Device.MqttPwd= MainFrm.m_Tool.GetFixLengthByte(this.textBox_Workpass.Text, 64);
                    MainFrm.m_ComData.m_Device.MqttPub= MainFrm.m_Tool.GetFixLengthByte(this.textBox_PostTopic.Text, 64);
                    MainFrm.m_ComData.m_Device.MqttSub= MainFrm.m_Tool.GetFixLengthByte(this.textBox_SubscribeTopics.Text, 64);
                }
                catch
                {

                }
                #endregion
                #region 包参数2
                try
                {
                    // The other nine packets repeat the same build. The empty catch means a
                    // failure can leave a slot partly updated, with a new type but earlier content
                    // and len.
                    MainFrm.m_NetDataPackArr1[1].type = Convert.ToByte(cboCanRegisterACK1.SelectedIndex);
                    temp = tbCanRegisterACK1.Text.Replace(" ", "");
                    if (cboCanRegisterACK1.SelectedIndex == 1)
                    {
                        temp = MainFrm.m_Tool.GetFixLengStringForByte(temp);
                        MainFrm.m_NetDataPackArr1[1].content = MainFrm.m_Tool.GetFixLengthByte161(temp, 60);
                        MainFrm.m_NetDataPackArr1[1].len = Convert.ToByte(temp.Length / 2);
                    }
                    else
                    {
                        MainFrm.m_NetDataPackArr1[1].content = MainFrm.m_Tool.GetFixLengthByte(temp, 60);
                        MainFrm.m_NetDataPackArr1[1].len = Convert.ToByte(temp.Length);
                    }
                }
                catch
                {

                }
                #endregion
                #region 包参数3
                try
                {
                    MainFrm.m_NetDataPackArr1[2].type = Convert.ToByte(cboCanHeartBeat1.SelectedIndex);
                    temp = tbCanHeartBeat1.Text.Replace(" ", "");
                    if (cboCanHeartBeat1.SelectedIndex == 1)
                    {
                        temp = MainFrm.m_Tool.GetFixLengStringForByte(temp);
                        MainFrm.m_NetDataPackArr1[2].content = MainFrm.m_Tool.GetFixLengthByte161(temp, 60);
                        MainFrm.m_NetDataPackArr1[2].len = Convert.ToByte(temp.Length / 2);
                    }
                    else
                    {
                        MainFrm.m_NetDataPackArr1[2].content = MainFrm.m_Tool.GetFixLengthByte(temp, 60);
                        MainFrm.m_NetDataPackArr1[2].len = Convert.ToByte(temp.Length);
                    }
                }
                catch
                {

                }
                #endregion
                #region 包参数4
                try
                {
                    MainFrm.m_NetDataPackArr1[3].type = Convert.ToByte(cboCanHeartBeatACK1.SelectedIndex);
                    temp = tbCanHeartBeatACK1.Text.Replace(" ", "");
                    if (cboCanHeartBeatACK1.SelectedIndex == 1)
                    {
                        temp = MainFrm.m_Tool.GetFixLengStringForByte(temp);
                        MainFrm.m_NetDataPackArr1[3].content = MainFrm.m_Tool.GetFixLengthByte161(temp, 60);
                        MainFrm.m_NetDataPackArr1[3].len = Convert.ToByte(temp.Length / 2);
                    }
                    else
                    {
                        MainFrm.m_NetDataPackArr1[3].content = MainFrm.m_Tool.GetFixLengthByte(temp, 60);
                        MainFrm.m_NetDataPackArr1[3].len = Convert.ToByte(temp.Length);
                    }
                }
                catch
                {

                }
                #endregion
                #region 包参数5
                try
                {
                    MainFrm.m_NetDataPackArr1[4].type = Convert.ToByte(cboCanDisconnect1.SelectedIndex);
                    temp = tbCanDisconnect1.Text.Replace(" ", "");
                    if (cboCanDisconnect1.SelectedIndex == 1)
                    {
                        temp = MainFrm.m_Tool.GetFixLengStringForByte(temp);
                        MainFrm.m_NetDataPackArr1[4].content = MainFrm.m_Tool.GetFixLengthByte161(temp, 60);
                        MainFrm.m_NetDataPackArr1[4].len = Convert.ToByte(temp.Length / 2);
                    }
                    else
                    {
                        MainFrm.m_NetDataPackArr1[4].content = MainFrm.m_Tool.GetFixLengthByte(temp, 60);
                        MainFrm.m_NetDataPackArr1[4].len = Convert.ToByte(temp.Length);
                    }
                }
                catch
                {

                }
                #endregion
                #region 包参数6
                try
                {
                    // Server 2 slots fill m_NetDataPackArr2 in the same order as server 1.
                    MainFrm.m_NetDataPackArr2[0].type = Convert.ToByte(cboCenRegister2.SelectedIndex);
                    temp = tbCenRegister2.Text.Replace(" ", "");
                    if (cboCenRegister2.SelectedIndex == 1)
                    {
                        temp = MainFrm.m_Tool.GetFixLengStringForByte(temp);
                        MainFrm.m_NetDataPackArr2[0].content = MainFrm.m_Tool.GetFixLengthByte161(temp, 60);
                        MainFrm.m_NetDataPackArr2[0].len = Convert.ToByte(temp.Length / 2);
                    }
                    else
                    {
                        MainFrm.m_NetDataPackArr2[0].content = MainFrm.m_Tool.GetFixLengthByte(temp, 60);
                        MainFrm.m_NetDataPackArr2[0].len = Convert.ToByte(temp.Length);
                    }
                }
                catch
                {

                }
                #endregion
                #region 包参数2
                try
                {
                    MainFrm.m_NetDataPackArr2[1].type = Convert.ToByte(cboCanRegisterACK2.SelectedIndex);
                    temp = tbCanRegisterACK2.Text.Replace(" ", "");
                    if (cboCanRegisterACK2.SelectedIndex == 1)
                    {
                        temp = MainFrm.m_Tool.GetFixLengStringForByte(temp);
                        MainFrm.m_NetDataPackArr2[1].content = MainFrm.m_Tool.GetFixLengthByte161(temp, 60);
                        MainFrm.m_NetDataPackArr2[1].len = Convert.ToByte(temp.Length / 2);
                    }
                    else
                    {
                        MainFrm.m_NetDataPackArr2[1].content = MainFrm.m_Tool.GetFixLengthByte(temp, 60);
                        MainFrm.m_NetDataPackArr2[1].len = Convert.ToByte(temp.Length);
                    }
                }
                catch
                {

                }
                #endregion
                #region 包参数3
                try
                {
                    MainFrm.m_NetDataPackArr2[2].type = Convert.ToByte(cboCanHeartBeat2.SelectedIndex);
                    temp = tbCanHeartBeat2.Text.Replace(" ", "");
                    if (cboCanHeartBeat2.SelectedIndex == 1)
                    {
                        temp = MainFrm.m_Tool.GetFixLengStringForByte(temp);
                        MainFrm.m_NetDataPackArr2[2].content = MainFrm.m_Tool.GetFixLengthByte161(temp, 60);
                        MainFrm.m_NetDataPackArr2[2].len = Convert.ToByte(temp.Length / 2);
                    }
                    else
                    {
                        MainFrm.m_NetDataPackArr2[2].content = MainFrm.m_Tool.GetFixLengthByte(temp, 60);
                        MainFrm.m_NetDataPackArr2[2].len = Convert.ToByte(temp.Length);
                    }
                }
                catch
                {

                }
                #endregion
                #region 包参数4
                try
                {
                    MainFrm.m_NetDataPackArr2[3].type = Convert.ToByte(cboCanHeartBeatACK2.SelectedIndex);
                    temp = tbCanHeartBeatACK2.Text.Replace(" ", "");
                    if (cboCanHeartBeatACK2.SelectedIndex == 1)
                    {
                        temp = MainFrm.m_Tool.GetFixLengStringForByte(temp);
                        MainFrm.m_NetDataPackArr2[3].content = MainFrm.m_Tool.GetFixLengthByte161(temp, 60);
                        MainFrm.m_NetDataPackArr2[3].len = Convert.ToByte(temp.Length / 2);
                    }
                    else
                    {
                        MainFrm.m_NetDataPackArr2[3].content = MainFrm.m_Tool.GetFixLengthByte(temp, 60);
                        MainFrm.m_NetDataPackArr2[3].len = Convert.ToByte(temp.Length);
                    }
                }
                catch
                {

                }
                #endregion
                #region 包参数5
                try
                {
                    MainFrm.m_NetDataPackArr2[4].type = Convert.ToByte(cboCanDisconnect2.SelectedIndex);
                    temp = tbCanDisconnect2.Text.Replace(" ", "");
                    if (cboCanDisconnect2.SelectedIndex == 1)
                    {
                        temp = MainFrm.m_Tool.GetFixLengStringForByte(temp);
                        MainFrm.m_NetDataPackArr2[4].content = MainFrm.m_Tool.GetFixLengthByte161(temp, 60);
                        MainFrm.m_NetDataPackArr2[4].len = Convert.ToByte(temp.Length / 2);
                    }
                    else
                    {
                        MainFrm.m_NetDataPackArr2[4].content = MainFrm.m_Tool.GetFixLengthByte(temp, 60);
                        MainFrm.m_NetDataPackArr2[4].len = Convert.ToByte(temp.Length);
                    }
                }
                catch
                {

                }
                #endregion

                //服务器1、2的数据包按M_NetDataPacks的顺序存入配置数据
                MainFrm.m_ComData.m_NetDataPacks.NetPackReg1 = MainFrm.m_NetDataPackArr1[0];
                MainFrm.m_ComData.m_NetDataPacks.NetPackRegResp1 = MainFrm.m_NetDataPackArr1[1];
                MainFrm.m_ComData.m_NetDataPacks.NetPackHeart1 = MainFrm.m_NetDataPackArr1[2];
                MainFrm.m_ComData.m_NetDataPacks.NetPackHeartResp1 = MainFrm.m_NetDataPackArr1[3];
                MainFrm.m_ComData.m_NetDataPacks.NetPackDisConn1 = MainFrm.m_NetDataPackArr1[4];
                // Server 2 slots go to the fields ending in 2, in the same login, login ACK,
                // heartbeat, heartbeat ACK, disconnect order.
                MainFrm.m_ComData.m_NetDataPacks.NetPackReg2 = MainFrm.m_NetDataPackArr2[0];
                MainFrm.m_ComData.m_NetDataPacks.NetPackRegResp2 = MainFrm.m_NetDataPackArr2[1];
                MainFrm.m_ComData.m_NetDataPacks.NetPackHeart2 = MainFrm.m_NetDataPackArr2[2];
                MainFrm.m_ComData.m_NetDataPacks.NetPackHeartResp2 = MainFrm.m_NetDataPackArr2[3];
                MainFrm.m_ComData.m_NetDataPacks.NetPackDisConn2 = MainFrm.m_NetDataPackArr2[4];
            }
            catch
            {
                // Only a generic message is shown, and the field that failed is not reported.
                MessageBox.Show("NetSetFrm Error！");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Both radio buttons share this handler, so it runs twice per switch, once for each button
        /// whose state changes. It reads only rbUserIP.Checked, so the final state follows the
        /// selected button. Address, gateway and mask are editable only in user mode; DNS and the
        /// listening port stay enabled in both.
        /// </summary>
        private void rbAutoIP_CheckedChanged(object sender, EventArgs e)
        {
            if (rbUserIP.Checked)
            {
                tbIPAddr.Enabled = true;
                tbD.Enabled = true;
                tbMask.Enabled = true;
                tbDNS.Enabled = true;
                tbDNS1.Enabled = true;
                tbTCPPort.Enabled = true;
            }
            else
            {
                tbIPAddr.Enabled = false;
                tbD.Enabled = false;
                tbMask.Enabled = false;
                tbDNS.Enabled = true;
                tbDNS1.Enabled = true;
            }
            tbTCPPort.Enabled = true;
        }

        /// <summary>
        /// Converts the box's text in place when its format combo changes. Switching to Hex passes
        /// the text through AsciiToHexstr, and switching back to ASCII passes it through
        /// HexstrToAscii with UTF-8. Empty text is left alone. If conversion throws, a message is
        /// shown and the text keeps its old form while the combo shows the new format.
        /// </summary>
        private void cboCenRegister1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (tbCenRegister1.Text.Length > 0)
                {
                    int iIHex = cboCenRegister1.SelectedIndex;
                    if (iIHex == 1)
                    {
                        tbCenRegister1.Text = MainFrm.m_Tool.AsciiToHexstr(tbCenRegister1.Text);

                    }
                    else
                    {
                        // Decoding here uses UTF-8, while ReadInit decodes stored bytes with
                        // Encoding.Default.
                        tbCenRegister1.Text = MainFrm.m_Tool.HexstrToAscii(tbCenRegister1.Text, Encoding.UTF8);
                    }
                }
            }
            catch
            {
                if (MainFrm.m_LangeageSelect == Language.Chinese)
                {
                    MessageBox.Show("转化失败！");
                }
                else
                {
                    MessageBox.Show(" Convert defeat！");
                }
            }
        }
        /// <summary>
        /// Same in-place conversion for the server 1 login-ACK pair.
        /// </summary>
        private void cboCanRegisterACK1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (tbCanRegisterACK1.Text.Length > 0)
                {
                    int iIHex = cboCanRegisterACK1.SelectedIndex;
                    if (iIHex == 1)
                    {
                        tbCanRegisterACK1.Text = MainFrm.m_Tool.AsciiToHexstr(tbCanRegisterACK1.Text);

                    }
                    else
                    {
                        tbCanRegisterACK1.Text = MainFrm.m_Tool.HexstrToAscii(tbCanRegisterACK1.Text, Encoding.UTF8);
                    }
                }
            }
            catch
            {
                if (MainFrm.m_LangeageSelect == Language.Chinese)
                {
                    MessageBox.Show("转化失败！");
                }
                else
                {
                    MessageBox.Show(" Convert defeat！");
                }            
            }
        }
        /// <summary>
        /// Same conversion for the server 1 heartbeat pair.
        /// </summary>
        private void cboCanHeartBeat1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (tbCanHeartBeat1.Text.Length > 0)
                {
                    int iIHex = cboCanHeartBeat1.SelectedIndex;
                    if (iIHex == 1)
                    {
                        tbCanHeartBeat1.Text = MainFrm.m_Tool.AsciiToHexstr(tbCanHeartBeat1.Text);

                    }
                    else
                    {
                        tbCanHeartBeat1.Text = MainFrm.m_Tool.HexstrToAscii(tbCanHeartBeat1.Text, Encoding.UTF8);
                    }
                }
            }
            catch
            {
                if (MainFrm.m_LangeageSelect == Language.Chinese)
                {
                    MessageBox.Show("转化失败！");
                }
                else
                {
                    MessageBox.Show(" Convert defeat！");
                }
            }
        }
        /// <summary>
        /// Same conversion for the server 1 heartbeat-ACK pair.
        /// </summary>
        private void cboCanHeartBeatACK1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (tbCanHeartBeatACK1.Text.Length > 0)
                {
                    int iIHex = cboCanHeartBeatACK1.SelectedIndex;
                    if (iIHex == 1)
                    {
                        tbCanHeartBeatACK1.Text = MainFrm.m_Tool.AsciiToHexstr(tbCanHeartBeatACK1.Text);

                    }
                    else
                    {
                        tbCanHeartBeatACK1.Text = MainFrm.m_Tool.HexstrToAscii(tbCanHeartBeatACK1.Text, Encoding.UTF8);
                    }
                }
            }
            catch
            {
                if (MainFrm.m_LangeageSelect == Language.Chinese)
                {
                    MessageBox.Show("转化失败！");
                }
                else
                {
                    MessageBox.Show(" Convert defeat！");
                }            
            }
        }
        /// <summary>
        /// Same conversion for the server 1 disconnect pair.
        /// </summary>
        private void cboCanDisconnect1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (tbCanDisconnect1.Text.Length > 0)
                {
                    int iIHex = cboCanDisconnect1.SelectedIndex;
                    if (iIHex == 1)
                    {
                        tbCanDisconnect1.Text = MainFrm.m_Tool.AsciiToHexstr(tbCanDisconnect1.Text);

                    }
                    else
                    {
                        tbCanDisconnect1.Text = MainFrm.m_Tool.HexstrToAscii(tbCanDisconnect1.Text, Encoding.UTF8);
                    }
                }
            }
            catch
            {
                if (MainFrm.m_LangeageSelect == Language.Chinese)
                {
                    MessageBox.Show("转化失败！");
                }
                else
                {
                    MessageBox.Show(" Convert defeat！");
                }            
            }
        }

        /// <summary>
        /// The five server 2 handlers repeat the same conversion for their own pairs.
        /// </summary>
        private void cboCenRegister2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (tbCenRegister2.Text.Length > 0)
                {
                    int iIHex = cboCenRegister2.SelectedIndex;
                    if (iIHex == 1)
                    {
                        tbCenRegister2.Text = MainFrm.m_Tool.AsciiToHexstr(tbCenRegister2.Text);

                    }
                    else
                    {
                        tbCenRegister2.Text = MainFrm.m_Tool.HexstrToAscii(tbCenRegister2.Text, Encoding.UTF8);
                    }
                }
            }
            catch
            {
                if (MainFrm.m_LangeageSelect == Language.Chinese)
                {
                    MessageBox.Show("转化失败！");
                }
                else
                {
                    MessageBox.Show(" Convert defeat！");
                }
            }
        }
        private void cboCanRegisterACK2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (tbCanRegisterACK2.Text.Length > 0)
                {
                    int iIHex = cboCanRegisterACK2.SelectedIndex;
                    if (iIHex == 1)
                    {
                        tbCanRegisterACK2.Text = MainFrm.m_Tool.AsciiToHexstr(tbCanRegisterACK2.Text);

                    }
                    else
                    {
                        tbCanRegisterACK2.Text = MainFrm.m_Tool.HexstrToAscii(tbCanRegisterACK2.Text, Encoding.UTF8);
                    }
                }
            }
            catch
            {
                if (MainFrm.m_LangeageSelect == Language.Chinese)
                {
                    MessageBox.Show("转化失败！");
                }
                else
                {
                    MessageBox.Show(" Convert defeat！");
                }            
            }
        }
        private void cboCanHeartBeat2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (tbCanHeartBeat2.Text.Length > 0)
                {
                    int iIHex = cboCanHeartBeat2.SelectedIndex;
                    if (iIHex == 1)
                    {
                        tbCanHeartBeat2.Text = MainFrm.m_Tool.AsciiToHexstr(tbCanHeartBeat2.Text);

                    }
                    else
                    {
                        tbCanHeartBeat2.Text = MainFrm.m_Tool.HexstrToAscii(tbCanHeartBeat2.Text, Encoding.UTF8);
                    }
                }
            }
            catch
            {
                if (MainFrm.m_LangeageSelect == Language.Chinese)
                {
                    MessageBox.Show("转化失败！");
                }
                else
                {
                    MessageBox.Show(" Convert defeat！");
                }            
            }
        }
        private void cboCanHeartBeatACK2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (tbCanHeartBeatACK2.Text.Length > 0)
                {
                    int iIHex = cboCanHeartBeatACK2.SelectedIndex;
                    if (iIHex == 1)
                    {
                        tbCanHeartBeatACK2.Text = MainFrm.m_Tool.AsciiToHexstr(tbCanHeartBeatACK2.Text);

                    }
                    else
                    {
                        tbCanHeartBeatACK2.Text = MainFrm.m_Tool.HexstrToAscii(tbCanHeartBeatACK2.Text, Encoding.UTF8);
                    }
                }
            }
            catch
            {
                if (MainFrm.m_LangeageSelect == Language.Chinese)
                {
                    MessageBox.Show("转化失败！");
                }
                else
                {
                    MessageBox.Show(" Convert defeat！");
                }            
            }
        }
        private void cboCanDisconnect2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (tbCanDisconnect2.Text.Length > 0)
                {
                    int iIHex = cboCanDisconnect2.SelectedIndex;
                    if (iIHex == 1)
                    {
                        tbCanDisconnect2.Text = MainFrm.m_Tool.AsciiToHexstr(tbCanDisconnect2.Text);

                    }
                    else
                    {
                        tbCanDisconnect2.Text = MainFrm.m_Tool.HexstrToAscii(tbCanDisconnect2.Text, Encoding.UTF8);
                    }
                }
            }
            catch
            {
                if (MainFrm.m_LangeageSelect == Language.Chinese)
                {
                    MessageBox.Show("转化失败！");
                }
                else
                {
                    MessageBox.Show(" Convert defeat！");
                }            
            }
        }

        /// <summary>
        /// Keeps m_nStrategy equal to the selection, which WriteInit and LangChange read.
        /// </summary>
        private void cboStrategy_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_nStrategy = cboStrategy.SelectedIndex;
        }

        /// <summary>
        /// Key filter shared by the ten packet boxes. With the paired combo on ASCII (index 0),
        /// every key is accepted. On Hex (index 1), only hex digits and the listed control codes
        /// pass, and a space is inserted before each new pair. With 0A in the box, typing 1 first
        /// pastes a space and then adds 1, giving 0A 1; typing B next gives 0A 1B.
        /// </summary>
        private void FrmStyleChange(ComboBox combo, TextBox textBox, KeyPressEventArgs e)
        {
            if (combo.SelectedIndex == 1)
            {
                //Hex
                if (e.KeyChar != ' ')
                {
                    if ((e.KeyChar >= 'a' && e.KeyChar <= 'f') || (e.KeyChar >= 'A' && e.KeyChar <= 'F') || (e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == ' ' || e.KeyChar == 16 || e.KeyChar == 8 || e.KeyChar == 3 || e.KeyChar == 22 || e.KeyChar == 24)
                    {
                        e.Handled = false;
                        // Code 8 is the ASCII backspace. It returns before the spacing step so
                        // that deleting never inserts a space. Every other accepted code,
                        // including the other control codes, goes through the spacing step.
                        if (e.KeyChar == 8)
                        {
                            return;
                        }
                        // Counts digits with spaces removed; an even, nonzero count means the key
                        // starts a new byte. Paste replaces the current selection with the space
                        // at the caret, before the typed character is added.
                        if ((textBox.Text.Replace(" ", "").Length % 2) == 0 && textBox.TextLength > 0)
                        {
                            textBox.Paste(" ");
                        }

                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    // A typed space is refused while a byte is half entered (odd digit count) and
                    // allowed otherwise, so spaces can only sit between complete pairs.
                    if (e.KeyChar == ' ')
                    {
                        if ((textBox.Text.Replace(" ", "").Length % 2) == 1)
                        {
                            e.Handled = true;
                        }
                        else
                        {
                            e.Handled = false;
                        }
                    }
                }
            }
        }
        private void tbCenRegister1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each KeyPress handler passes its box and its own format combo to FrmStyleChange.
            FrmStyleChange(cboCenRegister1, tbCenRegister1, e);
        }
        private void tbCanRegisterACK1_KeyPress(object sender, KeyPressEventArgs e)
        {
            FrmStyleChange(cboCanRegisterACK1, tbCanRegisterACK1, e);
        }
        private void tbCanHeartBeat1_KeyPress(object sender, KeyPressEventArgs e)
        {
            FrmStyleChange(cboCanHeartBeat1, tbCanHeartBeat1, e);
        }
        private void tbCanHeartBeatACK1_KeyPress(object sender, KeyPressEventArgs e)
        {
            FrmStyleChange(cboCanHeartBeatACK1, tbCanHeartBeatACK1, e);
        }
        private void tbCanDisconnect1_KeyPress(object sender, KeyPressEventArgs e)
        {
            FrmStyleChange(cboCanDisconnect1, tbCanDisconnect1, e);
        }

        private void tbCenRegister2_KeyPress(object sender, KeyPressEventArgs e)
        {
            FrmStyleChange(cboCenRegister2, tbCenRegister2, e);
        }
        private void tbCanRegisterACK2_KeyPress(object sender, KeyPressEventArgs e)
        {
            FrmStyleChange(cboCanRegisterACK2, tbCanRegisterACK2, e);
        }
        private void tbCanHeartBeat2_KeyPress(object sender, KeyPressEventArgs e)
        {
            FrmStyleChange(cboCanHeartBeat2, tbCanHeartBeat2, e);
        }
        private void tbCanHeartBeatACK2_KeyPress(object sender, KeyPressEventArgs e)
        {
            FrmStyleChange(cboCanHeartBeatACK2, tbCanHeartBeatACK2, e);
        }
        private void tbCanDisconnect2_KeyPress(object sender, KeyPressEventArgs e)
        {
            FrmStyleChange(cboCanDisconnect2, tbCanDisconnect2, e);
        }

        /// <summary>
        /// Has no body. InitializeComponent subscribes it to tbHBTime.TextChanged, so removing it
        /// means removing that subscription too. The heartbeat range is checked only in WriteInit.
        /// </summary>
        private void tbHBTime_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Has no body; it is subscribed to tbReSendTime.TextChanged in InitializeComponent. The
        /// resend count is checked only in WriteInit.
        /// </summary>
        private void tbReSendTime_TextChanged(object sender, EventArgs e)
        {

        }

        private void cboConnectModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 2, the third item, enables the MQTT group and disables all ten packet pairs,
            // their labels and byte-limit hints, and the strategy combo; any other index reverses
            // this. Server addresses, ports and timing boxes stay enabled in every mode. WriteInit
            // still writes all packets, so values in disabled boxes are stored as they are.
            if (cboConnectModel.SelectedIndex == 2)
            {
                this.groupBox_MQTT.Enabled = true;
                this.cboCenRegister1.Enabled = false;
                tbCenRegister1.Enabled = false;
                cboCanRegisterACK1.Enabled = false;
                tbCanRegisterACK1.Enabled = false;
                cboCanHeartBeat1.Enabled = false;
                tbCanHeartBeat1.Enabled = false;
                cboCanHeartBeatACK1.Enabled = false;
                tbCanHeartBeatACK1.Enabled = false;
                cboCanDisconnect1.Enabled = false;
                tbCanDisconnect1.Enabled = false;

                cboCenRegister2.Enabled = false;
                tbCenRegister2.Enabled = false;
                cboCanRegisterACK2.Enabled = false;
                tbCanRegisterACK2.Enabled = false;
                cboCanHeartBeat2.Enabled = false;
                tbCanHeartBeat2.Enabled = false;
                cboCanHeartBeatACK2.Enabled = false;
                tbCanHeartBeatACK2.Enabled = false;
                cboCanDisconnect2.Enabled = false;
                tbCanDisconnect2.Enabled = false;
                cboStrategy.Enabled = false;
                label20.Enabled = false;
                label21.Enabled = false;
                label22.Enabled = false;
                label23.Enabled = false;
                label24.Enabled = false;
                label25.Enabled = false;
                label26.Enabled = false;
                label27.Enabled = false;
                label28.Enabled = false;
                label29.Enabled = false;
                label7.Enabled = false;
                label8.Enabled = false;
                label9.Enabled = false;
                label10.Enabled = false;
                label19.Enabled = false;
                label30.Enabled = false;
                label31.Enabled = false;
                label40.Enabled = false;
                label42.Enabled = false;
                label44.Enabled = false;
            }
            else
            {
                this.groupBox_MQTT.Enabled = false;
                cboCenRegister1.Enabled = true;
                tbCenRegister1.Enabled = true;
                cboCanRegisterACK1.Enabled = true;
                tbCanRegisterACK1.Enabled = true;
                cboCanHeartBeat1.Enabled = true;
                tbCanHeartBeat1.Enabled = true;
                cboCanHeartBeatACK1.Enabled = true;
                tbCanHeartBeatACK1.Enabled = true;
                cboCanDisconnect1.Enabled = true;
                tbCanDisconnect1.Enabled = true;

                cboCenRegister2.Enabled = true;
                tbCenRegister2.Enabled = true;
                cboCanRegisterACK2.Enabled = true;
                tbCanRegisterACK2.Enabled = true;
                cboCanHeartBeat2.Enabled = true;
                tbCanHeartBeat2.Enabled = true;
                cboCanHeartBeatACK2.Enabled = true;
                tbCanHeartBeatACK2.Enabled = true;
                cboCanDisconnect2.Enabled = true;
                tbCanDisconnect2.Enabled = true;
                cboStrategy.Enabled = true;
                label20.Enabled = true;
                label21.Enabled = true;
                label22.Enabled = true;
                label23.Enabled = true;
                label24.Enabled = true;
                label25.Enabled = true;
                label26.Enabled = true;
                label27.Enabled = true;
                label28.Enabled = true;
                label29.Enabled = true;
                label7.Enabled = true;
                label8.Enabled = true;
                label9.Enabled = true;
                label10.Enabled = true;
                label19.Enabled = true;
                label30.Enabled = true;
                label31.Enabled = true;
                label40.Enabled = true;
                label42.Enabled = true;
                label44.Enabled = true;
            }
        }

        /// <summary>
        /// Has no body; it is subscribed to tbREConnectTime.TextChanged in InitializeComponent. The
        /// range checks happen in WriteInit.
        /// </summary>
        private void tbREConnectTime_TextChanged(object sender, EventArgs e)
        {

        }

        private void label43_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Has no body; both server address boxes have TextChanged handlers subscribed in
        /// InitializeComponent, and their text is read only by WriteInit.
        /// </summary>
        private void tbCenIP2_TextChanged(object sender, EventArgs e)
        {

        }

        private void tbCenIP1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Has no body; it is subscribed to groupBox1.Enter in InitializeComponent, so removing it
        /// needs that line removed as well.
        /// </summary>
        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }


        private void label36_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Mirrors m_Config.Retransmit: ReadInit checks it when the value is 1, and WriteInit
        /// writes it back as 1 or 0.
        /// </summary>
        private CheckBox nsRetransmit;

        private void label47_Click(object sender, EventArgs e)
        {

        }
        private Label label51;

        private void label50_Click(object sender, EventArgs e)
        {

        }
        private Label label50;

        /// <summary>
        /// Has no body; it is subscribed to textBox_SubscribeTopics.TextChanged in
        /// InitializeComponent. The topic is written only by WriteInit, padded to 64 bytes.
        /// </summary>
        private void textBox_SubscribeTopics_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Has no body; it is subscribed to gbActionConnect.Enter in InitializeComponent, so
        /// removing it needs that subscription removed too.
        /// </summary>
        private void gbActionConnect_Enter(object sender, EventArgs e)
        {

        }
    }
}
