/*
 * Checks helpers against fixed expected values: hex and ASCII string conversion, fixed-length byte
 * buffers, IP parsing and range checks, binary serialisation round trips, and the Flash addresses
 * CONSTDATA.setpara computes from the page size and MainFrm.CurrDeviceVer. The tool is the
 * application's shared static instance. FlashLayout changes the static version number without
 * restoring it.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using RalroNix.ModBus;
using RalroNix.UsualClass;
using Xunit;

namespace RalroNix.Tests
{
    /// <summary>
    /// EncodingTool的转换，SerializationUnit的序列化，CONSTDATA的Flash地址
    /// </summary>
    public class HelperTests
    {
        private readonly EncodingTool m_Tool = MainFrm.m_Tool;

        [Fact]
        public void HexAndAsciiStrings()
        {
            Assert.Equal("41 42 31", m_Tool.AsciiToHexstr("AB1"));
            Assert.Equal("AB1", m_Tool.HexstrToAscii("41 42 31", System.Text.Encoding.UTF8));
            Assert.Equal("01AB", m_Tool.ToHexString1(new byte[] { 0x01, 0xAB }));
            //奇数位在后面补0
            Assert.Equal(new byte[] { 0x01, 0x0F, 0x30 }, m_Tool.strToToHexByte("01 0F 3"));
            //ASCII：一个字符一个字节
            Assert.Equal(new byte[] { 0x41, 0x42, 0x31 }, EncodingTool.EncodingASCII("AB1"));
            Assert.Equal("AB1", m_Tool.DecodingASCII(new byte[] { 0x41, 0x42, 0x31 }));
            Assert.Equal("AB1", EncodingTool.HexToASCII("414231"));
            Assert.True(EncodingTool.IsHexadecimal("0aF9"));
            Assert.False(EncodingTool.IsHexadecimal("xyz12"));
        }

        [Fact]
        public void FixedLengthBytes()
        {
            Assert.Equal(new byte[] { 0x41, 0x42, 0, 0 }, m_Tool.GetFixLengthByte("AB", 4));
            Assert.Equal(new byte[] { 0x41, 0x42, 0x43 }, m_Tool.GetFixLengthByte16("ABCDEF", 3));
            Assert.Equal(new byte[] { 0x01, 0xAF, 0, 0 }, m_Tool.GetFixLengthByte161("01AF", 4));
        }

        [Fact]
        public void IpStrings()
        {
            Assert.Equal("192.168.1.10", m_Tool.BytesToIP(192, 168, 1, 10));
            Assert.Equal(new byte[] { 10, 0, 0, 255 }, m_Tool.BytesToIP("10.0.0.255"));
            Assert.True(m_Tool.IsRightIP("10.0.0.255"));
            // A non-numeric segment throws FormatException instead of returning false, so callers
            // of IsRightIP must catch it.
            Assert.ThrowsAny<System.FormatException>(() => m_Tool.IsRightIP("10.0.x.1"));
            //每段0~255，含两端
            Assert.True(m_Tool.IsRightIP("255.255.255.0"));
            Assert.False(m_Tool.IsRightIP("10.0.0.256"));
            Assert.False(m_Tool.IsRightIP("10.-1.0.1"));
            // 600 passes against 600 and 0, and 601 does not; 1.5 fails although it lies in range,
            // so only whole numbers are accepted.
            Assert.True(m_Tool.FigSingleData(600, 600, 0));
            Assert.False(m_Tool.FigSingleData(601, 600, 0));
            Assert.False(m_Tool.FigSingleData(1.5f, 600, 0));
            //IP与32位数值互转
            Assert.Equal(0x0A000105u, m_Tool.IPToByte("10", "0", "1", "5"));
            Assert.Equal(new[] { "10", "0", "1", "5" }, m_Tool.ByteToIP(0x0A000105u));
        }

        [Fact]
        public void SerializationRoundTrip()
        {
            List<int> list = new List<int> { 1, 2, 3 };
            Assert.Equal(list, (List<int>)SerializationUnit.DeserializeObject(SerializationUnit.SerializeObject(list)));
            //只有序列化写入的字节
            using (MemoryStream stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, list);
                Assert.Equal(stream.ToArray(), SerializationUnit.SerializeObject(list));
            }

            Dictionary<string, object> dic = new Dictionary<string, object> { { "ip", "127.0.0.2" }, { "port", 9988 } };
            Assert.Equal(dic, SerializationUnit.DeserializeDic(SerializationUnit.SerializeDic(dic)));
            // An empty dictionary serialises to null, not to an empty array.
            Assert.Null(SerializationUnit.SerializeDic(new Dictionary<string, object>()));
        }

        [Fact]
        public void FlashLayout()
        {
            CONSTDATA data = new CONSTDATA();
            MainFrm.CurrDeviceVer = 349;
            data.setpara(0);
            // The page is 2048 for setpara(0), and the region addresses below are whole pages: 1,
            // 2, 3, 8 and 6 of them.
            Assert.Equal(2048, data.get_page());
            Assert.Equal(new[] { 2048, 4096, 6144, 16384, 12288 }, new[] { data.A_ModbusRule, data.A_SERVER, data.A_NetDataPack, data.A_LogInfo, data.A_DeviceDescr });
            // The MQTT fields start 32 bytes into the device description area and are 64 bytes
            // apart at version 349, so field 3 is 12320 plus 192.
            Assert.Equal(new[] { 12320, 12384, 12448, 12512, 12576 }, new[] { data.A_MqttClientId, data.A_MqttUsename, data.A_MqttPassword, data.A_Publish, data.A_Subscribe });
            Assert.Equal(12320 + 3 * 64, data.A_MQTT(3, 349));
            // Network data packs are 62 bytes each, and server 2's five packs follow server 1's
            // five.
            Assert.Equal(6144 + 5 * 62 + 2 * 62, data.GetNetDataAddr2(2));

            //350版起用户名80字节，密码150字节
            MainFrm.CurrDeviceVer = 350;
            data.setpara(0);
            // From version 350 the gaps after the user name and the password grow to 80 and 150
            // bytes: 12384 + 80 = 12464, and 12464 + 150 = 12614.
            Assert.Equal(new[] { 12320, 12384, 12464, 12614, 12678 }, new[] { data.A_MqttClientId, data.A_MqttUsename, data.A_MqttPassword, data.A_Publish, data.A_Subscribe });
            Assert.Equal(12614, data.A_MQTT(3, 350));

            data.setpara(1);
            Assert.Equal(4096, data.get_page());
            // With setpara(1) the page is 4096; most regions double, but the log area is nine
            // pages, not eight.
            Assert.Equal(new[] { 4096, 8192, 12288, 36864, 24576 }, new[] { data.A_ModbusRule, data.A_SERVER, data.A_NetDataPack, data.A_LogInfo, data.A_DeviceDescr });
            // The expected value is four 64-byte steps past 24608 even though CurrDeviceVer is
            // still 350.
            Assert.Equal(24608 + 4 * 64, data.A_Subscribe);
            Assert.Equal(12288 + 62, data.GetNetDataAddr1(1));
        }
    }
}
