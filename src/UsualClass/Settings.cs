/*
 * Copies the program's device configuration between an ini file and the shared structures reached
 * through MainFrm.m_ComData. Load reads each key with INIHelper.Read, converts it with Convert and
 * stores it. Save turns the same fields back into strings and writes them with INIHelper.Write.
 * Both walk the same sections in the same order, under matching key names, so a file written by
 * Save is read back by Load: M_Config with its local-network and serial sub-sections, the Modbus
 * read and write rule tables, M_Net, the M_NetDataPacks packet templates, and the log head
 * counters. Each method runs five separate try blocks. A failure in any of the first three returns
 * false at once and keeps whatever the earlier steps already did, while failures in the last two
 * are ignored and the method still returns true.
 */
using System;
using System.Text;

namespace RalroNix.UsualClass
{
    /// <summary>
    /// Keeps only the file-name fields and a default password itself. Every value that Load and
    /// Save move lives in MainFrm.m_ComData, so calling either method on any instance reads or
    /// changes that shared state.
    /// </summary>
    public class Settings
    {
        #region 成员变量
        public string m_sFileName = "Settings.ini";
        /// <summary>
        /// Save replaces its own argument with this path, so this field must hold the target ini
        /// path before Save is called.
        /// </summary>
        public string m_sChangeFileName = string.Empty;
        //[系统设置]
        public string m_LandPassword = "1234";//登录密码
        #endregion
        #region 构造函数
        public Settings()
        {
        }
        #endregion
        #region 从Setting.ini文件读取参数
        /// <summary>
        /// Reads every setting from the ini file at strFilePath into MainFrm.m_ComData. It returns
        /// false if the configuration, Modbus or M_Net block throws. Values are assigned as soon as
        /// they are read, so a false result leaves m_ComData holding new values up to the failing
        /// key and the earlier values after it. Numeric keys go through Convert.ToByte, ToUInt16,
        /// ToUInt32 or ToSingle. A non-numeric entry, or one outside the target range (for example
        /// 300 for a byte or -1 for a UInt16), throws and ends its block.
        /// </summary>
        public bool Load(string strFilePath)
        {
            string secName = string.Empty;
            string keyName = string.Empty;
            try
            {
                secName = "M_Config";

                // ms_id must parse to 0–255. Anything else throws here, and Load returns false
                // before any other field has been touched.
                MainFrm.m_ComData.m_Config.ms_id = Convert.ToByte(INIHelper.Read(secName, "ms_id", strFilePath));

                // The ini text and a length of 60 go to m_Tool.GetFixLengthByte16. The returned
                // array is stored in m_Device.content as it is, and Save later decodes that same
                // array with Encoding.Default.
                byte[] DeviceMess = MainFrm.m_Tool.GetFixLengthByte16(INIHelper.Read(secName, "DeviceMess", strFilePath), 60);  //临时读取ini文件转为字节流60长度数据                                                                                                                                                                  
                MainFrm.m_ComData.m_Device.content = DeviceMess;                                                                 //给设备名称赋值

                MainFrm.m_ComData.m_Config.comretry = Convert.ToByte(INIHelper.Read(secName, "comretry", strFilePath));
                MainFrm.m_ComData.m_Config.D1Type = Convert.ToByte(INIHelper.Read(secName, "D1Type", strFilePath));
                MainFrm.m_ComData.m_Config.dhcp = Convert.ToByte(INIHelper.Read(secName, "dhcp", strFilePath));
                // listenport is parsed as UInt16, so it accepts 0–65535; a value such as 70000
                // throws and aborts the block.
                MainFrm.m_ComData.m_Config.listenport = Convert.ToUInt16(INIHelper.Read(secName, "listenport", strFilePath));

                secName = "M_Config_M_Local";
                for (int i = 0; i < 4; i++)
                {
                    keyName = "ip[" + i.ToString() + "]";
                    MainFrm.m_ComData.m_Config.local.ip[i] = Convert.ToByte(INIHelper.Read(secName, keyName, strFilePath));

                    keyName = "gw[" + i.ToString() + "]";
                    MainFrm.m_ComData.m_Config.local.gw[i] = Convert.ToByte(INIHelper.Read(secName, keyName, strFilePath));

                    keyName = "mask[" + i.ToString() + "]";
                    MainFrm.m_ComData.m_Config.local.mask[i] = Convert.ToByte(INIHelper.Read(secName, keyName, strFilePath));

                    keyName = "pdns[" + i.ToString() + "]";
                    MainFrm.m_ComData.m_Config.local.pdns[i] = Convert.ToByte(INIHelper.Read(secName, keyName, strFilePath));

                    keyName = "sdns[" + i.ToString() + "]";
                    MainFrm.m_ComData.m_Config.local.sdns[i] = Convert.ToByte(INIHelper.Read(secName, keyName, strFilePath));
                }


                // All five serial settings are single bytes, baud included. An actual rate such as
                // 9600 cannot be stored here, because Convert.ToByte("9600") overflows and Load
                // returns false.
                secName = "M_Config_uart_cfg";
                MainFrm.m_ComData.m_Config.com.mode = Convert.ToByte(INIHelper.Read(secName, "mode", strFilePath));
                MainFrm.m_ComData.m_Config.com.baud = Convert.ToByte(INIHelper.Read(secName, "baud", strFilePath));
                MainFrm.m_ComData.m_Config.com.data_len = Convert.ToByte(INIHelper.Read(secName, "data_len", strFilePath));
                MainFrm.m_ComData.m_Config.com.stop = Convert.ToByte(INIHelper.Read(secName, "stop", strFilePath));
                MainFrm.m_ComData.m_Config.com.evd = Convert.ToByte(INIHelper.Read(secName, "evd", strFilePath));


                // Returns to the M_Config section after the two sub-sections. Keys are looked up
                // by section and name, so splitting M_Config reads across the method does not
                // change what is read.
                secName = "M_Config";
                MainFrm.m_ComData.m_Config.inv_time = Convert.ToUInt16(INIHelper.Read(secName, "inv_time", strFilePath));
                MainFrm.m_ComData.m_Config.over_time = Convert.ToUInt16(INIHelper.Read(secName, "over_time", strFilePath));


                secName = "M_Config";
                // Eight analog channels, each with a mode byte and a float range. ainmax and
                // ainmin are parsed by Convert.ToSingle with the current culture, so the decimal
                // separator expected depends on the machine running the program.
                for (int i = 0; i < 8; i++)
                {
                    keyName = "ainmode" + "[" + i.ToString() + "]";
                    MainFrm.m_ComData.m_Config.ainmode[i] = Convert.ToByte(INIHelper.Read(secName, keyName, strFilePath));

                    keyName = "ainmax" + "[" + i.ToString() + "]";
                    MainFrm.m_ComData.m_Config.ainmax[i] = Convert.ToSingle(INIHelper.Read(secName, keyName, strFilePath));

                    keyName = "ainmin" + "[" + i.ToString() + "]";
                    MainFrm.m_ComData.m_Config.ainmin[i] = Convert.ToSingle(INIHelper.Read(secName, keyName, strFilePath));

                }

                // Sixteen digital inputs, each with a mode byte and a UInt16 debounce value. Keys
                // run DinMode[0]…DinMode[15] and DinDebounce[0]…DinDebounce[15] in M_Config.
                for (int j = 0; j < 16; j++)
                {
                    keyName = "DinMode" + "[" + j.ToString() + "]";
                    MainFrm.m_ComData.m_Config.DinMode[j] = Convert.ToByte(INIHelper.Read(secName, keyName, strFilePath));

                    keyName = "DinDebounce" + "[" + j.ToString() + "]";
                    MainFrm.m_ComData.m_Config.DinDebounce[j] = Convert.ToUInt16(INIHelper.Read(secName, keyName, strFilePath));

                }
                // The three time and retransmit settings are unsigned 16-bit values, so a negative
                // entry such as -8 throws OverflowException and ends the first block.
                MainFrm.m_ComData.m_Config.TimeDir = Convert.ToUInt16(INIHelper.Read(secName, "TimeDir", strFilePath));
                MainFrm.m_ComData.m_Config.TimeZone = Convert.ToUInt16(INIHelper.Read(secName, "TimeZone", strFilePath));
                MainFrm.m_ComData.m_Config.Retransmit = Convert.ToUInt16(INIHelper.Read(secName, "Retransmit", strFilePath));
            }
            catch (Exception ex)
            {
                // Returning here skips the Modbus, network, packet and log blocks entirely. Their
                // fields keep whatever values they held before Load was called.
                return false;
            }

            // Loads the Modbus read and write rule tables. Each table has a row count followed by
            // that many rows of six fields.
            try
            {
                // The row count is read first and bounds the loop below. With len = 0 no rows are
                // read. Rows at or past len keep their earlier contents. A len larger than the dev
                // storage throws on the first out-of-range index, and Load returns false.
                MainFrm.m_ComData.m_Modbus.Read.len = Convert.ToUInt16(INIHelper.Read("M_ModbusRule_M_ModbusRuleRead", "len", strFilePath));
                for (int i = 0; i < MainFrm.m_ComData.m_Modbus.Read.len; i++)
                {
                    // Row keys are built as dev[i]_Field inside the DEVFUNCINFO section, so for i
                    // = 2 the start address comes from key dev[2]_StartAddr.
                    secName = "M_ModbusRule_M_ModbusRuleRead_DEVFUNCINFO";
                    keyName = "dev[" + i.ToString() + "]_TarId";
                    // TarId and cmd are bytes, and StartAddr, no, mapping and index are UInt16.
                    // The same range rules apply to every row, so one bad value in any row fails
                    // the whole block.
                    MainFrm.m_ComData.m_Modbus.Read.dev[i].TarId = Convert.ToByte(INIHelper.Read("M_ModbusRule_M_ModbusRuleRead_DEVFUNCINFO", keyName, strFilePath));

                    keyName = "dev[" + i.ToString() + "]_cmd";
                    MainFrm.m_ComData.m_Modbus.Read.dev[i].cmd = Convert.ToByte(INIHelper.Read("M_ModbusRule_M_ModbusRuleRead_DEVFUNCINFO", keyName, strFilePath));

                    keyName = "dev[" + i.ToString() + "]_StartAddr";
                    MainFrm.m_ComData.m_Modbus.Read.dev[i].StartAddr = Convert.ToUInt16(INIHelper.Read("M_ModbusRule_M_ModbusRuleRead_DEVFUNCINFO", keyName, strFilePath));

                    keyName = "dev[" + i.ToString() + "]_no";
                    MainFrm.m_ComData.m_Modbus.Read.dev[i].no = Convert.ToUInt16(INIHelper.Read("M_ModbusRule_M_ModbusRuleRead_DEVFUNCINFO", keyName, strFilePath));

                    keyName = "dev[" + i.ToString() + "]_mapping";
                    MainFrm.m_ComData.m_Modbus.Read.dev[i].mapping = Convert.ToUInt16(INIHelper.Read("M_ModbusRule_M_ModbusRuleRead_DEVFUNCINFO", keyName, strFilePath));

                    keyName = "dev[" + i.ToString() + "]_index";
                    MainFrm.m_ComData.m_Modbus.Read.dev[i].index = Convert.ToUInt16(INIHelper.Read("M_ModbusRule_M_ModbusRuleRead_DEVFUNCINFO", keyName, strFilePath));
                }

                // Same layout as the read table, taken from the ModbusRuleWrite sections. The read
                // table is already assigned by the time this count is parsed.
                MainFrm.m_ComData.m_Modbus.Write.len = Convert.ToUInt16(INIHelper.Read("M_ModbusRule_M_ModbusRuleWrite", "len", strFilePath));
                for (int i = 0; i < MainFrm.m_ComData.m_Modbus.Write.len; i++)
                {
                    secName = "M_ModbusRule_M_ModbusRuleWrite_DEVFUNCINFO";
                    keyName = "dev[" + i.ToString() + "]_TarId";
                    MainFrm.m_ComData.m_Modbus.Write.dev[i].TarId = Convert.ToByte(INIHelper.Read("M_ModbusRule_M_ModbusRuleWrite_DEVFUNCINFO", keyName, strFilePath));


                    keyName = "dev[" + i.ToString() + "]_cmd";
                    MainFrm.m_ComData.m_Modbus.Write.dev[i].cmd = Convert.ToByte(INIHelper.Read("M_ModbusRule_M_ModbusRuleWrite_DEVFUNCINFO", keyName, strFilePath));

                    keyName = "dev[" + i.ToString() + "]_StartAddr";
                    MainFrm.m_ComData.m_Modbus.Write.dev[i].StartAddr = Convert.ToUInt16(INIHelper.Read("M_ModbusRule_M_ModbusRuleWrite_DEVFUNCINFO", keyName, strFilePath));

                    keyName = "dev[" + i.ToString() + "]_no";
                    MainFrm.m_ComData.m_Modbus.Write.dev[i].no = Convert.ToUInt16(INIHelper.Read("M_ModbusRule_M_ModbusRuleWrite_DEVFUNCINFO", keyName, strFilePath));

                    keyName = "dev[" + i.ToString() + "]_mapping";
                    MainFrm.m_ComData.m_Modbus.Write.dev[i].mapping = Convert.ToUInt16(INIHelper.Read("M_ModbusRule_M_ModbusRuleWrite_DEVFUNCINFO", keyName, strFilePath));

                    keyName = "dev[" + i.ToString() + "]_index";
                    MainFrm.m_ComData.m_Modbus.Write.dev[i].index = Convert.ToUInt16(INIHelper.Read("M_ModbusRule_M_ModbusRuleWrite_DEVFUNCINFO", keyName, strFilePath));
                }

            }
            catch (Exception ex)
            {
                // A failure in either Modbus table stops Load here. The network, packet and log
                // values are not read.
                return false;
            }

            //M_Net 数据
            try
            {

                // Network block: two upstream server addresses and ports, timing and mode bytes,
                // five slave addresses and ports, and the MQTT strings.
                secName = "M_Net";
                // 云平台1
                keyName = "upip[0]";                                                                                                                       // up ip port 是云平台的
                // Each server address is turned into a buffer by GetFixLengthByte16 with length
                // 40. The loop below indexes positions 0–39 of both the returned buffers and the
                // existing Upip arrays, so all four must hold at least 40 bytes.
                byte[] upipdata1 = MainFrm.m_Tool.GetFixLengthByte16(INIHelper.Read(secName, keyName, strFilePath), 40);
                // 云平台2
                keyName = "upip[1]";
                byte[] upipdata2 = MainFrm.m_Tool.GetFixLengthByte16(INIHelper.Read(secName, keyName, strFilePath), 40);
                byte[] upipdatabind;
                // Copies byte by byte into the Upip arrays already held in m_Net, instead of
                // replacing those arrays with the returned buffers.
                for (int i = 0; i < 40; i++)
                {
                    MainFrm.m_ComData.m_Net.upip[0].Upip[i] = upipdata1[i];
                    MainFrm.m_ComData.m_Net.upip[1].Upip[i] = upipdata2[i];
                }
                // The port keys are numbered from 1 while the array is numbered from 0: upport1
                // fills upport[0] and upport2 fills upport[1]. The address keys upip[0] and
                // upip[1] are numbered from 0.
                MainFrm.m_ComData.m_Net.upport[0] = Convert.ToUInt16(INIHelper.Read(secName, "upport1", strFilePath));
                MainFrm.m_ComData.m_Net.upport[1] = Convert.ToUInt16(INIHelper.Read(secName, "upport2", strFilePath));
                // hb_time and re_time are UInt32 values, so they accept up to 4294967295. resend,
                // mode, strategy and mbup below are single bytes.
                MainFrm.m_ComData.m_Net.hb_time = Convert.ToUInt32(INIHelper.Read(secName, "hb_time", strFilePath));
                MainFrm.m_ComData.m_Net.re_time = Convert.ToUInt32(INIHelper.Read(secName, "re_time", strFilePath));
                MainFrm.m_ComData.m_Net.resend = Convert.ToByte(INIHelper.Read(secName, "resend", strFilePath));
                MainFrm.m_ComData.m_Net.mode = Convert.ToByte(INIHelper.Read(secName, "mode", strFilePath));
                MainFrm.m_ComData.m_Net.strategy = Convert.ToByte(INIHelper.Read(secName, "strategy", strFilePath));
                MainFrm.m_ComData.m_Net.mbup = Convert.ToByte(INIHelper.Read(secName, "mbup", strFilePath));
                // Five slaves with four address bytes each, using two-index keys. For example,
                // slaveip[2][3] holds the last octet of the third slave's address.
                for (int i = 0; i < 5; i++)
                {
                    for (int j = 0; j < 4; j++)  //从站ip
                    {
                        keyName = "slaveip[" + i.ToString() + "][" + j.ToString() + "]";
                        MainFrm.m_ComData.m_Net.slaveip[i].Slaveip[j] = Convert.ToByte(INIHelper.Read(secName, keyName, strFilePath));
                    }
                }
                // Slave ports use one key per slave, slaveport[0] to slaveport[4], each parsed as
                // UInt16.
                for (int i = 0; i < 5; i++) //从站端口号
                {
                    keyName = "slaveport[" + i.ToString() + "]";
                    MainFrm.m_ComData.m_Net.slaveport[i] = Convert.ToUInt16(INIHelper.Read(secName, keyName, strFilePath));
                }
                MainFrm.m_ComData.m_Net.report = Convert.ToByte(INIHelper.Read(secName, "report", strFilePath));
                // The MQTT client id, user, password and both topic strings are each passed with
                // length 60 to GetFixLengthByte16 and stored in m_Device. upipdatabind is only a
                // temporary variable reused for each of these fields.
                byte[] MqttId = MainFrm.m_Tool.GetFixLengthByte16(INIHelper.Read(secName, "MqttId", strFilePath), 60);      //临时读取ini文件转为字节流60长度数据                                                                                                                                                                  
                MainFrm.m_ComData.m_Device.MqttId = MqttId;                                                                 //给MqttId赋值
                upipdatabind = MainFrm.m_Tool.GetFixLengthByte16(INIHelper.Read(secName, "MqttUser", strFilePath), 60);
                MainFrm.m_ComData.m_Device.MqttUser = upipdatabind;
                upipdatabind = MainFrm.m_Tool.GetFixLengthByte16(INIHelper.Read(secName, "MqttPwd", strFilePath), 60);
                MainFrm.m_ComData.m_Device.MqttPwd = upipdatabind;
                upipdatabind = MainFrm.m_Tool.GetFixLengthByte16(INIHelper.Read(secName, "MqttPub", strFilePath), 60);
                MainFrm.m_ComData.m_Device.MqttPub = upipdatabind;
                upipdatabind = MainFrm.m_Tool.GetFixLengthByte16(INIHelper.Read(secName, "MqttSub", strFilePath), 60);
                MainFrm.m_ComData.m_Device.MqttSub = upipdatabind;
            }
            catch (Exception ex)
            {
                // A failure anywhere in M_Net ends Load with false. The ports or MQTT fields
                // assigned before the bad key keep their new values.
                return false;
            }

            //M_NetDataPacks
            try
            {

                // Two sets of packet templates are read: register, register response, heartbeat,
                // heartbeat response and disconnect. Keys carry the suffix 0 or 1, but the fields
                // end in 1 or 2, so NetPackReg0_type fills NetPackReg1.type and NetPackReg1_type
                // fills NetPackReg2.type.
                secName = "M_NetDataPacks";
                int i = 0;
                {
                    i = 0;
                    // Each packet has a type byte, a len byte and a content buffer of length 60.
                    // len is read as its own key and is not derived from the content string.
                    MainFrm.m_ComData.m_NetDataPacks.NetPackReg1.type = Convert.ToByte(INIHelper.Read(secName, "NetPackReg" + i.ToString() + "_type", strFilePath));

                    MainFrm.m_ComData.m_NetDataPacks.NetPackReg1.len = Convert.ToByte(INIHelper.Read(secName, "NetPackReg" + i.ToString() + "_len", strFilePath));

                    byte[] content1 = MainFrm.m_Tool.GetFixLengthByte16(INIHelper.Read(secName, "NetPackReg" + i.ToString() + "_content", strFilePath), 60);
                    MainFrm.m_ComData.m_NetDataPacks.NetPackReg1.content = content1;

                    MainFrm.m_ComData.m_NetDataPacks.NetPackRegResp1.type = Convert.ToByte(INIHelper.Read(secName, "NetPackRegResp" + i.ToString() + "_type", strFilePath));

                    MainFrm.m_ComData.m_NetDataPacks.NetPackRegResp1.len = Convert.ToByte(INIHelper.Read(secName, "NetPackRegResp" + i.ToString() + "_len", strFilePath));

                    byte[] content2 = MainFrm.m_Tool.GetFixLengthByte16(INIHelper.Read(secName, "NetPackRegResp" + i.ToString() + "_content", strFilePath), 60);
                    MainFrm.m_ComData.m_NetDataPacks.NetPackRegResp1.content = content2;

                    MainFrm.m_ComData.m_NetDataPacks.NetPackHeart1.type = Convert.ToByte(INIHelper.Read(secName, "NetPackHeart" + i.ToString() + "_type", strFilePath));

                    MainFrm.m_ComData.m_NetDataPacks.NetPackHeart1.len = Convert.ToByte(INIHelper.Read(secName, "NetPackHeart" + i.ToString() + "_len", strFilePath));

                    byte[] content3 = MainFrm.m_Tool.GetFixLengthByte16(INIHelper.Read(secName, "NetPackHeart" + i.ToString() + "_content", strFilePath), 60);
                    MainFrm.m_ComData.m_NetDataPacks.NetPackHeart1.content = content3;

                    MainFrm.m_ComData.m_NetDataPacks.NetPackHeartResp1.type = Convert.ToByte(INIHelper.Read(secName, "NetPackHeartResp" + i.ToString() + "_type", strFilePath));

                    MainFrm.m_ComData.m_NetDataPacks.NetPackHeartResp1.len = Convert.ToByte(INIHelper.Read(secName, "NetPackHeartResp" + i.ToString() + "_len", strFilePath));

                    byte[] content4 = MainFrm.m_Tool.GetFixLengthByte16(INIHelper.Read(secName, "NetPackHeartResp" + i.ToString() + "_content", strFilePath), 60);
                    MainFrm.m_ComData.m_NetDataPacks.NetPackHeartResp1.content = content4;
                    MainFrm.m_ComData.m_NetDataPacks.NetPackDisConn1.type = Convert.ToByte(INIHelper.Read(secName, "NetPackDisConn" + i.ToString() + "_type", strFilePath));
                    MainFrm.m_ComData.m_NetDataPacks.NetPackDisConn1.len = Convert.ToByte(INIHelper.Read(secName, "NetPackDisConn" + i.ToString() + "_len", strFilePath));
                    byte[] content5 = MainFrm.m_Tool.GetFixLengthByte16(INIHelper.Read(secName, "NetPackDisConn" + i.ToString() + "_content", strFilePath), 60);
                    MainFrm.m_ComData.m_NetDataPacks.NetPackDisConn1.content = content5;

                    // Switches the key suffix to 1 for the second set of packets. The fields
                    // filled from here on are the ones ending in 2.
                    i = 1;

                    MainFrm.m_ComData.m_NetDataPacks.NetPackReg2.type = Convert.ToByte(INIHelper.Read(secName, "NetPackReg" + i.ToString() + "_type", strFilePath));

                    MainFrm.m_ComData.m_NetDataPacks.NetPackReg2.len = Convert.ToByte(INIHelper.Read(secName, "NetPackReg" + i.ToString() + "_len", strFilePath));

                    byte[] content21 = MainFrm.m_Tool.GetFixLengthByte16(INIHelper.Read(secName, "NetPackReg" + i.ToString() + "_content", strFilePath), 60);
                    MainFrm.m_ComData.m_NetDataPacks.NetPackReg2.content = content21;

                    MainFrm.m_ComData.m_NetDataPacks.NetPackRegResp2.type = Convert.ToByte(INIHelper.Read(secName, "NetPackRegResp" + i.ToString() + "_type", strFilePath));

                    MainFrm.m_ComData.m_NetDataPacks.NetPackRegResp2.len = Convert.ToByte(INIHelper.Read(secName, "NetPackRegResp" + i.ToString() + "_len", strFilePath));

                    byte[] content22 = MainFrm.m_Tool.GetFixLengthByte16(INIHelper.Read(secName, "NetPackRegResp" + i.ToString() + "_content", strFilePath), 60);
                    MainFrm.m_ComData.m_NetDataPacks.NetPackRegResp2.content = content22;

                    MainFrm.m_ComData.m_NetDataPacks.NetPackHeart2.type = Convert.ToByte(INIHelper.Read(secName, "NetPackHeart" + i.ToString() + "_type", strFilePath));

                    MainFrm.m_ComData.m_NetDataPacks.NetPackHeart2.len = Convert.ToByte(INIHelper.Read(secName, "NetPackHeart" + i.ToString() + "_len", strFilePath));

                    byte[] content23 = MainFrm.m_Tool.GetFixLengthByte16(INIHelper.Read(secName, "NetPackHeart" + i.ToString() + "_content", strFilePath), 60);
                    MainFrm.m_ComData.m_NetDataPacks.NetPackHeart2.content = content23;

                    MainFrm.m_ComData.m_NetDataPacks.NetPackHeartResp2.type = Convert.ToByte(INIHelper.Read(secName, "NetPackHeartResp" + i.ToString() + "_type", strFilePath));

                    MainFrm.m_ComData.m_NetDataPacks.NetPackHeartResp2.len = Convert.ToByte(INIHelper.Read(secName, "NetPackHeartResp" + i.ToString() + "_len", strFilePath));

                    byte[] content24 = MainFrm.m_Tool.GetFixLengthByte16(INIHelper.Read(secName, "NetPackHeartResp" + i.ToString() + "_content", strFilePath), 60);
                    MainFrm.m_ComData.m_NetDataPacks.NetPackHeartResp2.content = content24;
                    MainFrm.m_ComData.m_NetDataPacks.NetPackDisConn2.type = Convert.ToByte(INIHelper.Read(secName, "NetPackDisConn" + i.ToString() + "_type", strFilePath));
                    MainFrm.m_ComData.m_NetDataPacks.NetPackDisConn2.len = Convert.ToByte(INIHelper.Read(secName, "NetPackDisConn" + i.ToString() + "_len", strFilePath));
                    byte[] content25 = MainFrm.m_Tool.GetFixLengthByte16(INIHelper.Read(secName, "NetPackDisConn" + i.ToString() + "_content", strFilePath), 60);
                    MainFrm.m_ComData.m_NetDataPacks.NetPackDisConn2.content = content25;
                }
            }
            catch
            {
            }

            //Log
            try
            {
                // The log counters cnt, head and tail are read from the M_NetDataPacks section,
                // not a section of their own, and Save writes them to the same place. This block
                // runs even if the packet block above failed, because each block has its own try.
                secName = "M_NetDataPacks";
                MainFrm.m_ComData.m_LogHead.cnt = Convert.ToUInt16(INIHelper.Read(secName, "cnt", strFilePath));
                MainFrm.m_ComData.m_LogHead.head = Convert.ToUInt16(INIHelper.Read(secName, "head", strFilePath));
                MainFrm.m_ComData.m_LogHead.tail = Convert.ToUInt16(INIHelper.Read(secName, "tail", strFilePath));
            }
            catch
            {
            }
            // Reached whenever the first three blocks succeed. Failures in the packet or log
            // blocks were swallowed, so true does not guarantee those fields were loaded.
            return true;
        }
        #endregion

