/*
 * Checks the byte frames MyNetBase builds for Modbus, the UDP search, read and write commands and
 * Flash access, and the UDP sending of UDPNet, using loopback addresses. Most frames are checked
 * by their head plus a CRC test rather than by fixed CRC bytes. The socket tests swap or
 * reconfigure the static clients shared with the application, and one of them restores the
 * previous base client when done.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using RalroNix.ModBus;
using Xunit;

namespace RalroNix.Tests
{
    /// <summary>
    /// MyNetBase的通讯帧与CRC，UDPNet的发送
    /// </summary>
    public class ProtocolTests
    {
        private readonly MyNetBase m_Net = new MyNetBase();

        private static byte[] Hex(string hex)
        {
            return hex.Split(' ').Select(h => Convert.ToByte(h, 16)).ToArray();
        }

        //帧头为head，最后两个字节为整帧的Modbus CRC（低字节在前）
        private static void AssertFrame(string head, byte[] frame)
        {
            Assert.Equal(Hex(head), frame.Take(frame.Length - 2).ToArray());
            byte[] check = frame.Concat(new byte[2]).ToArray();
            byte[] crc = new byte[2];
            MyMath.GetCRC(check, ref crc);
            Assert.Equal(new byte[] { 0, 0 }, crc);
        }

        [Fact]
        public void ModbusFramesCarryTheCrc()
        {
            // 01 03 00 00 00 0A with CRC C5 CD is the usual Modbus read example, so this pins the
            // byte order: low CRC byte first.
            Assert.Equal(Hex("01 03 00 00 00 0A C5 CD"), m_Net.SetModbusReadData(1, 3, 0, 0, 0, 0x0A));
            //字节数取偶数
            AssertFrame("01 10 00 20 00 02 04 0A 0B 0C 0D", m_Net.SetModbusWriteData16(1, 0x10, 0x20, 5, new byte[] { 0x0A, 0x0B, 0x0C, 0x0D, 0x0E }));
        }

        [Fact]
        public void UdpReadFrames()
        {
            AssertFrame("01 24 00 00 00 00", m_Net.SetUdpReadData(true, 0, 0, 0, 0, 0, 0, 0, 0));
            //位置按半字节拆开，高位在前
            AssertFrame("01 22 12 34 56 78 00 01 02 0C", m_Net.SetUdpReadData(false, 0x12, 0x34, 0x56, 0x78, 0, 0, 0x12C));
            // 0x12C is sent as 00 01 02 0C, one nibble per byte; with 0xFF as the fifth argument,
            // the last argument, 5, is added as four more bytes.
            AssertFrame("01 22 12 34 56 78 00 01 02 0C 00 00 00 05", m_Net.SetUdpReadData(false, 0x12, 0x34, 0x56, 0x78, 0xFF, 0, 0x12C, 5));
        }

        [Fact]
        public void UdpWriteFrames()
        {
            // With 0xFF first, the value is written as two bytes, 00 56; with 0x01 first, the
            // frame ends after the address 03 04 and the value is left out.
            AssertFrame("01 21 FF 01 12 34 00 56", m_Net.SetUdpWriteData(0xFF, 0x01, 0x1234, 0x56));
            AssertFrame("01 21 01 02 03 04", m_Net.SetUdpWriteData(0x01, 0x02, 0x0304, 0x56));
            // 1.5 goes out as 00 00 C0 3F, the IEEE single 0x3FC00000 with its low byte first;
            // with 0x80 and a trailing 0, no value follows.
            AssertFrame("01 23 00 10 FF 01 00 00 C0 3F", m_Net.SetUdpWriteData16(0x00, 0x10, 0xFF, 0x01, 0, "1.5"));
            AssertFrame("01 23 00 10 80 01", m_Net.SetUdpWriteData16(0x00, 0x10, 0x80, 0x01, 0, "1.5", 0));
        }

        [Fact]
        public void FlashFrames()
        {
            // A 16-bit argument is written high byte first, so 0x34 becomes 00 34.
            AssertFrame("01 20 00 00 00 20 12 34", m_Net.SetFlashReadData(0, 0, 0x00, 0x20, 0x1234));
            AssertFrame("01 20 00 00 00 20 00 34", m_Net.SetFlashReadData(0, 0, 0x00, 0x20, 0x34));
            AssertFrame("01 21 00 00 01 05 20 00 AA BB", m_Net.SetFlashWriteData(0x105, 0x2000, "AA BB"));
            AssertFrame("06 21 00 00 00 05 00 34 AA", m_Net.SetFlashWriteData1(5, 0x34, "AA"));
            AssertFrame("06 23 01 02 00 05", m_Net.SetConfData(FuncCode.WriteConfInf, HighAddrRegist.One, LowAddrRegist.Two, 0, 5));
        }

        [Fact]
        public void ParsedStrings()
        {
            Assert.Equal(0x1A, m_Net.HexStringToInt("1A"));
            Assert.True(m_Net.IsIpaddress("10.0.0.255"));
            Assert.False(m_Net.IsIpaddress("10..0.1"));
            Assert.False(m_Net.IsIpaddress("10.a.0.1"));
            //取出23...2A之间的包，功能码03为读Flash
            FuncCode code = FuncCode.ReadConfInf;
            // Bytes before 23 and after 2A are dropped, and the ref code is overwritten from the
            // byte after 23.
            Assert.Equal("230300010002CD2A", m_Net.GetPacketHex("FF230300010002CD2AFF", ref code, ""));
            Assert.Equal(FuncCode.ReadFlashAll, code);
        }

        [Fact]
        public void UdpNetPutsTheFrameOnTheWire()
        {
            using (UdpClient receiver = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.2"), 0)))
            {
                receiver.Client.ReceiveTimeout = 3000;
                string port = ((IPEndPoint)receiver.Client.LocalEndPoint).Port.ToString();
                UDPNet client = MainFrm.m_UdpNetClient;
                client.SetUdpBaseClient(0);
                byte[] frame = client.SetUdpReadData(true, 0, 0);

                Assert.True(client.Send(frame, "127.0.0.2", port));

                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                Assert.Equal(frame, receiver.Receive(ref from));

                //发送地址取参数，发送给定的字符串
                client.SetSendPoint("127.0.0.2", Convert.ToInt32(port));
                Assert.Equal(receiver.Client.LocalEndPoint, client.m_SendPoint);
                Assert.True(client.Send("AB", 0));
                Assert.Equal(new byte[] { 0x41, 0x42 }, receiver.Receive(ref from));

                //给定地址时发往该地址，而不是发送地址
                client.SetSendPoint("127.0.0.1", 9);
                Assert.True(client.Send(frame, (IPEndPoint)receiver.Client.LocalEndPoint, 1));
                Assert.Equal(frame, receiver.Receive(ref from));
                Assert.True(client.Send("CD", "127.0.0.2", port));
                Assert.Equal(new byte[] { 0x43, 0x44 }, receiver.Receive(ref from));
            }
        }

        [Fact]
        public void BaseClientGetsTheAnswerAndConnectsToTheGivenPort()
        {
            // The base client is static and shared, so it is swapped for a loopback socket and put
            // back in finally.
            UdpClient saved = MyNetBase.m_UdpBaseClient;
            using (UdpClient device = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.2"), 0)))
            using (UdpClient client = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                MyNetBase.m_UdpBaseClient = client;
                IPEndPoint to = (IPEndPoint)device.Client.LocalEndPoint;
                device.Client.ReceiveTimeout = 3000;
                try
                {
                    //发送请求，等到设备应答
                    Task answer = Task.Run(() =>
                    {
                        // The device side answers one datagram with 01 22 to whatever address sent
                        // it.
                        IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                        device.Receive(ref from);
                        device.Send(new byte[] { 0x01, 0x22 }, 2, from);
                    });
                    // GetAllData sends the frame through the base client and returns the reply as
                    // dash-separated hex bytes.
                    Assert.Equal("01-22", m_Net.GetAllData(m_Net.SetUdpReadData(true, 0, 0), to));
                    answer.Wait();

                    Assert.True(m_Net.Connect("127.0.0.2", to.Port.ToString()));
                    // Connect uses the static base client, whose remote endpoint becomes the
                    // device's address and port.
                    Assert.Equal(to, client.Client.RemoteEndPoint);
                }
                finally
                {
                    MyNetBase.m_UdpBaseClient = saved;
                }
            }
        }
    }
}
