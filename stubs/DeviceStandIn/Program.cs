// 设备替身：代替一台RalroNix M系列网络IO模块（不是真实设备，只回答搜索）。
// 在 地址:9988 上接收UDP，对每个搜索帧（功能码0x24）回答：
// 01 24 00 00 00 00 + 设备类型码(2字节，高字节在前) + 版本号(2字节，高字节在前) + 设备信息文字 + Modbus CRC。
// 用法：mono DeviceStandIn.exe 类型码 版本号 设备信息 [地址，默认127.0.0.2]
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using RalroNix.ModBus;

namespace DeviceStandIn
{
    class Program
    {
        static void Main(string[] args)
        {
            int type = Convert.ToInt32(args[0]);
            int version = Convert.ToInt32(args[1]);
            byte[] text = Encoding.UTF8.GetBytes(args[2]);
            string address = args.Length > 3 ? args[3] : "127.0.0.2";

            byte[] reply = new byte[10 + text.Length + 2];
            reply[0] = 0x01;
            reply[1] = 0x24;
            reply[6] = (byte)(type >> 8);
            reply[7] = (byte)type;
            reply[8] = (byte)(version >> 8);
            reply[9] = (byte)version;
            text.CopyTo(reply, 10);
            byte[] crc = new byte[2];
            MyMath.GetCRC(reply, ref crc);
            reply[reply.Length - 2] = crc[0];
            reply[reply.Length - 1] = crc[1];

            UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Parse(address), 9988));
            Console.WriteLine("listening on " + address + ":9988");
            while (true)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] frame = udp.Receive(ref from);
                if (frame.Length >= 2 && frame[1] == 0x24)
                {
                    udp.Send(reply, reply.Length, from);
                }
            }
        }
    }
}