        #region 保存参数到Setting.ini文件

        /// <summary>
        /// 保存参数到Setting.ini文件
        /// </summary>
        public bool Save(string strFilePath)
        {
            // Writes every field that Load reads, under the same section and key names and in the
            // same order, to the path in m_sChangeFileName rather than the caller's argument. It
            // returns false if the configuration, Modbus or M_Net block throws, and the keys
            // written before the failure stay written. Numbers are written with ToString, which
            // gives the decimal form Load's Convert calls parse.
            strFilePath = m_sChangeFileName;
            string keyName = string.Empty;
            string secName = string.Empty;
            try
            {
                secName = "M_Config";
                INIHelper.Write(secName, "ms_id", MainFrm.m_ComData.m_Config.ms_id.ToString(), strFilePath);
                // Decodes the whole content array with Encoding.Default without the TrimEnd('\0')
                // used for the MQTT strings further down. The string passed to INIHelper.Write
                // therefore covers every byte of the buffer.
                string sDeviceMess = Encoding.Default.GetString(MainFrm.m_ComData.m_Device.content);
                INIHelper.Write(secName, "DeviceMess", sDeviceMess, strFilePath);
                INIHelper.Write(secName, "comretry", MainFrm.m_ComData.m_Config.comretry.ToString(), strFilePath);
                INIHelper.Write(secName, "D1Type", MainFrm.m_ComData.m_Config.D1Type.ToString(), strFilePath);
                INIHelper.Write(secName, "dhcp", MainFrm.m_ComData.m_Config.dhcp.ToString(), strFilePath);
                INIHelper.Write(secName, "listenport", MainFrm.m_ComData.m_Config.listenport.ToString(), strFilePath);

                secName = "M_Config_M_Local";
                // Writes the four octets of each address as separate decimal strings, for example
                // byte 192 becomes "192". These are the same ip[i], gw[i], mask[i], pdns[i] and
                // sdns[i] keys that Load reads.
                for (int i = 0; i < 4; i++)
                {
                    keyName = "ip[" + i.ToString() + "]";
                    INIHelper.Write(secName, keyName, MainFrm.m_ComData.m_Config.local.ip[i].ToString(), strFilePath);
                    keyName = "gw[" + i.ToString() + "]";
                    INIHelper.Write(secName, keyName, MainFrm.m_ComData.m_Config.local.gw[i].ToString(), strFilePath);
                    keyName = "mask[" + i.ToString() + "]";
                    INIHelper.Write(secName, keyName, MainFrm.m_ComData.m_Config.local.mask[i].ToString(), strFilePath);
                    keyName = "pdns[" + i.ToString() + "]";
                    INIHelper.Write(secName, keyName, MainFrm.m_ComData.m_Config.local.pdns[i].ToString(), strFilePath);
                    keyName = "sdns[" + i.ToString() + "]";
                    INIHelper.Write(secName, keyName, MainFrm.m_ComData.m_Config.local.sdns[i].ToString(), strFilePath);
                }


                // The serial settings are written as their byte values, so the file holds whatever
                // codes are stored in com and never a converted rate.
                secName = "M_Config_uart_cfg";
                INIHelper.Write(secName, "mode", MainFrm.m_ComData.m_Config.com.mode.ToString(), strFilePath);
                INIHelper.Write(secName, "baud", MainFrm.m_ComData.m_Config.com.baud.ToString(), strFilePath);
                INIHelper.Write(secName, "data_len", MainFrm.m_ComData.m_Config.com.data_len.ToString(), strFilePath);
                INIHelper.Write(secName, "stop", MainFrm.m_ComData.m_Config.com.stop.ToString(), strFilePath);
                INIHelper.Write(secName, "evd", MainFrm.m_ComData.m_Config.com.evd.ToString(), strFilePath);


                secName = "M_Config";
                INIHelper.Write(secName, "inv_time", MainFrm.m_ComData.m_Config.inv_time.ToString(), strFilePath);
                INIHelper.Write(secName, "over_time", MainFrm.m_ComData.m_Config.over_time.ToString(), strFilePath);

                // ainmax and ainmin are floats written with the current culture's ToString. Load
                // parses them with Convert.ToSingle under whatever culture is current when it
                // runs.
                for (int i = 0; i < 8; i++)
                {
                    {
                        keyName = "ainmode" + "[" + i.ToString() + "]";
                        secName = "M_Config";
                        INIHelper.Write("M_Config", keyName, MainFrm.m_ComData.m_Config.ainmode[i].ToString(), strFilePath);

                        keyName = "ainmax" + "[" + i.ToString() + "]";
                        INIHelper.Write("M_Config", keyName, MainFrm.m_ComData.m_Config.ainmax[i].ToString(), strFilePath);

                        keyName = "ainmin" + "[" + i.ToString() + "]";
                        INIHelper.Write("M_Config", keyName, MainFrm.m_ComData.m_Config.ainmin[i].ToString(), strFilePath);

                    }
                }

                // The sixteen digital-input pairs use the same DinMode[i] and DinDebounce[i] keys
                // as Load. This loop variable is i, where Load uses j, but the keys are identical.
                for (int i = 0; i < 16; i++)
                {
                    keyName = "DinMode" + "[" + i.ToString() + "]";
                    INIHelper.Write("M_Config", keyName, MainFrm.m_ComData.m_Config.DinMode[i].ToString(), strFilePath);
                    keyName = "DinDebounce" + "[" + i.ToString() + "]";
                    INIHelper.Write("M_Config", keyName, MainFrm.m_ComData.m_Config.DinDebounce[i].ToString(), strFilePath);

                }
                INIHelper.Write("M_Config", "TimeDir", MainFrm.m_ComData.m_Config.TimeDir.ToString(), strFilePath);
                INIHelper.Write("M_Config", "TimeZone", MainFrm.m_ComData.m_Config.TimeZone.ToString(), strFilePath);
                INIHelper.Write("M_Config", "Retransmit", MainFrm.m_ComData.m_Config.Retransmit.ToString(), strFilePath);

            }
            catch (Exception ex)
            {
                return false;
            }

            try
            {
                // The row count is written before the rows, and only rows 0 to len-1 are written.
                // Load reads back exactly that many rows.
                INIHelper.Write("M_ModbusRule_M_ModbusRuleRead", "len", MainFrm.m_ComData.m_Modbus.Read.len.ToString(), strFilePath);
                for (int i = 0; i < MainFrm.m_ComData.m_Modbus.Read.len; i++)
                {
                    secName = "M_ModbusRule_M_ModbusRuleRead_DEVFUNCINFO";
                    keyName = "dev[" + i.ToString() + "]_TarId";
                    INIHelper.Write("M_ModbusRule_M_ModbusRuleRead_DEVFUNCINFO", keyName, MainFrm.m_ComData.m_Modbus.Read.dev[i].TarId.ToString(), strFilePath);


                    keyName = "dev[" + i.ToString() + "]_cmd";
                    INIHelper.Write("M_ModbusRule_M_ModbusRuleRead_DEVFUNCINFO", keyName, MainFrm.m_ComData.m_Modbus.Read.dev[i].cmd.ToString(), strFilePath);

                    keyName = "dev[" + i.ToString() + "]_StartAddr";
                    INIHelper.Write("M_ModbusRule_M_ModbusRuleRead_DEVFUNCINFO", keyName, MainFrm.m_ComData.m_Modbus.Read.dev[i].StartAddr.ToString(), strFilePath);

                    keyName = "dev[" + i.ToString() + "]_no";
                    INIHelper.Write("M_ModbusRule_M_ModbusRuleRead_DEVFUNCINFO", keyName, MainFrm.m_ComData.m_Modbus.Read.dev[i].no.ToString(), strFilePath);

                    keyName = "dev[" + i.ToString() + "]_mapping";
                    INIHelper.Write("M_ModbusRule_M_ModbusRuleRead_DEVFUNCINFO", keyName, MainFrm.m_ComData.m_Modbus.Read.dev[i].mapping.ToString(), strFilePath);

                    keyName = "dev[" + i.ToString() + "]_index";
                    INIHelper.Write("M_ModbusRule_M_ModbusRuleRead_DEVFUNCINFO", keyName, MainFrm.m_ComData.m_Modbus.Read.dev[i].index.ToString(), strFilePath);
                }

                // The write table follows the same pattern in its own two sections. A failure in
                // either table returns false before any M_Net key is written.
                INIHelper.Write("M_ModbusRule_M_ModbusRuleWrite", "len", MainFrm.m_ComData.m_Modbus.Write.len.ToString(), strFilePath);
                for (int i = 0; i < MainFrm.m_ComData.m_Modbus.Write.len; i++)
                {
                    secName = "M_ModbusRule_M_ModbusRuleWrite_DEVFUNCINFO";
                    keyName = "dev[" + i.ToString() + "]_TarId";
                    INIHelper.Write("M_ModbusRule_M_ModbusRuleWrite_DEVFUNCINFO", keyName, MainFrm.m_ComData.m_Modbus.Write.dev[i].TarId.ToString(), strFilePath);


                    keyName = "dev[" + i.ToString() + "]_cmd";
                    INIHelper.Write("M_ModbusRule_M_ModbusRuleWrite_DEVFUNCINFO", keyName, MainFrm.m_ComData.m_Modbus.Write.dev[i].cmd.ToString(), strFilePath);

                    keyName = "dev[" + i.ToString() + "]_StartAddr";
                    INIHelper.Write("M_ModbusRule_M_ModbusRuleWrite_DEVFUNCINFO", keyName, MainFrm.m_ComData.m_Modbus.Write.dev[i].StartAddr.ToString(), strFilePath);

                    keyName = "dev[" + i.ToString() + "]_no";
                    INIHelper.Write("M_ModbusRule_M_ModbusRuleWrite_DEVFUNCINFO", keyName, MainFrm.m_ComData.m_Modbus.Write.dev[i].no.ToString(), strFilePath);

                    keyName = "dev[" + i.ToString() + "]_mapping";
                    INIHelper.Write("M_ModbusRule_M_ModbusRuleWrite_DEVFUNCINFO", keyName, MainFrm.m_ComData.m_Modbus.Write.dev[i].mapping.ToString(), strFilePath);

                    keyName = "dev[" + i.ToString() + "]_index";
                    INIHelper.Write("M_ModbusRule_M_ModbusRuleWrite_DEVFUNCINFO", keyName, MainFrm.m_ComData.m_Modbus.Write.dev[i].index.ToString(), strFilePath);
                }

            }
            catch (Exception ex)
            {
                return false;
            }

            //M_Net 数据
            try
            {

                // Writes the M_Net section in the same key order Load reads it, using upip[0] and
                // upip[1] for the addresses and upport1 and upport2 for the ports.
                secName = "M_Net";
                keyName = "upip[0]";
                string upipdata1 = string.Empty;
                string upipdata2 = string.Empty;

                // Decodes each full Upip array with Encoding.Default and no trimming. Load turns
                // the string back into a buffer of length 40.
                upipdata1 = Encoding.Default.GetString(MainFrm.m_ComData.m_Net.upip[0].Upip);                                                                         //把服务器1ip字节流转成字符串
                upipdata2 = Encoding.Default.GetString(MainFrm.m_ComData.m_Net.upip[1].Upip);                                                                         //把服务器2ip字节流转成字符串

                INIHelper.Write(secName, keyName, upipdata1, strFilePath);                                                                                             //保存服务器1ip
                keyName = "upip[1]";
                INIHelper.Write(secName, keyName, upipdata2, strFilePath);                                                                                             //保存服务器2ip

                // upport[0] is saved as upport1 and upport[1] as upport2, the same one-based keys
                // Load maps back to zero-based indexes.
                INIHelper.Write(secName, "upport1", MainFrm.m_ComData.m_Net.upport[0].ToString(), strFilePath);
                INIHelper.Write(secName, "upport2", MainFrm.m_ComData.m_Net.upport[1].ToString(), strFilePath);
                INIHelper.Write(secName, "hb_time", MainFrm.m_ComData.m_Net.hb_time.ToString(), strFilePath);
                INIHelper.Write(secName, "re_time", MainFrm.m_ComData.m_Net.re_time.ToString(), strFilePath);
                INIHelper.Write(secName, "resend", MainFrm.m_ComData.m_Net.resend.ToString(), strFilePath);
                INIHelper.Write(secName, "mode", MainFrm.m_ComData.m_Net.mode.ToString(), strFilePath);
                INIHelper.Write(secName, "strategy", MainFrm.m_ComData.m_Net.strategy.ToString(), strFilePath);
                INIHelper.Write(secName, "mbup", MainFrm.m_ComData.m_Net.mbup.ToString(), strFilePath);
                // Writes 5 × 4 slave address bytes under slaveip[i][j], then the five ports under
                // slaveport[j], matching the nesting Load uses.
                for (int i = 0; i < 5; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        keyName = "slaveip[" + i.ToString() + "][" + j.ToString() + "]";
                        INIHelper.Write(secName, keyName, MainFrm.m_ComData.m_Net.slaveip[i].Slaveip[j].ToString(), strFilePath);
                    }
                }
                for (int j = 0; j < 5; j++)
                {
                    keyName = "slaveport[" + j.ToString() + "]";
                    INIHelper.Write(secName, keyName, MainFrm.m_ComData.m_Net.slaveport[j].ToString(), strFilePath);
                }
                INIHelper.Write(secName, "report", MainFrm.m_ComData.m_Net.report.ToString(), strFilePath);

                // TrimEnd('\0') drops trailing zero characters from the decoded 60-byte buffer. A
                // buffer holding "dev01" followed by 55 zero bytes is written as "dev01", and Load
                // pads it back through GetFixLengthByte16.
                INIHelper.Write(secName, "MqttId", System.Text.Encoding.Default.GetString(MainFrm.m_ComData.m_Device.MqttId).TrimEnd('\0'), strFilePath);

                INIHelper.Write(secName, "MqttUser", System.Text.Encoding.Default.GetString(MainFrm.m_ComData.m_Device.MqttUser).TrimEnd('\0'), strFilePath);
                INIHelper.Write(secName, "MqttPwd", System.Text.Encoding.Default.GetString(MainFrm.m_ComData.m_Device.MqttPwd).TrimEnd('\0'), strFilePath);
                INIHelper.Write(secName, "MqttPub", System.Text.Encoding.Default.GetString(MainFrm.m_ComData.m_Device.MqttPub).TrimEnd('\0'), strFilePath);
                INIHelper.Write(secName, "MqttSub", System.Text.Encoding.Default.GetString(MainFrm.m_ComData.m_Device.MqttSub).TrimEnd('\0'), strFilePath);

            }
            catch (Exception ex)
            {
                return false;
            }

