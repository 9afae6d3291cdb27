/*
 * Checks that MainFrm.m_Settings writes the static MainFrm.m_ComData configuration to an INI file
 * in the temp directory and reads it back. SetValues fills a fixed set of fields from its
 * arguments; each test saves, overwrites the values with others, then loads or inspects the file.
 * Text turns fixed-length byte fields back into strings by dropping NUL padding. All tests share
 * one file path and the static configuration.
 */
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace RalroNix.Tests
{
    /// <summary>
    /// 配置文件的保存与读取（Settings + INIHelper）
    /// </summary>
    public class SettingsTests
    {
        /// <summary>
        /// xUnit builds a new instance per test, but the path is the same each time.
        /// </summary>
        private readonly string m_File = Path.Combine(Path.GetTempPath(), "RalroNixSettingsTests.ini");

        private static void SetValues(byte id, string server, ushort port, byte type, string content, string mqttId)
        {
            MainFrm.m_ComData.m_Config.ms_id = id;
            MainFrm.m_ComData.m_Config.dhcp = 1;
            MainFrm.m_ComData.m_Config.local.ip = new byte[] { 10, 0, 0, id };
            MainFrm.m_ComData.m_Device.content = MainFrm.m_Tool.GetFixLengthByte("RAS-" + id, 32);
            MainFrm.m_ComData.m_Net.upip[0].Upip = MainFrm.m_Tool.GetFixLengthByte(server, 40);
            MainFrm.m_ComData.m_Net.upport[0] = port;
            MainFrm.m_ComData.m_Net.slaveip[4].Slaveip = new byte[] { 10, 0, 1, id };
            MainFrm.m_ComData.m_Modbus.Read.len = 1;
            // The start address reuses the port value, so the 502 check confirms this field
            // round-trips too.
            MainFrm.m_ComData.m_Modbus.Read.dev[0].StartAddr = port;
            MainFrm.m_ComData.m_NetDataPacks.NetPackHeart2.type = type;
            // For the three-character content used below this is 3, which Load must restore.
            MainFrm.m_ComData.m_NetDataPacks.NetPackHeart2.len = (byte)content.Length;
            MainFrm.m_ComData.m_NetDataPacks.NetPackHeart2.content = MainFrm.m_Tool.GetFixLengthByte(content, 60);
            MainFrm.m_ComData.m_Device.MqttId = MainFrm.m_Tool.GetFixLengthByte(mqttId, 64);
        }

        private static string Text(byte[] bytes)
        {
            return Encoding.Default.GetString(bytes).TrimEnd('\0');
        }

        [Fact]
        public void SaveThenLoadGivesBackTheValues()
        {
            // File.Delete does not throw on a missing file, so this just clears leftovers from
            // other tests.
            File.Delete(m_File);
            SetValues(7, "iot.example.com", 502, 1, "\u0001\u000F1", "dev-7");
            MainFrm.m_Settings.m_sChangeFileName = m_File;
            // The file name passed here differs from m_File, yet the load below reads m_File, so
            // the test expects Save to write to m_sChangeFileName.
            Assert.True(MainFrm.m_Settings.Save("ignored.ini"));

            // Different values go in before loading, so each assertion passes only if Load
            // restored it.
            SetValues(9, "other", 1, 0, "X", "other");
            Assert.True(MainFrm.m_Settings.Load(m_File));

            Assert.Equal(7, MainFrm.m_ComData.m_Config.ms_id);
            Assert.Equal(new byte[] { 10, 0, 0, 7 }, MainFrm.m_ComData.m_Config.local.ip);
            Assert.Equal("RAS-7", Text(MainFrm.m_ComData.m_Device.content));
            Assert.Equal("iot.example.com", Text(MainFrm.m_ComData.m_Net.upip[0].Upip));
            Assert.Equal(502, MainFrm.m_ComData.m_Net.upport[0]);
            Assert.Equal(new byte[] { 10, 0, 1, 7 }, MainFrm.m_ComData.m_Net.slaveip[4].Slaveip);
            Assert.Equal(502, MainFrm.m_ComData.m_Modbus.Read.dev[0].StartAddr);
            Assert.Equal(1, MainFrm.m_ComData.m_NetDataPacks.NetPackHeart2.type);
            Assert.Equal(3, MainFrm.m_ComData.m_NetDataPacks.NetPackHeart2.len);
            Assert.Equal("\u0001\u000F1", Text(MainFrm.m_ComData.m_NetDataPacks.NetPackHeart2.content));
            Assert.Equal("dev-7", Text(MainFrm.m_ComData.m_Device.MqttId));
        }

        [Fact]
        public void SavingAgainReplacesValuesAndKeepsTheRest()
        {
            // A section Save does not own is placed first to show it survives.
            File.WriteAllLines(m_File, new[] { "[Other]", "key=value" });
            MainFrm.m_Settings.m_sChangeFileName = m_File;
            SetValues(7, "first", 502, 0, "A", "a");
            MainFrm.m_Settings.Save(m_File);
            SetValues(8, "second", 503, 0, "B", "b");
            MainFrm.m_Settings.Save(m_File);

            string[] lines = File.ReadAllLines(m_File);
            Assert.Equal(new[] { "[Other]", "key=value" }, lines.Take(2));
            // Single rather than Contains fails if the second save appended keys instead of
            // replacing them.
            Assert.Single(lines, "ms_id=8");
            Assert.Single(lines, "upip[0]=second");
        }

        [Fact]
        public void FileWithoutASectionIsRefused()
        {
            SetValues(7, "iot.example.com", 502, 0, "A", "a");
            MainFrm.m_Settings.m_sChangeFileName = m_File;
            MainFrm.m_Settings.Save(m_File);
            string[] lines = File.ReadAllLines(m_File);
            // Drops the lines from [M_Net] up to, but not including, [M_NetDataPacks], removing
            // that whole section.
            File.WriteAllLines(m_File, lines.TakeWhile(l => l != "[M_Net]").Concat(lines.SkipWhile(l => l != "[M_NetDataPacks]")));

            Assert.False(MainFrm.m_Settings.Load(m_File));
            // A missing file is refused the same way as an incomplete one.
            Assert.False(MainFrm.m_Settings.Load(m_File + ".missing"));
        }
    }
}
