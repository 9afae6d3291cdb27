/*
 * Describes a Modbus command frame as a plain property bag and computes a flash memory map for a
 * device. CommStruct only stores values; nothing here fills or sends it. CONSTDATA mixes
 * constants, static sizing fields and per-instance addresses. setpara must run first, because
 * until then the address fields are zero and the static log limits are unset. It fixes the page
 * size and lays out configuration, rules, server, network cache, device text, MQTT strings and log
 * areas as page offsets, and the Get helpers and A_MQTT derive item addresses from that layout.
 */
using System.Runtime.InteropServices;

namespace RalroNix.ModBus
{
    /// <summary>
    /// Each property maps one-to-one to its backing field with no validation or conversion;
    /// register address and data count are held as separate high and low parts.
    /// </summary>
    public class CommStruct
    {
        private FuncCode _func;
        private HighAddrRegist _HighRegBit;
        private LowAddrRegist _LowRegBit;

        private string _HighFlashBit;
        private string _LowFlashBit;
        private byte _HighNumBit;
        private byte _LowNumBit;
        private AdressPice _Pice;
        private string _RegNum;
        private string _TextValue;
        private string _CRCValue;

        /// <summary>
        /// Station address defaults to 6 for every new instance.
        /// </summary>
        private byte _MachineAdress=06;
        //站点地址
        public byte MachineAdress
        {
            get { return _MachineAdress; }
            set { _MachineAdress = value; }
        }
        //功能码
        public FuncCode func
        {
            get { return _func; }
            set { _func = value; }
        }

        //4区寄置器地址高字节
        public HighAddrRegist HighRegBit
        {
            get { return _HighRegBit; }
            set { _HighRegBit = value; } 
        }


        public LowAddrRegist LowRegBit
        {
            get { return _LowRegBit; }
            set { _LowRegBit = value; }
        }

        //4区寄置器地址,高字节,低字节

        public string HighFlashRegBit
        {
            get { return _HighFlashBit; }
            set { _HighFlashBit = value; }
        }

        public string LowFlashBit
        {
            get { return _LowFlashBit; }
            set { _LowFlashBit = value; }
        }

        //数据个数，高字节，低字节
        public byte HighNumBit
        {
            get { return _HighNumBit; }
            set { _HighNumBit = value; }
        }

        public byte LowNumBit
        {
            get { return _LowNumBit; }
            set { _LowNumBit = value; }
        }



        //用户命令段
        //地址区
       

        public AdressPice Pice
        {
            get { return _Pice; }
            set { _Pice = value; }
        }

        public string RegNum
        {
            get { return _RegNum; }
            set { _RegNum = value; }
        }
        //数据

        public string TextValue
        {
            get { return _TextValue; }
            set { _TextValue = value; }
        }

       

        //校验 CRC校验
        public string CRCValue
        {
            get { return _CRCValue; }
            set { _CRCValue = value; }
        }

    }
    
    public struct CONSTDATA
    {
        public const int ModbusRuleNum = 30;      //1个页面存放30个规则
        public const int MaxGprsContent = 60;   //最大APN个数
        public const int MaxMqttInfo = 64;   //最大MQTT字串长度

        public const int FLASHPACKNUM = 6;
        public const int FLASHPACKLENGTH = 256;   //最大上行报文 256 -4（校验）

        public const int LogByteLen = 16;   //log日志一条信息的字节大小
        /// <summary>
        /// Static and written only by setpara, so every CONSTDATA value sees the limits from the
        /// latest call.
        /// </summary>
        public static int MaxLogAll;  //日志信息最大条数
        public static int MaxLogPage;  //一页日志条数

        public const int MaxDeviceDescr = 32;        //最大设备描述字串长度

        /// <summary>
        /// Static and shared by all instances: setpara on one instance changes the page size that
        /// get_page, GetDeviceMessAddr and other instances read, while the A_ fields change only on
        /// the instance it was called on.
        /// </summary>
        public static int PAGE_SIZE = 1024 * 4;

        //配置信息地址
        //APN信息地址

        public int A_CONFIGINFO;  //基本信息
                                         //modbus信息地址
        public int A_ModbusRule;
        //服务器信息地址
        public int A_SERVER;
        //网络数据缓存地址
        public int A_NetDataPack;

        //日志信息地址
        public int A_LogInfo;

        //客户自定义字符窜
        public int A_DeviceDescr;

        //MQTT信息
        public int A_MqttInfo;
        public int A_MqttClientId;
        public int A_MqttUsename;
        public int A_MqttPassword;
        public int A_Publish;
        public int A_Subscribe;
        //a:0 ClientId,1 usename,2 password,3 publish,4 subscribe

        public int get_page()
        {
            return PAGE_SIZE;
        }

