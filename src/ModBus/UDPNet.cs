using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Net;
using System.Threading;
using System.Diagnostics;
using System.Net.NetworkInformation;//进行网络编程.

namespace RalroNix.ModBus
{
   /// <summary>
   /// Holds one set of socket connection settings as plain fields with matching get/set properties
   /// and no checks. The server port and the retransmission count are kept as strings, so callers
   /// must convert them, as the send overloads below do with Convert.ToInt32 for ports.
   /// </summary>
   public struct SocketConnectData
    {
        private string _SeverIP;
        private string _SeverPort;
        private string _RegistrationPacket;
        private string _RegisterResponsePackage;
        private string _OfflinePackage;
        private string _HeartBeatPacket;
        private string _HeartbeatResponsePacket;
        private string _RetransmissionTimes;
        private bool _RestartUData;
        private int _TimeInterval;
        private int _HeartBeatTime;

        public string SeverIP
        {
            get
            {
                return _SeverIP;
            }

            set
            {
                _SeverIP = value;
            }
        }

        public string SeverPort
        {
            get
            {
                return _SeverPort;
            }

            set
            {
                _SeverPort = value;
            }
        }

        public string RegistrationPacket
        {
            get
            {
                return _RegistrationPacket;
            }

            set
            {
                _RegistrationPacket = value;
            }
        }

        public string RegisterResponsePackage
        {
            get
            {
                return _RegisterResponsePackage;
            }

            set
            {
                _RegisterResponsePackage = value;
            }
        }

        public string OfflinePackage
        {
            get
            {
                return _OfflinePackage;
            }

            set
            {
                _OfflinePackage = value;
            }
        }

        public string HeartBeatPacket
        {
            get
            {
                return _HeartBeatPacket;
            }

            set
            {
                _HeartBeatPacket = value;
            }
        }

        public string HeartbeatResponsePacket
        {
            get
            {
                return _HeartbeatResponsePacket;
            }

            set
            {
                _HeartbeatResponsePacket = value;
            }
        }

        public string RetransmissionTimes
        {
            get
            {
                return _RetransmissionTimes;
            }

            set
            {
                _RetransmissionTimes = value;
            }
        }

        public bool RestartUData
        {
            get
            {
                return _RestartUData;
            }

            set
            {
                _RestartUData = value;
            }
        }

        public int TimeInterval
        {
            get
            {
                return _TimeInterval;
            }

            set
            {
                _TimeInterval = value;
            }
        }

        public int HeartBeatTime
        {
            get
            {
                return _HeartBeatTime;
            }

            set
            {
                _HeartBeatTime = value;
            }
        }
    }

   public class UDPNet:MyNetBase
   {
        public const int BYTENUM = 400;
        /// <summary>
        /// Static, so every UDPNet instance shares one sending socket wrapper; each constructor
        /// call replaces it for all instances.
        /// </summary>
        public static MyNetBase m_MySendNet;
        /// <summary>
        /// The constructor points this at the same object as m_MySendNet, so sending and receiving
        /// go through one wrapper.
        /// </summary>
        public static MyNetBase m_MyRevNet;
        public IPEndPoint m_SendPoint;
        public IPEndPoint m_RevPoint;
        public bool m_IsNewSocket = false;
        public IPEndPoint[] m_StartSendPoint = new IPEndPoint[10];

