/*
 * Manages UDP sockets shared by the whole process and builds Modbus-style byte frames (address,
 * function code, fields, two CRC bytes) to send over them. Constructing with NetStyleWork.UDP
 * binds one UdpClient per local IPv4 address, up to ten, into a static array. SetUdpBaseClient
 * then picks one of them as the static base client that Connect, Send, GetAllData, SendProperData
 * and ReceiveFrom use, while Send_mul and ReceiveFromALL work on the array slots directly. The
 * sockets, the address texts, packet length, interval and server bytes are static and shared by
 * every instance; the port, version, style and received-text fields belong to each instance. The
 * Set...Data builders fill a fixed header, write split 16-bit numbers high byte first and, except
 * SetUDPData, end with CRC bytes from MyMath.GetCRC, while GetUDPData cuts a reply frame back out
 * of a hex string.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.Windows.Forms;
using System.Diagnostics;
using System.Management;

namespace RalroNix.ModBus
{
    /// <summary>
    /// 网络连接类，用于TCP/UDP网络通信
    /// 用于UDP网络时广播通信也可使用此类，添加一个或多个其他类的对象即可
    /// </summary>
    public class MyNetBase
    {
        #region 变量定义

        /// <summary>
        /// 套接字超时时间
        /// </summary>
        private const int SOCKETTIMEOUT = 1500;

        /// <summary>
        /// 网络超时时间
        /// </summary>
        public const int NETTIMEOUT = 1500;

        /// <summary>
        /// UDP连接设备
        /// </summary>
        public static UdpClient m_UdpBaseClient = null;

        /// <summary>
        /// UDP终极广播设备，支持多个设备
        /// </summary>
        public static UdpClient[] m_UdpBroadcastClient = new UdpClient[10];

        /// <summary>
        /// 服务器IP或域名
        /// </summary>
        private static byte[] serverip_or_domainname;

        /// <summary>
        /// 接收IP地址
        /// </summary>
        private static string IpRevPoint = Convert.ToString(IPAddress.Any);

        /// <summary>
        /// 当前IP地址
        /// </summary>
        private static string IpCurPoint = Convert.ToString(IPAddress.Any);

        /// <summary>
        /// 发送IP地址
        /// </summary>
        private static string IpSendPoint = Convert.ToString(IPAddress.Broadcast);

        /// <summary>
        /// 包长度
        /// </summary>
        private static string PackLength = "0";

        /// <summary>
        /// 包间隔时间
        /// </summary>
        private static string PackInterval = "0";

        /// <summary>
        /// 标准网络通讯版本号
        /// </summary>
        private string VersionNum = "0.0.1";

        /// <summary>
        /// 通信接受到的全部信息
        /// </summary>
        private string RcvResult = string.Empty;

        /// <summary>
        /// 通信接受到的全部字节信息
        /// </summary>
        private string RcvByteResult = string.Empty;

        /// <summary>
        /// 网络连接类型：TCP、UDP 枚举类型
        /// </summary>
        public NetStyleWork NetStyleWork = NetStyleWork.UDP;

        /// <summary>
        /// 网络连接类型,0:"TCP" 1:"UDP"
        /// </summary>
        private string NetStyle = "UDP";

        /// <summary>
        /// Each read of m_SubNetMask or m_DefaultGateway overwrites these two fields with a fresh
        /// WMI query, so a value set through those properties lasts only until the next get.
        /// </summary>
        private string SubNetMask = "";//局域网内的子网掩码
        private string DefaultGateway = "";//局域网默认网关
        private string IpPort = "9988"; //服务器端口

        /// <summary>
        /// Set only by this instance's UDP constructor, and only while no base client exists yet;
        /// it stays 0 on instances built any other way.
        /// </summary>
        public int m_BroadcastClientNum;

        #endregion 变量定义

        /// <summary>
        /// 构造函数，单个通讯端无参构造函数
        /// </summary>
        public MyNetBase()
        {
        }

        /// <summary>
        /// 根据不同的网络类型，对应建立不同的设备，局部变量也不同
        /// </summary>
        /// <param name="netstyle"></param>
        public MyNetBase(NetStyleWork netstyle)
        {
            // Only the UDP style does any setup; for TCP the instance just records the style and
            // opens no socket.
            NetStyleWork = netstyle;
            if (netstyle == NetStyleWork.UDP)
            {
                // The guard tests the shared base client, not the array: once SetUdpBaseClient or
                // ReceiveFrom has filled m_UdpBaseClient, later UDP instances reuse the existing
                // static sockets and leave m_BroadcastClientNum at 0.
                if (m_UdpBaseClient == null)
                {
                    m_BroadcastClientNum = GetLocalIPNum();
                    // The cap matches the ten slots of m_UdpBroadcastClient; with twelve local
                    // IPv4 addresses only the first ten get a client.
                    if (m_BroadcastClientNum > 10) m_BroadcastClientNum = 10;
                    string strIp;
                    for (int i = 0; i < m_BroadcastClientNum; i++)
                    {
                        // GetLocalIP counts from 1, hence 1 + i: slot 0 holds the first IPv4
                        // address, slot 1 the second, and so on.
                        strIp = GetLocalIP(1 + i);
                        // Port 0 lets the system choose a free port, so each client is bound to
                        // one local interface address with its own ephemeral port, and datagrams
                        // sent on it carry that address as source.
                        IPEndPoint epFrom = new IPEndPoint(IPAddress.Parse(strIp), 0);
                        // There is no try here: a bind failure propagates out of the constructor,
                        // leaving the slots filled so far in the shared array.
                        m_UdpBroadcastClient[i] = new UdpClient(epFrom);
                    }
                }
            }
        }

        /// <summary>
        /// 设置当前使用的UDP连接设备
        /// </summary>
        /// <param name="dat"></param>
        public void SetUdpBaseClient(int dat)
        {
            // Selects which per-interface client the single-client methods use. dat must be 0 to
            // 9, and choosing an empty slot sets the base client back to null, so those methods
            // return early. The chosen client is the same object as the slot, so closing one
            // closes the other.
            m_UdpBaseClient = m_UdpBroadcastClient[dat];
        }


        #region 通用参数

        /// <summary>
        /// 获取或设置协议版本
        /// </summary>
        public string m_VersionNum
        {
            get { return VersionNum; }
            set { VersionNum = value; }
        }

        /// <summary>
        /// 获取或设置接收到的信息
        /// </summary>
        public string m_RcvResult
        {
            get { return RcvResult; }
            set { RcvResult = value; }
        }

        /// <summary>
        /// 获取或设置接收到的字节信息
        /// </summary>
        public string m_RcvByteResult
        {
            get { return RcvByteResult; }
            set { RcvByteResult = value; }
        }

        /// <summary>
        ///  获取或设置连接方式
        /// </summary>
        public string m_NetStyle
        {
            get
            {
                // The text is derived from the NetStyleWork enum on every read, so a string
                // written through the setter is replaced on the next get: UDP gives "UDP", any
                // other value gives "TCP".
                if (NetStyleWork == NetStyleWork.UDP)
                {
                    NetStyle = "UDP";
                }
                else
                {
                    NetStyle = "TCP";
                }
                return NetStyle;
            }
            set { NetStyle = value; }
        }

        /// <summary>
        /// 获取或配置子网掩码
        /// </summary>
        public string m_SubNetMask
        {
            get
            {
                // A fresh WMI query through GetLocalSubNetMask runs on every read.
                SubNetMask = GetLocalSubNetMask();
                return SubNetMask;
            }
            set { SubNetMask = value; }
        }

        /// <summary>
        /// 获取或配置默认网关
        /// </summary>
        public string m_DefaultGateway
        {
            get
            {
                // Like m_SubNetMask, each read runs GetDefaultGateway again and replaces any value
                // set before.
                DefaultGateway = GetDefaultGateway();
                return DefaultGateway;
            }
            set { DefaultGateway = value; }
        }

        /// <summary>
        /// 获取或设置连接端口
        /// </summary>
        public string m_IpPort
        {
            get { return IpPort; }
            set { IpPort = value; }
        }

        /// <summary>
        /// 获取或配置IP地址
        /// </summary>
        public string m_IpRevPoint
        {
            // IpRevPoint, IpCurPoint and IpSendPoint are static, so setting them through one
            // instance changes what every instance reads.
            get { return IpRevPoint; }
            set { IpRevPoint = value; }
        }

        /// <summary>
        /// 配置当前IP地址
        /// </summary>
        public string m_IpCurPoint
        {
            get { return IpCurPoint; }
            set { IpCurPoint = value; }
        }

        /// <summary>
        /// 获取或配置IP地址
        /// </summary>
        public string m_IpSendPoint
        {
            get { return IpSendPoint; }
            set { IpSendPoint = value; }
        }

        /// <summary>
        /// 获取或配置包长度
        /// </summary>
        public string m_PackLength
        {
            // PackLength and PackInterval are static strings shared by all instances, both
            // starting as "0".
            get { return PackLength; }
            set { PackLength = value; }
        }

        /// <summary>
        /// 获取IP地址
        /// </summary>
        public byte[] m_serverip_or_domainname
        {
            // Returns the stored static array reference itself, so changing its contents changes
            // it for every instance.
            get { return serverip_or_domainname; }
            set { serverip_or_domainname = value; }
        }

        /// <summary>
        /// 包间隔时间
        /// </summary>
        public string m_PackInterval
        {
            get { return PackInterval; }
            set { PackInterval = value; }
        }

        #endregion 通用参数

        /// <summary>
        /// UDP网络通讯时使用，用于锁定某一设备
        /// </summary>
        /// <param name="ipPoint"></param>
        /// <param name="ipPort"></param>
        public bool Connect(string ipPoint, string ipPort)
        {
            // Needs a client chosen through SetUdpBaseClient, or created by ReceiveFrom,
            // beforehand.
            if (m_UdpBaseClient == null)
                return false;
            try
            {
                // A malformed address, a non-numeric port or a port outside 0 to 65535 throws here
                // and is reported as false, as is any socket error from Connect.
                IPEndPoint epTo = new IPEndPoint(IPAddress.Parse(ipPoint), System.Convert.ToInt32(ipPort));
                // For UDP this only records a default remote endpoint on the socket; nothing is
                // sent, so true does not mean a device answered.
                m_UdpBaseClient.Connect(epTo);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 断开时调用函数
        /// </summary>
        public void DisConnect()
        {
            // Closes the shared base client, which is also one of the m_UdpBroadcastClient slots.
            // The field is not cleared, so later calls pass the null check and reach the closed
            // client.
            if (m_UdpBaseClient == null)
                return;
            m_UdpBaseClient.Close();
        }

        /// <summary>
        /// 关闭当期端口
        /// </summary>
        public virtual void Close()
        {
            // Same effect as DisConnect, except that exceptions from Close are swallowed.
            if (m_UdpBaseClient == null)
                return;
            try
            {
                m_UdpBaseClient.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 终极广播
        /// 对本地网络结合内的设备进行广播
        /// </summary>
        /// <param name="buff"></param>
        /// <param name="point"></param>
        public void Send_mul(byte[] buff, IPEndPoint point)
        {
            if (m_UdpBroadcastClient == null)
                return;
            try
            {
                // The count is looked up again through DNS on every call rather than taken from
                // m_BroadcastClientNum, so it follows the current address list; empty slots are
                // skipped inside the loop.
                int num = GetLocalIPNum();
                //循环对所有网格结合进行广播
                for (int i = 0; i < num; i++)
                {
                    if (m_UdpBroadcastClient[i] != null)
                    {
                        // Sends the same datagram once from each bound interface. Because the try
                        // wraps the whole loop, the first failing send ends it and the remaining
                        // interfaces send nothing for this call.
                        m_UdpBroadcastClient[i].Send(buff, buff.Length, point);
                    }
                }
            }
            catch
            {
                Trace.WriteLine("没有接受广播的设备");
            }
        }

        /// <summary>
        /// UDP广播
        /// </summary>
        /// <param name="buff"></param>
        /// <param name="point"></param>
        public void Send(byte[] buff, IPEndPoint point)
        {
            if (m_UdpBaseClient == null)
                return;
            try
            {
                // Unlike SendProperData, a failed send is only written to Trace, so the caller
                // cannot tell whether anything left the socket.
                m_UdpBaseClient.Send(buff, buff.Length, point);
            }
            catch
            {
                Trace.WriteLine("没有接受广播的设备");
            }
        }

        /// <summary>
        /// 接受数据
        /// </summary>
        /// <param name="buff"></param>
        /// <param name="point"></param>
        public string GetAllData(byte[] buff, IPEndPoint point)
        {
            if (m_UdpBaseClient == null)
                return string.Empty;

            bool result = false;
            string strByteReturn = string.Empty;

            result = true;  //等待应答，收到后或超过NETTIMEOUT结束
            // Rebuilds an endpoint from the text of point split at ':', which expects the IPv4
            // form address:port. Receive later overwrites remote with the actual sender.
            string[] strIPPoint = point.ToString().Split(':');
            int available = 0;
            byte[] receivebuff = null;
            IPEndPoint remote = new IPEndPoint(IPAddress.Parse(strIPPoint[0]), System.Convert.ToInt32(strIPPoint[1]));
            Stopwatch watch = Stopwatch.StartNew();
            // Each pass sends the request again, then polls Available without blocking; with
            // nothing queued it sleeps 10 ms. The request is therefore repeated roughly every 10
            // ms until a datagram arrives or 1500 ms (NETTIMEOUT) have passed.
            while (result && watch.ElapsedMilliseconds < NETTIMEOUT)
            {
                receivebuff = new byte[1024];
                m_UdpBaseClient.Send(buff, buff.Length, point);
                available = m_UdpBaseClient.Available;
                if (available <= 0)
                {
                    System.Threading.Thread.Sleep(10);
                }
                else
                {
                    try
                    {
                        receivebuff = m_UdpBaseClient.Receive(ref remote);
                        // BitConverter.ToString gives upper-case hex pairs joined by dashes: bytes
                        // 0x01, 0x03, 0xA0 become "01-03-A0".
                        strByteReturn = BitConverter.ToString(receivebuff);
                        // Any queued datagram ends the wait, whoever sent it, so the result is the
                        // first reply this socket received.
                        result = false;
                    }
                    catch (Exception)
                    {
                        // A failed receive keeps result true, so the loop sends and waits again
                        // until the timeout.
                        Trace.WriteLine("接受数据出错!");
                    }
                }
            }
            // Empty when no datagram arrived within NETTIMEOUT or no base client is set.
            return strByteReturn;
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="buff"></param>
        /// <param name="strIPPoint"></param>
        /// <param name="strPoint"></param>
        public void SendProperData(byte[] buff, string strIPPoint, string strPoint)
        {
            if (m_UdpBaseClient == null)
                return;
            // Parsing and sending are not wrapped in a try, so bad address or port text and any
            // socket error reach the caller, unlike Send.
            IPEndPoint remote = new IPEndPoint(IPAddress.Parse(strIPPoint), System.Convert.ToInt32(strPoint));
            m_UdpBaseClient.Send(buff, buff.Length, remote);
        }

        /// <summary>
        /// 接受
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public byte[] ReceiveFromALL(int no, ref IPEndPoint point)
        {
            // Non-blocking read from slot no, which must be 0 to 9: null when the slot is empty or
            // nothing is queued, otherwise one datagram, with point set to its sender.
            if (m_UdpBroadcastClient[no] == null)
            {
                return null;
            }
            if (m_UdpBroadcastClient[no].Available <= 0)
                return null;
            else
            {
                return m_UdpBroadcastClient[no].Receive(ref point);
            }
        }

        /// <summary>
        /// UDP广播
        /// 广播地址必须为该机的广播地址或255.255.255.255
        /// </summary>
        /// <param name="buff"></param>
        /// <param name="point"></param>
        /// <returns></returns>
        public byte[] ReceiveFrom(ref IPEndPoint point)
        {
            // Creating a client here fills the shared field, so later UDP constructors skip
            // building the per-interface clients.
            if (m_UdpBaseClient == null)
            {
                m_UdpBaseClient = new UdpClient();
            }
            // Returns null at once when nothing is queued, so this never blocks waiting for data.
            if (m_UdpBaseClient.Available <= 0)
                return null;
            else
            {
                return m_UdpBaseClient.Receive(ref point);
            }
        }

        /// <summary>
        /// 计算本机的IP地址的结合
        /// </summary>
        /// <returns></returns>
        public int GetLocalIPNum()
        {
            // Resolves the local host name through DNS and counts only IPv4 entries, ignoring
            // IPv6; 0 means no IPv4 address, in which case the UDP constructor builds no clients.
            string strHostName = Dns.GetHostName(); //得到本机名
            int num = 0;
            IPHostEntry ipEntry = Dns.GetHostEntry(strHostName);
            foreach (IPAddress ipAddress in ipEntry.AddressList)
            {
                if (ipAddress.AddressFamily == AddressFamily.InterNetwork) //相应IP
                {
                    num++;
                }
            }
            return num;
        }

        /// <summary>
        /// 得到本机所有网络结合的IP地址
        /// </summary>
        /// <param name="no">第几个IP地址</param>
        /// <returns></returns>
        public string GetLocalIP(int no)
        {
            string strHostName = Dns.GetHostName(); //得到本机名
            int num = 0;
            IPHostEntry ipEntry = Dns.GetHostEntry(strHostName);
            string ip = "";
            // Walks the same DNS list as GetLocalIPNum and stops at the no-th IPv4 entry, counting
            // from 1. If no exceeds the count, or is 0 or negative, the loop runs to the end and
            // returns the last IPv4 address; with none it returns an empty string. With an IPv6
            // entry followed by IPv4 entries A and B, no = 2 gives B and no = 5 also gives B.
            foreach (IPAddress ipAddress in ipEntry.AddressList)
            {
                if (ipAddress.AddressFamily == AddressFamily.InterNetwork) //相应IP
                {
                    num++;
                    ip = ipAddress.ToString();
                    if (num == no) break;
                }
            }
            return ip;
        }

        /// <summary>
        /// 校验IP地址格式是否匹配
        /// </summary>
        /// <param name="ipaddress"></param>
        /// <returns></returns>
        public bool IsIpaddress(string ipaddress)
        {
            string[] ip = ipaddress.Split('.');
            if (ip.Length != 4) return false;
            int num;
            foreach (string value in ip)
            {
                if (!int.TryParse(value, out num) || num < 0 || num > 255) return false;
            }
            return true;
        }

        /// <summary>
        /// 获得本机的局域网子网掩码
        /// </summary>
        /// <returns></returns>
        public string GetLocalSubNetMask()
        {
            string strSubNetMask = "";
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection moc = mc.GetInstances();
            foreach (ManagementObject mo in moc)
            {
                if (Convert.ToBoolean(mo["ipEnabled"]) == true)
                {
                    // There is no break, so when several adapters are IP-enabled the mask of the
                    // last one enumerated wins; with none the result is empty. Only the first
                    // entry of each adapter's IPSubnet array is read.
                    strSubNetMask = ((System.String[])(mo["IPSubnet"]))[0];
                }
            }
            return strSubNetMask;
        }

        /// <summary>
        /// 取得默认网关
        /// </summary>
        /// <returns></returns>
        public string GetDefaultGateway()
        {
            string strGateway = "";
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection moc = mc.GetInstances();
            foreach (ManagementObject mo in moc)
            {
                // Unlike GetLocalSubNetMask, this stops at the first IP-enabled adapter that
                // reports a gateway list and returns its first entry; without such an adapter the
                // result is empty.
                if (Convert.ToBoolean(mo["ipEnabled"]) == true && mo["DefaultIPGateway"] != null)
                {
                    strGateway = ((System.String[])(mo["DefaultIPGateway"]))[0];
                    break;
                }
            }
            return strGateway;
        }

        /// <summary>
        /// 解析发送485的数据包
        /// </summary>
        /// <param name="strHexString"></param>
        /// <param name="code"></param>
        /// <param name="packetlength"></param>
        /// <returns>包头23到包尾2A之间的数据包，code为解析出的功能码</returns>
        /// <remarks>将strHexString中的十六进制数据解析成16进制字符串
        /// </remarks>
        public string GetUDPData(string strHexString, int packetlength, ref FuncCode code, string adress)
        {
            string HeadString = "23";
            string EndString = "2A";
            string Args = string.Empty;
            string FunCode = string.Empty;
            string strHighAddr = string.Empty;
            string strLowAddr = string.Empty;
            string strReturn = string.Empty;

            // Text with no "23" yields an empty string and leaves code unchanged. The search is on
            // characters, so "23" can also match across two hex pairs, as in "1234".
            if (!strHexString.Contains(HeadString)) return string.Empty;
            // Input under 12 characters returns characters 2 and 3, the second hex pair, without
            // looking for the end marker; this is outside the try, so fewer than 4 characters
            // makes Substring throw.
            if (strHexString.Length < 12)
            {
                strReturn = strHexString.Substring(2, 2);
                return strReturn;
            }

            try
            {
                // The frame is cut from the first "23" to the first "2A", both included: for
                // "23030001000A2A" HeadNum is 0, EndNum is 12 and all 14 characters are kept. If
                // "2A" is missing or comes before "23", this cut or the reads after it throw, and
                // the result stays empty.
                int HeadNum = strHexString.IndexOf(HeadString);
                int EndNum = strHexString.IndexOf(EndString);
                strHexString = strHexString.Substring(HeadNum, EndNum - HeadNum + 2);

                // Fixed offsets within the cut frame: characters 2 to 3 are the function code, 4
                // to 7 and 8 to 11 two four-digit fields ("03", "0001", "000A" in the example).
                // strReturn is set only after these reads, so a cut shorter than 12 characters
                // returns empty.
                FunCode = strHexString.Substring(2, 2);
                strHighAddr = strHexString.Substring(4, 4);
                strLowAddr = strHexString.Substring(8, 4);
                strReturn = strHexString;

                // "03" sets code to ReadFlashAll and "10" to WriteFlashAll; any other function
                // code returns the frame with code as the caller passed it.
                switch (FunCode)
                {
                    case "03":
                        code = FuncCode.ReadFlashAll;
                        break;

                    case "10":
                        code = FuncCode.WriteFlashAll;
                        break;
                }
            }
            catch
            {
            }
            return strReturn;
        }

        /// <summary>
        /// 解析十六进制字符串，转换为10进制
        /// </summary>
        /// <param name="hexString"></param>
        /// <returns></returns>
        public int HexStringToInt(string hexString)
        {
            // Convert.ToInt32 with base 16 accepts an optional "0x" prefix and reads eight-digit
            // values as two's complement, so "FFFFFFFF" gives -1; null gives 0, and more than
            // eight digits throw OverflowException.
            return Convert.ToInt32(hexString, 16);
        }

        /// <summary>
        /// 解析十六进制字符串，转换为10进制
        /// </summary>
        /// <param name="hexString"></param>
        /// <returns></returns>
        public int HexStringToInt1(string hexString)
        {
            // Unlike HexStringToInt, int.Parse with AllowHexSpecifier rejects a "0x" prefix and
            // throws on null; "FFFFFFFF" still gives -1.
            return int.Parse(hexString, System.Globalization.NumberStyles.AllowHexSpecifier);
        }

        /// <summary>
        /// 发送数据包协议
        /// </summary>
        /// <param name="comm"></param>
        /// <param name="packetlength"></param>
        /// <returns></returns>
        public byte[] SetUDPData(CommStruct comm, int nTimes = 0)
        {
            // Seven bytes starting with 0x23; byte 1 is 0x03 for ReadFlashAll, 0x10 for
            // WriteFlashAll and stays 0 for any other function code. Bytes 2 to 6 stay zero and no
            // CRC is added.
            byte[] SendString = new byte[7];
            SendString[0] = 0x23;
            switch (comm.func)
            {
                case FuncCode.ReadFlashAll:
                    SendString[1] = 0x03;
                    break;

                case FuncCode.WriteFlashAll:
                    SendString[1] = 0x10;
                    break;
            }
            return SendString;
        }

        /// <summary>
        /// 设置配置参数通讯包
        /// </summary>
        /// <param name="code"></param>
        /// <param name="HighBit"></param>
        /// <param name="LowBit"></param>
        /// <param name="HighNum"></param>
        /// <param name="LowNum"></param>
        /// <param name="packetlength"></param>
        /// <returns></returns>
        public byte[] SetConfData(FuncCode code, HighAddrRegist HighBit, LowAddrRegist LowBit
               , byte HighNum, byte LowNum, int packetlength = 0, int nTimes = 0)
        {
            CommStruct comm = new CommStruct();
            comm.MachineAdress = 1;
            comm.func = code;
            comm.HighRegBit = HighBit;
            comm.LowRegBit = LowBit;
            comm.HighNumBit = HighNum;
            comm.LowNumBit = LowNum;

            // Eight bytes: fixed 0x06, the function code and the two register enums each converted
            // to one byte, the two count bytes, then the CRC. Convert.ToByte throws
            // OverflowException for an enum value outside 0 to 255.
            byte[] SendString = new byte[8];
            byte[] CRCArray = new byte[2];
            SendString[0] = 0x06;
            SendString[1] = System.Convert.ToByte(code);
            SendString[2] = System.Convert.ToByte(HighBit);
            SendString[3] = System.Convert.ToByte(LowBit);
            SendString[4] = HighNum;
            SendString[5] = LowNum;
            // GetCRC runs while the last two bytes are still zero; its two result bytes are then
            // stored there, CRCArray[0] first. Every builder below that adds a CRC follows this
            // order.
            MyMath.GetCRC(SendString, ref CRCArray);
            SendString[SendString.Length - 2] = CRCArray[0];
            SendString[SendString.Length - 1] = CRCArray[1];
            return SendString;
        }

        /// <summary>
        /// 设置Modbus读取数据
        /// </summary>
        /// <param name="SlaveAddr"></param>
        /// <param name="FunCode"></param>
        /// <param name="HighAddr"></param>
        /// <param name="LowAddr"></param>
        /// <param name="HighData"></param>
        /// <param name="LowData"></param>
        /// <returns></returns>
        public byte[] SetModbusReadData(byte SlaveAddr, byte FunCode, byte HighAddr, byte LowAddr, byte HighData, byte LowData)
        {
            // Six header bytes, address, function code, register high and low, count high and low,
            // then the CRC; the caller splits the 16-bit values itself.
            byte[] SendString = new byte[8];
            byte[] CRCArray = new byte[2];
            SendString[0] = SlaveAddr;
            SendString[1] = FunCode;
            SendString[2] = HighAddr;
            SendString[3] = LowAddr;
            SendString[4] = HighData;
            SendString[5] = LowData;
            MyMath.GetCRC(SendString, ref CRCArray);
            SendString[SendString.Length - 2] = CRCArray[0];
            SendString[SendString.Length - 1] = CRCArray[1];
            return SendString;
        }

        /// <summary>
        /// 设置Modbus读取数据
        /// </summary>
        /// <param name="SlaveAddr"></param>
        /// <param name="FunCode"></param>
        /// <param name="reg"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public byte[] SetModbusReadData16(byte SlaveAddr, byte FunCode, Int16 reg, Int16 len)
        {
            byte[] SendString = new byte[8];
            byte[] CRCArray = new byte[2];
            SendString[0] = SlaveAddr;
            SendString[1] = FunCode;
            // Register and count are split high byte first: reg = 0x0102 and len = 10 give 01 02
            // 00 0A. A negative Int16 is sign-extended by the shift and then truncated, so -1
            // becomes FF FF.
            SendString[2] = (byte)(reg >> 8);
            SendString[3] = (byte)(reg & 0xff);
            SendString[4] = (byte)(len >> 8);
            SendString[5] = (byte)(len & 0xff);
            MyMath.GetCRC(SendString, ref CRCArray);
            SendString[SendString.Length - 2] = CRCArray[0];
            SendString[SendString.Length - 1] = CRCArray[1];
            return SendString;
        }

        /// <summary>
        /// 设置Modbus单数据写操作
        /// </summary>
        /// <param name="SlaveAddr"></param>
        /// <param name="FunCode"></param>
        /// <param name="HighAddr"></param>
        /// <param name="LowAddr"></param>
        /// <param name="HighData"></param>
        /// <param name="LowData"></param>
        /// <returns></returns>
        public byte[] SetModbusWriteData(byte SlaveAddr, byte FunCode, byte HighAddr, byte LowAddr, byte HighData, byte LowData)
        {
            // Byte for byte the same frame as SetModbusReadData; only the function code the caller
            // passes tells a read from a write.
            byte[] SendString = new byte[8];
            byte[] CRCArray = new byte[2];
            SendString[0] = SlaveAddr;
            SendString[1] = FunCode;
            SendString[2] = HighAddr;
            SendString[3] = LowAddr;
            SendString[4] = HighData;
            SendString[5] = LowData;
            MyMath.GetCRC(SendString, ref CRCArray);
            SendString[SendString.Length - 2] = CRCArray[0];
            SendString[SendString.Length - 1] = CRCArray[1];
            return SendString;
        }

        /// <summary>
        /// 设置Modbus批量数据写操作
        /// </summary>
        /// <param name="SlaveAddr"></param>
        /// <param name="FunCode"></param>
        /// <param name="reg"></param>
        /// <param name="len"></param>
        /// <param name="dat"></param>
        /// <returns></returns>
        public byte[] SetModbusWriteData16(byte SlaveAddr, byte FunCode, Int16 reg, Int16 len, byte[] dat)
        {
            byte[] SendData;
            byte[] CRCArray = new byte[2];
            int indx = 0;
            // len is the data length in bytes and is rounded down to even, since each register
            // carries two bytes: len = 7 becomes 6, giving a register count of 3 and a byte count
            // of 6.
            len = (Int16)(len & 0xfffe);
            // Nine bytes besides the data: address, function code, register (2), register count
            // (2), byte count and CRC (2); len = 6 gives a 15-byte frame. dat must hold at least
            // len bytes.
            SendData = new byte[len + 9];
            SendData[indx++] = SlaveAddr;
            SendData[indx++] = FunCode;
            SendData[indx++] = (byte)(reg >> 8);
            SendData[indx++] = (byte)(reg & 0xff);
            SendData[indx++] = (byte)((len / 2) >> 8);
            SendData[indx++] = (byte)((len / 2) & 0xff);
            // The byte count is only the low 8 bits of len.
            SendData[indx++] = (byte)len;
            for (int i = 0; i < len; i++)
            {
                SendData[indx++] = dat[i];
            }
            MyMath.GetCRC(SendData, ref CRCArray);
            SendData[SendData.Length - 2] = CRCArray[0];
            SendData[SendData.Length - 1] = CRCArray[1];
            return SendData;
        }

        /// <summary>
        /// 设置Modbus16写数据
        /// </summary>
        /// <param name="SlaveAddr"></param>
        /// <param name="FunCode"></param>
        /// <param name="HighAddr"></param>
        /// <param name="LowAddr"></param>
        /// <param name="HighData"></param>
        /// <param name="LowData"></param>
        /// <returns></returns>
        public byte[] SetModbus16WriteData(byte SlaveAddr, byte FunCode, byte HighAddr, byte LowAddr, byte HighData, byte LowData, int Count, int data)
        {
            byte[] SendString = new byte[11];
            byte[] CRCArray = new byte[2];
            SendString[0] = SlaveAddr;
            SendString[1] = FunCode;
            SendString[2] = HighAddr;
            SendString[3] = LowAddr;
            SendString[4] = HighData;
            SendString[5] = LowData;
            // Count must be 0 to 255, or Convert.ToByte throws.
            SendString[6] = System.Convert.ToByte(Count);

            // data becomes a two-byte value, high byte first, by way of its hex text: 0x5 gives
            // "5", stored as 00 05; 0x1234 gives "1234", stored as 12 34. Above 0xFFFF, or for
            // negatives whose hex has eight digits, more than two digits are left for the high
            // byte and Convert.ToByte throws OverflowException, so data must be 0 to 65535.
            string strValue = data.ToString("X");
            if (strValue.Length <= 2)
            {
                SendString[7] = 0x00;
                SendString[8] = System.Convert.ToByte(strValue, 16);
            }
            else
            {
                SendString[7] = System.Convert.ToByte(strValue.Substring(0, strValue.Length - 2), 16);
                SendString[8] = System.Convert.ToByte(strValue.Substring(strValue.Length - 2, 2), 16);
            }

            // 11 bytes in all: seven header bytes, two data bytes, two CRC bytes.
            MyMath.GetCRC(SendString, ref CRCArray);
            SendString[SendString.Length - 2] = CRCArray[0];
            SendString[SendString.Length - 1] = CRCArray[1];
            return SendString;
        }

        /// <summary>
        /// 设置Modbus16写数据
        /// </summary>
        /// <param name="SlaveAddr"></param>
        /// <param name="FunCode"></param>
        /// <param name="HighAddr"></param>
        /// <param name="LowAddr"></param>
        /// <param name="HighData"></param>
        /// <param name="LowData"></param>
        /// <returns></returns>
        public byte[] SetModbus16WriteData(byte SlaveAddr, byte FunCode, byte HighAddr, byte LowAddr, byte HighData, byte LowData, int Count, byte data1, byte data2)
        {
            byte[] SendString = new byte[11];
            byte[] CRCArray = new byte[2];
            SendString[0] = SlaveAddr;
            SendString[1] = FunCode;
            SendString[2] = HighAddr;
            SendString[3] = LowAddr;
            SendString[4] = HighData;
            SendString[5] = LowData;
            SendString[6] = System.Convert.ToByte(Count);

            // Same frame as the int overload, but the caller supplies the high (data1) and low
            // (data2) byte directly, so no range check applies.
            SendString[7] = data1;
            SendString[8] = data2;

            MyMath.GetCRC(SendString, ref CRCArray);
            SendString[SendString.Length - 2] = CRCArray[0];
            SendString[SendString.Length - 1] = CRCArray[1];
            return SendString;
        }

        /// <summary>
        /// 写入UDP数据命令
        /// </summary>
        /// <param name="HighBit"></param>
        /// <param name="LowBit"></param>
        /// <param name="num1"></param>
        /// <param name="num2"></param>
        /// <returns></returns>
        public byte[] SetUdpWriteData(byte HighBit, byte LowBit, int num1, int num2)
        {
            byte[] SendString;
            byte[] CRCArray = new byte[2];

            // HighBit 0xFF selects a 10-byte frame carrying two 16-bit values, num1 then num2; any
            // other HighBit gives an 8-byte frame with num1 only. Both start 0x01, 0x21, HighBit,
            // LowBit.
            if (HighBit == 0xFF)
            {
                SendString = new byte[10];
                SendString[0] = 0x01;
                SendString[1] = 0x21;
                SendString[2] = HighBit;
                SendString[3] = LowBit;

                // Same hex-text split as SetModbus16WriteData: num1 = 300 is "12C", stored as 01
                // 2C; values outside 0 to 65535 throw OverflowException.
                string strValue = num1.ToString("X");
                if (strValue.Length <= 2)
                {
                    SendString[4] = 0x00;
                    SendString[5] = System.Convert.ToByte(strValue, 16);
                }
                else
                {
                    SendString[4] = System.Convert.ToByte(strValue.Substring(0, strValue.Length - 2), 16);
                    SendString[5] = System.Convert.ToByte(strValue.Substring(strValue.Length - 2, 2), 16);
                }

                // num2 goes into bytes 6 and 7, just before the CRC.
                string strValue1 = num2.ToString("X");
                if (strValue1.Length <= 2)
                {
                    SendString[6] = 0x00;
                    SendString[7] = System.Convert.ToByte(strValue1, 16);
                }
                else
                {
                    SendString[6] = System.Convert.ToByte(strValue1.Substring(0, strValue1.Length - 2), 16);
                    SendString[7] = System.Convert.ToByte(strValue1.Substring(strValue1.Length - 2, 2), 16);
                }
                MyMath.GetCRC(SendString, ref CRCArray);
                SendString[SendString.Length - 2] = CRCArray[0];
                SendString[SendString.Length - 1] = CRCArray[1];
            }
            else
            {
                SendString = new byte[8];
                SendString[0] = 0x01;
                SendString[1] = 0x21;
                SendString[2] = HighBit;
                SendString[3] = LowBit;

                string strValue = num1.ToString("X");
                if (strValue.Length <= 2)
                {
                    SendString[4] = 0x00;
                    SendString[5] = System.Convert.ToByte(strValue, 16);
                }
                else
                {
                    SendString[4] = System.Convert.ToByte(strValue.Substring(0, strValue.Length - 2), 16);
                    SendString[5] = System.Convert.ToByte(strValue.Substring(strValue.Length - 2, 2), 16);
                }

                MyMath.GetCRC(SendString, ref CRCArray);
                SendString[SendString.Length - 2] = CRCArray[0];
                SendString[SendString.Length - 1] = CRCArray[1];
            }
            return SendString;
        }

        /// <summary>
        /// 设置读取命令包
        /// </summary>
        /// <param name="IsUdp"></param>
        /// <param name="HighBit"></param>
        /// <param name="LowBit"></param>
        /// <param name="VerHigh"></param>
        /// <param name="VerLow"></param>
        /// <param name="Addr"></param>
        /// <param name="Num"></param>
        /// <param name="Pos1"></param>
        /// <param name="Pos2"></param>
        /// <returns></returns>
        public byte[] SetUdpReadData(bool IsUdp, byte HighBit, byte LowBit, byte VerHigh = 0x00, byte VerLow = 0x00, byte Addr = 0x00, byte Num = 0x00, int Pos1 = 0, int Pos2 = 0)
        {
            byte[] SendString;
            byte[] CRCArray = new byte[2];
            // Three layouts. IsUdp gives 8 bytes with byte 1 = 0x24 and no position; otherwise
            // byte 1 = 0x22 and the frame carries one 4-byte position (12 bytes) or, when Addr or
            // Num is 0xFF, two (16 bytes). Addr and Num only choose the layout and are not written
            // into the frame.
            if (IsUdp)
            {
                SendString = new byte[8];
                SendString[0] = 0x01;
                SendString[1] = 0x24;
                SendString[2] = HighBit;
                SendString[3] = LowBit;
                SendString[4] = VerHigh;
                SendString[5] = VerLow;

                MyMath.GetCRC(SendString, ref CRCArray);
                SendString[6] = CRCArray[0];
                SendString[7] = CRCArray[1];
            }
            else
            {
                if (Addr == 0xFF || Num == 0xFF)
                {
                    SendString = new byte[16];
                    SendString[0] = 0x01;
                    SendString[1] = 0x22;
                    SendString[2] = HighBit;
                    SendString[3] = LowBit;
                    SendString[4] = VerHigh;
                    SendString[5] = VerLow;
                    // The four bytes from MainFrm.m_Tool.intToByte4 are placed in reverse index
                    // order, element 3 first and element 0 last.
                    byte[] pos1 = MainFrm.m_Tool.intToByte4(Pos1);
                    SendString[6] = pos1[3];
                    SendString[7] = pos1[2];
                    SendString[8] = pos1[1];
                    SendString[9] = pos1[0];

                    byte[] pos2 = MainFrm.m_Tool.intToByte4(Pos2);
                    SendString[10] = pos2[3];
                    SendString[11] = pos2[2];
                    SendString[12] = pos2[1];
                    SendString[13] = pos2[0];

                    // The CRC always takes the last two bytes: 14 and 15 here, 10 and 11 in the
                    // one-position frame, 6 and 7 in the IsUdp frame.
                    MyMath.GetCRC(SendString, ref CRCArray);
                    SendString[14] = CRCArray[0];
                    SendString[15] = CRCArray[1];
                }
                else
                {
                    SendString = new byte[12];
                    SendString[0] = 0x01;
                    SendString[1] = 0x22;
                    SendString[2] = HighBit;
                    SendString[3] = LowBit;
                    SendString[4] = VerHigh;
                    SendString[5] = VerLow;
                    byte[] pos = MainFrm.m_Tool.intToByte4(Pos1);
                    SendString[6] = pos[3];
                    SendString[7] = pos[2];
                    SendString[8] = pos[1];
                    SendString[9] = pos[0];

                    MyMath.GetCRC(SendString, ref CRCArray);
                    SendString[10] = CRCArray[0];
                    SendString[11] = CRCArray[1];
                }
            }

            return SendString;
        }

        public byte[] SetUdpWriteData16(byte HighBit, byte LowBit, byte HighNum = 0x00, byte LowNum = 0x00, int num1 = 0, string num2 = "0", int Style = 0, byte[] bys = null)
        {
            byte[] SendString = null;
            byte[] CRCArray = new byte[2];

            // Branch order matters: HighNum 0xFF is tested first, then HighNum 0x80 to 0x84 with
            // Style 1 or 0, then Style 3 for any other case; everything else gets the bare 8-byte
            // frame. All frames start 0x01, 0x23, HighBit, LowBit, HighNum, LowNum.
            if (HighNum == 0xFF)
            {
                SendString = new byte[12];
                SendString[0] = 0x01;
                SendString[1] = 0x23;
                SendString[2] = HighBit;
                SendString[3] = LowBit;
                SendString[4] = HighNum;
                SendString[5] = LowNum;
                // float.Parse uses the current culture, so the decimal separator in num2 must
                // match it, and non-numeric text throws FormatException. The four bytes from
                // MainFrm.m_Tool.floatToByte go, in the order returned, into bytes 6 to 9, with
                // the CRC at 10 and 11.
                float Value = float.Parse(num2);
                byte[] bys1 = MainFrm.m_Tool.floatToByte(Value);
                for (int i = 0; i < 4; i++)
                {
                    SendString[6 + i] = bys1[i];
                }
                MyMath.GetCRC(SendString, ref CRCArray);
                SendString[SendString.Length - 2] = CRCArray[0];
                SendString[SendString.Length - 1] = CRCArray[1];
            }
            else
            {
                // 0x80 to 0x84 are the only HighNum values that can take the Style 1 float frame
                // or the Style 0 bare frame; other values go straight to the Style 3 test.
                bool IsRegRange = HighNum == 0x80 || HighNum == 0x81 || HighNum == 0x82 || HighNum == 0x83 || HighNum == 0x84;
                if (IsRegRange && Style == 1)
                {
                    SendString = new byte[12];
                    SendString[0] = 0x01;
                    SendString[1] = 0x23;
                    SendString[2] = HighBit;
                    SendString[3] = LowBit;
                    SendString[4] = HighNum;
                    SendString[5] = LowNum;
                    float Value = float.Parse(num2);
                    byte[] bys1 = MainFrm.m_Tool.floatToByte(Value);
                    for (int i = 0; i < 4; i++)
                    {
                        SendString[6 + i] = bys1[i];
                    }
                    MyMath.GetCRC(SendString, ref CRCArray);
                    SendString[SendString.Length - 2] = CRCArray[0];
                    SendString[SendString.Length - 1] = CRCArray[1];
                }
                else if (IsRegRange && Style == 0)
                {
                    SendString = new byte[8];
                    SendString[0] = 0x01;
                    SendString[1] = 0x23;
                    SendString[2] = HighBit;
                    SendString[3] = LowBit;
                    SendString[4] = HighNum;
                    SendString[5] = LowNum;
                    MyMath.GetCRC(SendString, ref CRCArray);
                    SendString[SendString.Length - 2] = CRCArray[0];
                    SendString[SendString.Length - 1] = CRCArray[1];
                }
                else if (Style == 3)
                {
                    SendString = new byte[12];
                    SendString[0] = 0x01;
                    SendString[1] = 0x23;
                    SendString[2] = HighBit;
                    SendString[3] = LowBit;
                    SendString[4] = HighNum;
                    SendString[5] = LowNum;
                    // bys is written reversed from byte 6: {b0, b1, b2, b3} ends up as b3 b2 b1
                    // b0. Bytes 6 to 9 are the room before the CRC, so four bytes fill it exactly;
                    // bys must not be null on this path.
                    for (int i = 0; i < bys.Length; i++)
                    {
                        SendString[6 + i] = bys[bys.Length - i - 1];
                    }
                    MyMath.GetCRC(SendString, ref CRCArray);
                    SendString[SendString.Length - 2] = CRCArray[0];
                    SendString[SendString.Length - 1] = CRCArray[1];
                }
                else
                {
                    // Fallback 8-byte frame with no value, reached for example by HighNum 0x10
                    // with Style 0, or by HighNum 0x80 with Style 2.
                    SendString = new byte[8];
                    SendString[0] = 0x01;
                    SendString[1] = 0x23;
                    SendString[2] = HighBit;
                    SendString[3] = LowBit;
                    SendString[4] = HighNum;
                    SendString[5] = LowNum;
                    MyMath.GetCRC(SendString, ref CRCArray);
                    SendString[SendString.Length - 2] = CRCArray[0];
                    SendString[SendString.Length - 1] = CRCArray[1];
                }
            }

            return SendString;
        }

        public byte[] SetUdpReadData(byte bFunCode, byte HighBit, byte LowBit, byte VerHigh, byte VerLow, string Value)
        {
            byte[] SendString;
            byte[] CRCArray = new byte[2];
            // 12 bytes with a caller-chosen function code; bytes from
            // MainFrm.m_Tool.strToToHexByte1(Value) are copied from byte 6. Up to four fit before
            // the CRC at 10 and 11; a longer result reaches the CRC positions or runs past the end
            // of the array.
            SendString = new byte[12];
            SendString[0] = 0x01;
            SendString[1] = bFunCode;
            SendString[2] = HighBit;
            SendString[3] = LowBit;
            SendString[4] = VerHigh;
            SendString[5] = VerLow;
            byte[] bys = MainFrm.m_Tool.strToToHexByte1(Value);
            for (int i = 0; i < bys.Length; i++)
            {
                SendString[6 + i] = bys[i];
            }

            MyMath.GetCRC(SendString, ref CRCArray);
            SendString[SendString.Length - 2] = CRCArray[0];
            SendString[SendString.Length - 1] = CRCArray[1];
            return SendString;
        }

        public byte[] SetUdpReadData(byte HighBit, byte LowBit, byte VerHigh, byte VerLow)
        {
            byte[] SendString;
            byte[] CRCArray = new byte[2];
            // The 0x22 read header of the non-IsUdp layout with no position field: 0x01, 0x22,
            // HighBit, LowBit, VerHigh, VerLow, then the CRC, 8 bytes in all.
            SendString = new byte[8];
            SendString[0] = 0x01;
            SendString[1] = 0x22;
            SendString[2] = HighBit;
            SendString[3] = LowBit;
            SendString[4] = VerHigh;
            SendString[5] = VerLow;

            MyMath.GetCRC(SendString, ref CRCArray);
            SendString[6] = CRCArray[0];
            SendString[7] = CRCArray[1];
            return SendString;
        }

        /// <summary>
        /// 写入flash命令
        /// </summary>
        /// <param name="num"></param>
        /// <param name="Addr"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        public byte[] SetFlashWriteData(int num, int Addr, string context, int nTimes = 0)
        {
            try
            {
                // 0x01, 0x21, two zero bytes, num and Addr as 16-bit values high byte first, the
                // payload from MainFrm.m_Tool.strToToHexByte(context), then the CRC; a 4-byte
                // payload gives 14 bytes.
                byte[] bybuff = MainFrm.m_Tool.strToToHexByte(context);
                byte[] SendString = new byte[bybuff.Length + 10];
                byte[] CRCArray = new byte[2];
                SendString[0] = 0x01;
                SendString[1] = 0x21;
                SendString[2] = 0x00;
                SendString[3] = 0x00;

                // num and Addr use the hex-text split: Addr = 0x1A0 gives "1A0", stored as 01 A0.
                // A value outside 0 to 65535 throws, and the catch turns that into a null return.
                string strValue = num.ToString("X");
                if (strValue.Length <= 2)
                {
                    SendString[4] = 0x00;
                    SendString[5] = System.Convert.ToByte(strValue, 16);
                }
                else
                {
                    SendString[4] = System.Convert.ToByte(strValue.Substring(0, strValue.Length - 2), 16);
                    SendString[5] = System.Convert.ToByte(strValue.Substring(strValue.Length - 2, 2), 16);
                }

                string strValue1 = Addr.ToString("X");
                if (strValue1.Length <= 2)
                {
                    SendString[6] = 0x00;
                    SendString[7] = System.Convert.ToByte(strValue1, 16);
                }
                else
                {
                    SendString[6] = System.Convert.ToByte(strValue1.Substring(0, strValue1.Length - 2), 16);
                    SendString[7] = System.Convert.ToByte(strValue1.Substring(strValue1.Length - 2, 2), 16);
                }

                for (int i = 0; i < bybuff.Length; i++)
                {
                    SendString[8 + i] = bybuff[i];
                }
                MyMath.GetCRC(SendString, ref CRCArray);
                SendString[SendString.Length - 2] = CRCArray[0];
                SendString[SendString.Length - 1] = CRCArray[1];
                return SendString;
            }
            catch
            {
                // Any exception while building, whether from the payload helper or the number
                // split, returns null instead of a frame, so callers have to check for null before
                // sending.
                return null;
            }
        }

        /// <summary>
        /// 写入flash命令,测试
        /// </summary>
        /// <param name="num"></param>
        /// <param name="Addr"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        public byte[] SetFlashWriteData_Test(int num, int Addr, string context, int nTimes = 0)
        {
            try
            {
                byte[] bybuff = MainFrm.m_Tool.strToToHexByte(context);
                byte[] SendString = new byte[bybuff.Length + 10];
                byte[] CRCArray = new byte[2];
                // Identical to SetFlashWriteData except for the first byte, 0x06 instead of 0x01.
                SendString[0] = 0x06;
                SendString[1] = 0x21;
                SendString[2] = 0x00;
                SendString[3] = 0x00;

                string strValue = num.ToString("X");
                if (strValue.Length <= 2)
                {
                    SendString[4] = 0x00;
                    SendString[5] = System.Convert.ToByte(strValue, 16);
                }
                else
                {
                    SendString[4] = System.Convert.ToByte(strValue.Substring(0, strValue.Length - 2), 16);
                    SendString[5] = System.Convert.ToByte(strValue.Substring(strValue.Length - 2, 2), 16);
                }

                string strValue1 = Addr.ToString("X");
                if (strValue1.Length <= 2)
                {
                    SendString[6] = 0x00;
                    SendString[7] = System.Convert.ToByte(strValue1, 16);
                }
                else
                {
                    SendString[6] = System.Convert.ToByte(strValue1.Substring(0, strValue1.Length - 2), 16);
                    SendString[7] = System.Convert.ToByte(strValue1.Substring(strValue1.Length - 2, 2), 16);
                }

                for (int i = 0; i < bybuff.Length; i++)
                {
                    SendString[8 + i] = bybuff[i];
                }
                MyMath.GetCRC(SendString, ref CRCArray);
                SendString[SendString.Length - 2] = CRCArray[0];
                SendString[SendString.Length - 1] = CRCArray[1];
                return SendString;
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// 写入flash命令,测试
        /// </summary>
        /// <param name="num"></param>
        /// <param name="Addr"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        public byte[] SetFlashWriteData1(int num, int Addr, string context, int nTimes = 0)
        {
            try
            {
                byte[] bybuff = MainFrm.m_Tool.strToToHexByte(context);
                byte[] SendString = new byte[bybuff.Length + 10];
                byte[] CRCArray = new byte[2];
                // First byte 0x06, as in SetFlashWriteData_Test; only the Addr encoding below
                // differs.
                SendString[0] = 0x06;
                SendString[1] = 0x21;
                SendString[2] = 0x00;
                SendString[3] = 0x00;

                string strValue = num.ToString("X");
                if (strValue.Length <= 2)
                {
                    SendString[4] = 0x00;
                    SendString[5] = System.Convert.ToByte(strValue, 16);
                }
                else
                {
                    SendString[4] = System.Convert.ToByte(strValue.Substring(0, strValue.Length - 2), 16);
                    SendString[5] = System.Convert.ToByte(strValue.Substring(strValue.Length - 2, 2), 16);
                }

                // Addr is formatted with at least four hex digits and padded to even length, and
                // its first two bytes are used: 0x1A0 gives "01A0" and bytes 01 A0, as the split
                // elsewhere would. Above 0xFFFF it differs: 0x12345 gives "012345" and 01 23 are
                // placed, with no exception; a negative Addr gives "FFFFFFFF" and FF FF.
                string strValue1 = Addr.ToString("X4");
                int iLens = strValue1.Length;
                if (iLens % 2 != 0)
                {
                    strValue1 = "0" + strValue1;
                }
                iLens = strValue1.Length;
                int lens = iLens / 2;
                byte[] bytes = new byte[lens];  //一个16进制数值到底有多少个16进制数
                string str = "";
                for (int ii = 0; ii < iLens / 2; ii++)  //循环加入数组中
                {
                    str = strValue1.Substring(ii * 2, 2);
                    bytes[ii] = System.Convert.ToByte(str, 16);
                }

                SendString[6] = bytes[0];
                SendString[7] = bytes[1];

                for (int i = 0; i < bybuff.Length; i++)
                {
                    SendString[8 + i] = bybuff[i];
                }
                MyMath.GetCRC(SendString, ref CRCArray);
                SendString[SendString.Length - 2] = CRCArray[0];
                SendString[SendString.Length - 1] = CRCArray[1];
                return SendString;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 写入flash命令,测试
        /// </summary>
        /// <param name="num"></param>
        /// <param name="Addr"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        public byte[] SetFlashWriteData06(int num, int Addr, string context, int nTimes = 0)
        {
            try
            {
                byte[] bybuff = MainFrm.m_Tool.strToToHexByte(context);
                byte[] SendString = new byte[bybuff.Length + 10];
                byte[] CRCArray = new byte[2];
                // Byte for byte the same frame as SetFlashWriteData_Test.
                SendString[0] = 0x06;
                SendString[1] = 0x21;
                SendString[2] = 0x00;
                SendString[3] = 0x00;

                string strValue = num.ToString("X");
                if (strValue.Length <= 2)
                {
                    SendString[4] = 0x00;
                    SendString[5] = System.Convert.ToByte(strValue, 16);
                }
                else
                {
                    SendString[4] = System.Convert.ToByte(strValue.Substring(0, strValue.Length - 2), 16);
                    SendString[5] = System.Convert.ToByte(strValue.Substring(strValue.Length - 2, 2), 16);
                }

                string strValue1 = Addr.ToString("X");
                if (strValue1.Length <= 2)
                {
                    SendString[6] = 0x00;
                    SendString[7] = System.Convert.ToByte(strValue1, 16);
                }
                else
                {
                    SendString[6] = System.Convert.ToByte(strValue1.Substring(0, strValue1.Length - 2), 16);
                    SendString[7] = System.Convert.ToByte(strValue1.Substring(strValue1.Length - 2, 2), 16);
                }

                for (int i = 0; i < bybuff.Length; i++)
                {
                    SendString[8 + i] = bybuff[i];
                }
                MyMath.GetCRC(SendString, ref CRCArray);
                SendString[SendString.Length - 2] = CRCArray[0];
                SendString[SendString.Length - 1] = CRCArray[1];
                return SendString;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 写入flash读取数据
        /// </summary>
        /// <param name="HighBit"></param>
        /// <param name="LowBit"></param>
        /// <param name="HighNum"></param>
        /// <param name="LowNum"></param>
        /// <param name="addr"></param>
        /// <returns></returns>
        public byte[] SetFlashReadData(byte HighBit, byte LowBit, byte HighNum, byte LowNum, int addr)
        {
            // Ten-byte read request: 0x01, 0x20, two zero bytes, HighNum and LowNum, addr high
            // byte first, then the CRC. addr uses the hex-text split, so it must be 0 to 65535,
            // and with no catch here an overflow reaches the caller.
            byte[] SendString = new byte[10];
            byte[] CRCArray = new byte[2];
            SendString[0] = 0x01;
            SendString[1] = 0x20;
            SendString[2] = 0x00;
            SendString[3] = 0x00;
            SendString[4] = HighNum;
            SendString[5] = LowNum;

            string strValue = addr.ToString("X");
            if (strValue.Length <= 2)
            {
                SendString[6] = 0x00;
                SendString[7] = System.Convert.ToByte(strValue, 16);
            }
            else
            {
                SendString[6] = System.Convert.ToByte(strValue.Substring(0, strValue.Length - 2), 16);
                SendString[7] = System.Convert.ToByte(strValue.Substring(strValue.Length - 2, 2), 16);
            }

            MyMath.GetCRC(SendString, ref CRCArray);
            SendString[SendString.Length - 2] = CRCArray[0];
            SendString[SendString.Length - 1] = CRCArray[1];
            return SendString;
        }

        /// <summary>
        /// 写入flash读取数据
        /// </summary>
        /// <param name="HighBit"></param>
        /// <param name="LowBit"></param>
        /// <param name="HighNum"></param>
        /// <param name="LowNum"></param>
        /// <param name="addr"></param>
        /// <returns></returns>
        public byte[] SetFlashReadData_upgrade(byte HighBit, byte LowBit, byte HighNum, byte LowNum, int addr)
        {
            byte[] SendString = new byte[10];
            byte[] CRCArray = new byte[2];
            // Same as SetFlashReadData except for the first byte, 0x06.
            SendString[0] = 0x06;
            SendString[1] = 0x20;
            SendString[2] = 0x00;
            SendString[3] = 0x00;
            SendString[4] = HighNum;
            SendString[5] = LowNum;

            string strValue = addr.ToString("X");
            if (strValue.Length <= 2)
            {
                SendString[6] = 0x00;
                SendString[7] = System.Convert.ToByte(strValue, 16);
            }
            else
            {
                SendString[6] = System.Convert.ToByte(strValue.Substring(0, strValue.Length - 2), 16);
                SendString[7] = System.Convert.ToByte(strValue.Substring(strValue.Length - 2, 2), 16);
            }

            MyMath.GetCRC(SendString, ref CRCArray);
            SendString[SendString.Length - 2] = CRCArray[0];
            SendString[SendString.Length - 1] = CRCArray[1];
            return SendString;
        }

        /// <summary>
        /// 写入flash命令
        /// </summary>
        /// <param name="num"></param>
        /// <param name="Addr"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        public byte[] SetFlashWriteDataStr(int num, int Addr, string context, int nTimes = 0)
        {
            try
            {
                // The payload is the text encoded with Encoding.Default rather than parsed as hex,
                // so its length follows that encoding, which depends on the runtime and system
                // settings; a non-ASCII character may take more than one byte.
                byte[] bybuff = Encoding.Default.GetBytes(context);
                byte[] SendString = new byte[bybuff.Length + 10];
                byte[] CRCArray = new byte[2];
                SendString[0] = 0x01;
                SendString[1] = 0x21;
                SendString[2] = 0x00;
                SendString[3] = 0x00;

                string strValue = num.ToString("X");
                if (strValue.Length <= 2)
                {
                    SendString[4] = 0x00;
                    SendString[5] = System.Convert.ToByte(strValue, 16);
                }
                else
                {
                    SendString[4] = System.Convert.ToByte(strValue.Substring(0, strValue.Length - 2), 16);
                    SendString[5] = System.Convert.ToByte(strValue.Substring(strValue.Length - 2, 2), 16);
                }

                string strValue1 = Addr.ToString("X");
                if (strValue1.Length <= 2)
                {
                    SendString[6] = 0x00;
                    SendString[7] = System.Convert.ToByte(strValue1, 16);
                }
                else
                {
                    SendString[6] = System.Convert.ToByte(strValue1.Substring(0, strValue1.Length - 2), 16);
                    SendString[7] = System.Convert.ToByte(strValue1.Substring(strValue1.Length - 2, 2), 16);
                }

                for (int i = 0; i < bybuff.Length; i++)
                {
                    SendString[8 + i] = bybuff[i];
                }
                MyMath.GetCRC(SendString, ref CRCArray);
                SendString[SendString.Length - 2] = CRCArray[0];
                SendString[SendString.Length - 1] = CRCArray[1];
                return SendString;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 根据当前通讯数据包
        /// </summary>
        /// <param name="HexString"></param>
        /// <param name="code"></param>
        /// <param name="strAdress"></param>
        /// <returns></returns>
        public string GetPacketHex(string HexString, ref FuncCode code, string strAdress)
        {
            // Forwards with a fixed length argument of 400; code changes only when the cut frame's
            // function code is "03" or "10".
            return GetUDPData(HexString, 400, ref code, strAdress);
        }
    }
}