        /// <summary>
        /// flag 0 selects 2 KB pages and any other value 4 KB pages. Logs get five pages' worth of
        /// 16-byte entries: 2048*5/16 = 640 in total and 128 per page, or 1280 and 256 with 4 KB
        /// pages.
        /// </summary>
        public void setpara(int flag)
        {
            if (flag==0)
            {
                PAGE_SIZE = 1024 * 2;
                MaxLogAll = (5*PAGE_SIZE) / LogByteLen;
                MaxLogPage = (PAGE_SIZE) / LogByteLen;
                //配置信息地址
                //APN信息地址
                A_CONFIGINFO = 0;
                //modbus信息地址
                A_ModbusRule = PAGE_SIZE;
                //服务器信息地址
                A_SERVER = PAGE_SIZE * 2;
                //网络数据缓存地址
                A_NetDataPack = PAGE_SIZE * 3;
                //日志信息地址
                A_LogInfo = PAGE_SIZE * 8;
                //设备描述
                A_DeviceDescr = PAGE_SIZE * 6;
                //MQTT信息
                A_MqttInfo = A_DeviceDescr + MaxDeviceDescr;
                // MQTT strings start right after the 32-byte device description; with 2 KB pages
                // the description sits at 12288 and the MQTT block at 12320.
                A_MqttClientId = A_MqttInfo;
                // From device version 350 the user name gets 80 bytes and the password 150 instead
                // of 64 each, giving 12320, 12384, 12464, 12614 and 12678 with 2 KB pages. The
                // version is read from MainFrm.CurrDeviceVer at call time.
                if (MainFrm.CurrDeviceVer >= 350)
                {
                    A_MqttUsename = A_MqttClientId + MaxMqttInfo;
                    A_MqttPassword = A_MqttUsename + 80;
                    A_Publish = A_MqttPassword + 150;
                    A_Subscribe = A_Publish + MaxMqttInfo;
                }
                else
                {
                    A_MqttUsename = A_MqttClientId + MaxMqttInfo;
                    A_MqttPassword = A_MqttUsename + MaxMqttInfo;
                    A_Publish = A_MqttPassword + MaxMqttInfo;
                    A_Subscribe = A_Publish + MaxMqttInfo;
                }
            }
            else
            {
                // The 4 KB layout uses the same page slots except logs, which start at page 9
                // (36864); MQTT fields are evenly spaced 64 bytes apart from 24608.
                PAGE_SIZE = 1024 * 4;
                MaxLogAll = (5 * PAGE_SIZE) / LogByteLen;
                MaxLogPage = (PAGE_SIZE) / LogByteLen;
                //配置信息地址
                //APN信息地址
                A_CONFIGINFO = 0;
                //modbus信息地址
                A_ModbusRule = PAGE_SIZE;
                //服务器信息地址
                A_SERVER = PAGE_SIZE * 2;
                //网络数据缓存地址
                A_NetDataPack = PAGE_SIZE * 3;
                //日志信息地址
                A_LogInfo = PAGE_SIZE * 9;
                //设备描述
                A_DeviceDescr = PAGE_SIZE * 6;
                //MQTT信息
                A_MqttInfo = A_DeviceDescr + MaxDeviceDescr;
                A_MqttClientId = A_MqttInfo;
                A_MqttUsename = A_MqttClientId + MaxMqttInfo;
                A_MqttPassword = A_MqttUsename + MaxMqttInfo;
                A_Publish = A_MqttPassword + MaxMqttInfo;
                A_Subscribe = A_Publish + MaxMqttInfo;
            }
        }

        /// <summary>
        /// Record size is the marshalled size of M_NetDataPack, so any layout change there shifts
        /// every cache address.
        /// </summary>
        public int GetNetDataSize()
        {
            return Marshal.SizeOf(typeof(M_NetDataPack));
        }

        public int GetNetDataAddr1(int d)
        {
            return A_NetDataPack + d * GetNetDataSize();
        }
        /// <summary>
        /// The second bank begins five records after the first, so index d sits at A_NetDataPack +
        /// (5 + d) * record size.
        /// </summary>
        public int GetNetDataAddr2(int d)
        {
            return A_NetDataPack + 5 * GetNetDataSize()+ d * GetNetDataSize();
        }

        public int GetLogAddr(int d)
        {
            return A_LogInfo + d * LogByteLen;
        }

        /// <summary>
        /// Computed from the current static page size, so it matches A_DeviceDescr only when
        /// setpara has run on this instance with that same page size.
        /// </summary>
        public int GetDeviceMessAddr()
        {
            return PAGE_SIZE * 6;
        }

        /// <summary>
        /// a selects the field: 0 client id, 1 user name, 2 password, 3 publish, 4 subscribe. From
        /// ver 350 it returns the addresses setpara stored, and any other a falls back to the
        /// client id. Below 350 it assumes uniform 64-byte slots, so a=2 gives A_MqttInfo + 128.
        /// ver is passed in and can differ from the version setpara used.
        /// </summary>
        public int A_MQTT(int a, int ver)
        {
            if (ver >= 350)
            {
                int b = A_MqttClientId;
                switch (a)
                {
                    case 0:b = A_MqttClientId; break;
                    case 1:b = A_MqttUsename; break;
                    case 2: b = A_MqttPassword; break;
                    case 3:b = A_Publish; break;
                    case 4:b = A_Subscribe; break;
                }
                return b;
            }
            else
            {
                return A_MqttInfo + a * MaxMqttInfo;
            }
        }

    }
}