        private byte[] m_SendData = new byte[1024];
        /// <summary>
        /// Loop flag for RevThread: the receive loop keeps running only while this is true.
        /// </summary>
        public bool m_IsSocketRev = false;
        private Thread revthread = null;
        /// <summary>
        /// Static buffer shared by all instances; RevThread replaces it with each new read instead
        /// of filling it in place.
        /// </summary>
        private static byte[] m_ReceiveData = new byte[1024];       
        /// <summary>
        /// If creating the UDP wrapper throws, the error is shown in a message box and the object
        /// is still constructed.
        /// </summary>
        public UDPNet()
        {
            try
            {
                m_MySendNet = new MyNetBase(NetStyleWork.UDP);
                m_MyRevNet = m_MySendNet;
                m_IsSocketRev = true;
               
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }


      /// <summary>
      /// The send and receive endpoints share one port; the receive endpoint takes its address from
      /// m_IpRevPoint rather than from the argument.
      /// </summary>
      public void SetSendPoint(string m_sAddress="192.168.1.255",int m_nPort=9988)
        {
           
            m_SendPoint = new IPEndPoint(IPAddress.Parse(m_sAddress), m_nPort);
            m_RevPoint = new IPEndPoint(IPAddress.Parse(m_IpRevPoint), m_nPort);
           
        }

        /// <summary>
        /// The string goes out to m_SendPoint, so SetSendPoint must run first. A blank or
        /// whitespace-only string returns false without sending. The text is encoded with
        /// Encoding.Default, the system code page on .NET Framework, so the receiver must decode
        /// with the same code page.
        /// </summary>
        public bool Send(string strSendData, int no)
        {
            byte[] bagData;
            if (strSendData.Trim() == "")
            {
                return false;
            }
            else
            {
                 bagData = Encoding.Default.GetBytes(strSendData);
             
                 try
                 {
                 m_MySendNet.Send(bagData, m_SendPoint);

                 }
                 catch (SocketException ex)
                 {
                     MessageBox.Show(ex.ToString());
                     return false;
                 }
                 catch (System.Exception ex)
                 {
                     MessageBox.Show(ex.ToString());
                     return false;
                 }
                return true ;
            }
        }

        /// <summary>
        /// An empty buffer returns false without sending; any send error is shown in a message box
        /// and returns false.
        /// </summary>
        public bool Send(byte[] buf, IPEndPoint point,int times)
        {
            if (buf.Length <= 0)
            {
                return false;
            }
            else
            {
                try
                {
                    m_MySendNet.Send(buf, point);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Address and port are parsed inside the try, so a bad address or a non-numeric port is
        /// reported in a message box and returns false, like a send failure. The encoded bytes
        /// overwrite the instance field m_SendData.
        /// </summary>
        public bool Send(string strSendData, string point, string port)
        {
            if (strSendData.Trim() == "")
            {
                return false;
            }
            else
            {
                try
                {
                    IPEndPoint epRemote = new IPEndPoint(IPAddress.Parse(point), Convert.ToInt32(port));
                    m_SendData = Encoding.Default.GetBytes(strSendData);
                    m_MySendNet.Send(m_SendData, epRemote);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Same as the string overload, but failures return false without any message box.
        /// </summary>
        public bool Send(byte[] buf, string point, string port)
        {
            if (buf.Length == 0)
            {
                return false;
            }
            else
            {
                try
                {
                    IPEndPoint epRemote = new IPEndPoint(IPAddress.Parse(point), Convert.ToInt32(port));
                    m_MySendNet.Send(buf, epRemote);
                }
                catch (System.Exception)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// EndInvoke is called right after BeginInvoke, so the caller waits until Receive returns;
        /// Receive only starts a thread, so the wait is short. Delegate BeginInvoke works only on
        /// .NET Framework.
        /// </summary>
        public void ReceiveData()
        {
            beginInvokeDelegate asynSend = new beginInvokeDelegate(Receive);
            IAsyncResult result = asynSend.BeginInvoke(null, null);
            asynSend.EndInvoke(result);
        }

        private void Receive()
        {
            // The thread is created once per instance; revthread is never reset, so later calls do
            // nothing.
            if (revthread == null)
            {
                revthread = new Thread(new ThreadStart(RevThread));
                // As a background thread it does not keep the process alive when the forms close.
                revthread.IsBackground = true;
                revthread.Name = "BoardCastThread";
                revthread.Start();

                m_IsSocketRev = true;
            }
        }

        /// <summary>
        /// 接收線程
        /// </summary>
        private void RevThread()
        {
            int available = 0;
            int visitNum = 0;

            // The number of local addresses sets how many broadcast clients are polled in turn.
            // With 3 addresses, visitNum cycles 0, 1, 2, 0, and so on.
            int LocalIPsNum = GetLocalIPNum();

            m_ReceiveData = new byte[1024];
       
            while (m_IsSocketRev)
            {
                // The endpoint is rebuilt each pass from m_IpRevPoint, which the previous pass may
                // have set to the last sender's address.
                IPEndPoint point = new IPEndPoint(IPAddress.Parse(m_IpRevPoint), Convert.ToInt32(m_IpPort));

                try
                {
                    MainFrm.SleepOnTime(1, 10,false);
                    // A missing client array or an empty slot at the current index ends the whole
                    // process after a message, rather than just this thread.
                    if ( MyNetBase.m_UdpBroadcastClient==null|| visitNum < 0|| visitNum >= MyNetBase.m_UdpBroadcastClient.Length ||MyNetBase.m_UdpBroadcastClient[visitNum] == null){

                        if (MainFrm.m_LangeageSelect == Language.Chinese)
                             MessageBox.Show("设备与电脑直连时请先连接好设备再打开配置软件,即将退出程序，再次打开即可!");
                        else
                             MessageBox.Show("Please make sure the device connected first, then open RalroNix configuration software!");

                        System.Environment.Exit(0);
                        return;
                    }

                    available = MyNetBase.m_UdpBroadcastClient[visitNum].Available;//收到的数据结果 网络接收数据的可读性

                    // When the current client has nothing waiting, the loop moves to the next
                    // client without reading, so one idle interface does not block the others.
                    if (available <= 0)
                    {
                        visitNum++;
                        visitNum %= LocalIPsNum;
                        continue;
                    }

                        // The read fills point with the sender's endpoint; the data is turned into
                        // a hex string that the code below tests.
                        m_ReceiveData = ReceiveFromALL(visitNum, ref point);
                        m_RcvByteResult = MainFrm.m_Tool.ToHexString1(m_ReceiveData);
                        // An IPv4 endpoint prints as address:port, so the first part of the split
                        // is the sender's address.
                        string[] ipinfo = point.ToString().Split(':');
                        m_IpRevPoint = ipinfo[0];

                }
                catch (SocketException)
                {
                    MessageBox.Show("RevThread：Socket接受数据出错!");
                    m_RcvByteResult = string.Empty;
                }
                catch (System.Exception)
                {
                    MessageBox.Show("RevThread：接受数据出错!");
                    m_RcvByteResult = string.Empty;
                }

                // A hex result of two characters or fewer after trimming is not recorded; after an
                // exception the result is empty, so that pass is skipped here too.
                if (m_RcvByteResult.Trim().Length > 2)
                {
                    try
                    {
                        //保存地址
                       string localip="";
                       string key = point.ToString();
                        int LocalIPsNum1 = GetLocalIPNum();
                        int i = 0;
                        // GetLocalIP is 1-based, hence i + 1. The search stops early if the sender
                        // is already in m_DictCOMInfo or its address is one of this machine's own
                        // addresses, so echoes of local broadcasts are ignored.
                        for (; i < LocalIPsNum1; ++i)
                        {
                             localip = GetLocalIP(i + 1);
                            if (MainFrm.m_DictCOMInfo.ContainsKey(point.ToString()) || key.StartsWith(localip + ":"))
                            {
                                break;
                            }
                        }
                        // The loop ran to the end without a match, so this is a new remote device.
                        if (i >= LocalIPsNum1)
                        {                    
                            // The key is the COM dictionary's count before the new device is
                            // added, giving keys 0, 1, 2 in discovery order. The value records the
                            // local endpoint and client index that heard the device, so later
                            // sends can pick the same interface. A key that already exists makes
                            // Add throw, and the catch below shows that as a message.
                            MainFrm.m_DictSendInfo.Add(MainFrm.m_DictCOMInfo.Count.ToString(), UDPNet.m_UdpBroadcastClient[visitNum].Client.LocalEndPoint.ToString() + ":" + visitNum.ToString());
                            MainFrm.m_DictCOMInfo.Add(point.ToString(), m_RcvByteResult);
                            // Rebuilds the dictionary ordered by endpoint text; the order is by
                            // string comparison, not numeric, so the addresses are not in numeric
                            // order.
                            MainFrm.m_DictCOMInfo = (from r in MainFrm.m_DictCOMInfo orderby r.Key select r).ToDictionary(r => r.Key, r => r.Value);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    finally {

                        Trace.WriteLine("获取字典数据");
                    }
                }
                   // The index moves on after every read as well, so the clients are served in
                   // turn even when one keeps receiving.
                   visitNum++;
                   visitNum %= LocalIPsNum;
                   
            }
        }
                     
        /// <summary>
        /// Closes only the shared base client; the broadcast clients polled by RevThread and the
        /// m_IsSocketRev flag are left as they are.
        /// </summary>
        public override void Close()
        {
            if (MyNetBase.m_UdpBaseClient != null)
            {
                MyNetBase.m_UdpBaseClient.Close();
            }
        }

       /// <summary>
       ///  ping 测试 获取网线
       /// </summary>
        public void GetAllIPs()
        {
            //獲取本機的ip地址
            string IPadd = GetLocalIP(1);   //第一个IPv4地址
            // Drops the last octet of the first local IPv4 address: "a.b.c.d" becomes "a.b.c", the
            // prefix for the scan.
            string IPNum = IPadd.Remove(IPadd.LastIndexOf('.'));
            // Pings hosts .1 through .255 on that prefix, each with its own Ping object and a 1000
            // ms timeout. SendAsync returns at once, so all the pings run at the same time and
            // their results arrive in the handler below.
            for (int i = 1; i <= 255; ++i)
            {
                Ping _myPing = new Ping();
                _myPing.PingCompleted += new PingCompletedEventHandler(_myPing_PingCompleted);
                string ip = IPNum + "." + i.ToString();
                _myPing.SendAsync(ip, 1000, null);
            }
        }

        private void _myPing_PingCompleted(object sender, PingCompletedEventArgs e)
        {
            if (e.Reply.Status == IPStatus.Success)
            {
            }
        }
    }
}