            //M_NetDataPacks
            try
            {
                // Writes the two packet sets in the same order Load reads them. Fields ending in 1
                // go to keys with suffix 0 and fields ending in 2 to keys with suffix 1. buf1
                // holds each decoded content string just long enough to write it.
                secName = "M_NetDataPacks";
                string buf1 = string.Empty;
                INIHelper.Write(secName, "NetPackReg0_type", MainFrm.m_ComData.m_NetDataPacks.NetPackReg1.type.ToString(), strFilePath);

                INIHelper.Write(secName, "NetPackReg0_len", MainFrm.m_ComData.m_NetDataPacks.NetPackReg1.len.ToString(), strFilePath);

                // Packet contents are decoded from the full array without trimming, like
                // DeviceMess and the server addresses.
                buf1 = Encoding.Default.GetString(MainFrm.m_ComData.m_NetDataPacks.NetPackReg1.content);
                INIHelper.Write(secName, "NetPackReg0_content", buf1, strFilePath);

                INIHelper.Write(secName, "NetPackRegResp0_type", MainFrm.m_ComData.m_NetDataPacks.NetPackRegResp1.type.ToString(), strFilePath);

                INIHelper.Write(secName, "NetPackRegResp0_len", MainFrm.m_ComData.m_NetDataPacks.NetPackRegResp1.len.ToString(), strFilePath);

                buf1 = Encoding.Default.GetString(MainFrm.m_ComData.m_NetDataPacks.NetPackRegResp1.content);
                INIHelper.Write(secName, "NetPackRegResp0_content", buf1, strFilePath);

                INIHelper.Write(secName, "NetPackHeart0_type", MainFrm.m_ComData.m_NetDataPacks.NetPackHeart1.type.ToString(), strFilePath);

                INIHelper.Write(secName, "NetPackHeart0_len", MainFrm.m_ComData.m_NetDataPacks.NetPackHeart1.len.ToString(), strFilePath);

                buf1 = Encoding.Default.GetString(MainFrm.m_ComData.m_NetDataPacks.NetPackHeart1.content);
                INIHelper.Write(secName, "NetPackHeart0_content", buf1, strFilePath);

                INIHelper.Write(secName, "NetPackHeartResp0_type", MainFrm.m_ComData.m_NetDataPacks.NetPackHeartResp1.type.ToString(), strFilePath);

                INIHelper.Write(secName, "NetPackHeartResp0_len", MainFrm.m_ComData.m_NetDataPacks.NetPackHeartResp1.len.ToString(), strFilePath);

                buf1 = Encoding.Default.GetString(MainFrm.m_ComData.m_NetDataPacks.NetPackHeartResp1.content);
                INIHelper.Write(secName, "NetPackHeartResp0_content", buf1, strFilePath);

                INIHelper.Write(secName, "NetPackDisConn0_type", MainFrm.m_ComData.m_NetDataPacks.NetPackDisConn1.type.ToString(), strFilePath);

                INIHelper.Write(secName, "NetPackDisConn0_len", MainFrm.m_ComData.m_NetDataPacks.NetPackDisConn1.len.ToString(), strFilePath);

                buf1 = Encoding.Default.GetString(MainFrm.m_ComData.m_NetDataPacks.NetPackDisConn1.content);
                INIHelper.Write(secName, "NetPackDisConn0_content", buf1, strFilePath);

                // Second packet set: the fields ending in 2 are written under keys with suffix 1.
                INIHelper.Write(secName, "NetPackReg1_type", MainFrm.m_ComData.m_NetDataPacks.NetPackReg2.type.ToString(), strFilePath);

                INIHelper.Write(secName, "NetPackReg1_len", MainFrm.m_ComData.m_NetDataPacks.NetPackReg2.len.ToString(), strFilePath);

                buf1 = Encoding.Default.GetString(MainFrm.m_ComData.m_NetDataPacks.NetPackReg2.content);
                INIHelper.Write(secName, "NetPackReg1_content", buf1, strFilePath);

                INIHelper.Write(secName, "NetPackRegResp1_type", MainFrm.m_ComData.m_NetDataPacks.NetPackRegResp2.type.ToString(), strFilePath);

                INIHelper.Write(secName, "NetPackRegResp1_len", MainFrm.m_ComData.m_NetDataPacks.NetPackRegResp2.len.ToString(), strFilePath);

                buf1 = Encoding.Default.GetString(MainFrm.m_ComData.m_NetDataPacks.NetPackRegResp2.content);
                INIHelper.Write(secName, "NetPackRegResp1_content", buf1, strFilePath);

                INIHelper.Write(secName, "NetPackHeart1_type", MainFrm.m_ComData.m_NetDataPacks.NetPackHeart2.type.ToString(), strFilePath);

                INIHelper.Write(secName, "NetPackHeart1_len", MainFrm.m_ComData.m_NetDataPacks.NetPackHeart2.len.ToString(), strFilePath);

                buf1 = Encoding.Default.GetString(MainFrm.m_ComData.m_NetDataPacks.NetPackHeart2.content);
                INIHelper.Write(secName, "NetPackHeart1_content", buf1, strFilePath);

                INIHelper.Write(secName, "NetPackHeartResp1_type", MainFrm.m_ComData.m_NetDataPacks.NetPackHeartResp2.type.ToString(), strFilePath);
                INIHelper.Write(secName, "NetPackHeartResp1_len", MainFrm.m_ComData.m_NetDataPacks.NetPackHeartResp2.len.ToString(), strFilePath);

                buf1 = Encoding.Default.GetString(MainFrm.m_ComData.m_NetDataPacks.NetPackHeartResp2.content);
                INIHelper.Write(secName, "NetPackHeartResp1_content", buf1, strFilePath);

                INIHelper.Write(secName, "NetPackDisConn1_type", MainFrm.m_ComData.m_NetDataPacks.NetPackDisConn2.type.ToString(), strFilePath);

                INIHelper.Write(secName, "NetPackDisConn1_len", MainFrm.m_ComData.m_NetDataPacks.NetPackDisConn2.len.ToString(), strFilePath);

                buf1 = Encoding.Default.GetString(MainFrm.m_ComData.m_NetDataPacks.NetPackDisConn2.content);
                INIHelper.Write(secName, "NetPackDisConn1_content", buf1, strFilePath);
            }
            catch
            {
            }
            //Log
            try
            {
                // The log counters go into M_NetDataPacks, the section Load reads them from. This
                // block runs even if the packet block threw, because each block has its own try.
                secName = "M_NetDataPacks";
                INIHelper.Write(secName, "cnt", MainFrm.m_ComData.m_LogHead.cnt.ToString(), strFilePath);
                INIHelper.Write(secName, "head", MainFrm.m_ComData.m_LogHead.head.ToString(), strFilePath);
                INIHelper.Write(secName, "tail", MainFrm.m_ComData.m_LogHead.tail.ToString(), strFilePath);
            }
            catch
            {
            }

            // Reached whenever the first three blocks succeed. Failures while writing packets or
            // log counters were ignored, so true does not mean those keys were written.
            return true;
        }
        #endregion

    }
}
