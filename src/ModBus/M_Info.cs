/*
 * Defines the ModBus layer's data types: a result-code enum, byte-backed enums for address digits,
 * offsets and function codes, and structs that mirror configuration, rule, network, device, log
 * and file-info records. Most structs use sequential layout with Pack = 1 and fixed-length inline
 * arrays, so marshaling turns each into one contiguous byte block with no padding. Nested structs
 * are laid out inline, so resizing an inner struct shifts every later offset of the struct that
 * contains it. COMSTRUCTDATA gathers one of each record, and the string constants at the end hold
 * address values as four-digit hex text.
 */
using System;
using System.Runtime.InteropServices;//StructLayoutAttribute等除错类的所在命名空间

//***********关于数据定义的所有定义 ******************//
namespace RalroNix.ModBus
{
    #region 数据类型定义
    /*************************定义从端口和CPU获取的管理数据类型*******************************/
    //1、从串口获得的ModBus数据  //定义返回的结果
    public enum MODBUSRESULT
    {
        /// <summary>
        /// Success is zero and every failure is negative, so a result below zero means some error.
        /// </summary>
        OK = 0,
        Timeout = -1,
        DataAddrInvalid = -2,
        DataValueInvalid = -3,
        UnknownFunCode = -4,
        DataCheckFall = -5,
        UnknownError = -6,
        DataFormatError = -7,
        PortOpenFall = -8
    };

    //2、写参数的结构体
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct M_ModbusRuleWrite
    {
        /// <summary>
        /// With Pack = 1 the struct is 2 + 30 × 10 = 302 bytes; the marshaler always lays out all
        /// 30 DEVFUNCINFO slots inline, whatever len holds.
        /// </summary>
        public UInt16 len;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public DEVFUNCINFO[] dev;
    };

    //3、高10字节限
    public enum HighAddrRegist : byte
    {
        /// <summary>
        /// Byte-backed, so a value fits in one byte; the members cover only 0 to 9.
        /// </summary>
        Zero = 0,
        One = 1,
        Two = 2,
        Three = 3,
        Four = 4,
        Five = 5,
        Six = 6,
        Seven = 7,
        Eight = 8,
        Nine = 9
    };
    //4、低10字节限
    public enum LowAddrRegist : byte
    {
        Zero = 0,
        One = 1,
        Two = 2,
        Three = 3,
        Four = 4,
        Five = 5,
        Six = 6,
        Seven = 7,
        Eight = 8,
        Nine = 9
    };
    //5、GB3485协议中的高 便宜校正
    public enum CorrPos : byte
    {
        Zero = 0,
        One = 1,
        Two = 2,
        Three = 3,
        Four = 4,
        /// <summary>
        /// 0xFF sits outside the 0–4 run, so it cannot be mistaken for an ordinary offset value.
        /// </summary>
        Special = 0xFF

    };

    //6、modbus中的下载程序功能码
    public enum FuncCode : byte
    {
        //读取Flash全部
        ReadFlashAll = 0x20,
        //写入Flash全部
        WriteFlashAll = 0x21,
        //读取文件信息
        ReadConfInf = 0x22,
        //写入文件信息
        WriteConfInf = 0x23
    };

    //界面异步调用的委托
    public delegate void beginInvokeDelegate();
    /// <summary>
    /// Takes one string, unlike the parameterless delegate above.
    /// </summary>
    public delegate void beginInvokeDelegate1(string s);

    #endregion

    #region modbus 结构体

    //定义本地配置参数
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct uart_cfg
    {
        /// <summary>
        /// Six one-byte fields with Pack = 1 make this struct exactly 6 bytes.
        /// </summary>
        public byte mode;   //模式 423
        public byte baud;  	//波特率
        public byte data_len;   //数据位长度
        public byte stop;	//停止位
        public byte evd;   //校验位长度
        public byte r;  //保留
    };

    /*自定义网口*/
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct M_Local
    {
        /// <summary>
        /// Each of the five 4-byte arrays is inline, giving 20 bytes in total; an array assigned
        /// with a different length will not match SizeConst.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] ip;       //本地地址
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] gw;       //网关地址
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] mask;     //子网掩码
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] pdns;     //首选DNS
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] sdns;     //备选DNS
    }

    /// <summary>
    /// Has no StructLayout attribute, so if it is marshaled its members use default packing rather
    /// than Pack = 1.
    /// </summary>
    public struct COMSTRUCTDATA
    {
        public M_Config m_Config;
        public M_ModbusRule m_Modbus;
        public M_Net m_Net;
        public M_NetDataPack m_NetDataPack;
        public M_NetDataPacks m_NetDataPacks;
        public M_DeviceMess m_Device;
        public M_LogHead m_LogHead;
        public M_Log m_Log;
        public M_UpFileInfo m_upfile;
    }

    /// <summary>
    /// Packed size traced field by field: 4 single bytes, 2 for listenport, 20 for local, 6 for
    /// com, 2 + 2 for the times, 8 + 32 + 32 + 16 + 32 for the arrays, and 8 for the last four
    /// fields, giving 164 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct M_Config
    {
        public byte ms_id;              //拨码的ID值
        public byte comretry;           //通讯失败超时次数
        public byte D1Type;             //分辨率类型 匹配板子AD模块
        public byte dhcp;	            //网络配置方法
        //网口
        public UInt16 listenport;       //TCP监听端口port
        public M_Local local;
        //串口
        public uart_cfg com;  //信号类型
        public UInt16 inv_time;	//巡检周期
        public UInt16 over_time;         //超时时间
        //扩展
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ainmode;          //sAin模式
        /// <summary>
        /// Floats here are 4 bytes each, so each of these two arrays takes 32 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public float[] ainmax;          //量程上限
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public float[] ainmin;          //量程下限
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] DinMode;          //sDin模式
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public UInt16[] DinDebounce;    //电平防抖 单位10ms;
        public UInt16 TimeDir;         //时钟指向
        public UInt16 TimeZone;         //时区
        public UInt16 Retransmit;		//重传次数
        public Int16 cold;              //冷端补偿
    };

    /// <summary>
    /// Same 302-byte shape as M_ModbusRuleWrite: a count followed by 30 fixed entries.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct M_ModbusRuleRead
    {
        public UInt16 len;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public DEVFUNCINFO[] dev;
    };

    /// <summary>
    /// 1 + 1 + 2 + 2 + 2 + 2 = 10 bytes per entry; this size sets the length of both rule tables.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DEVFUNCINFO
    {
        public byte TarId;
        public byte cmd;
        public UInt16 StartAddr;
        public UInt16 no;
        public UInt16 mapping;
        public UInt16 index;
    };

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct M_Slaveip
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Slaveip;          //修正的从站ip
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct M_Upip
    {
        /// <summary>
        /// 40 bytes per entry, ten times the 4-byte M_Slaveip, so it can hold text rather than only
        /// a raw IPv4 address.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public byte[] Upip;             //更改之后的ip
    }

    public enum NetStyleWork
    {
        UDP,
        TCP
    }

    /// <summary>
    /// Packed size: 80 for two M_Upip, 4 for upport, 4 + 4 for the times, 4 single bytes, 20 for
    /// slaveip, 10 for slaveport and 2 for report, giving 128 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct M_Net
    {
        /// <summary>
        /// Index 0 and index 1 of upip pair with the same indexes of upport.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public M_Upip[] upip;   //服务器ip
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public UInt16[] upport;     //服务器端口 
        public UInt32 hb_time;      //心跳超时时间
        public UInt32 re_time;     //子连接的超时时间
        public byte resend;         //重发次数
        public byte mode; 		    //打包格式
        public byte strategy;       //心跳的优先级
        public byte mbup;    //上传modbus起始地址			
        /// <summary>
        /// slaveip and slaveport both hold 5 entries, and entries with the same index belong
        /// together.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public M_Slaveip[] slaveip;  //8个网络从站ip  5个
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public UInt16[] slaveport;  //8个网络从站端口 5个
        public UInt16 report;        //自定义端口
    }

    public enum NetPack
    {
        /// <summary>
        /// Values run 0 to 4 in the same order as each group of five packets in M_NetDataPacks.
        /// </summary>
        e_NetPackReg = 0,
        e_NetPackRegResp = 1,
        e_NetPackHeart = 2,
        e_NetPackHeartResp = 3,
        e_NetPackDisConn = 4
    }

    //打包数据
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct M_NetDataPack
    {
        /// <summary>
        /// A 2-byte header plus a 60-byte inline content array make each packet 62 bytes.
        /// </summary>
        public byte type;
        public byte len;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public byte[] content;
        /*register    01 0f 31 2e 31 2e 30 2e 30 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00
          heart  02 03 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00*/
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct M_NetDataPacks
    {
        /// <summary>
        /// Ten inline packets make 620 bytes: five for group 1, then five for group 2, each in
        /// NetPack order.
        /// </summary>
        public M_NetDataPack NetPackReg1;
        public M_NetDataPack NetPackRegResp1;
        public M_NetDataPack NetPackHeart1;
        public M_NetDataPack NetPackHeartResp1;
        public M_NetDataPack NetPackDisConn1;
        public M_NetDataPack NetPackReg2;
        public M_NetDataPack NetPackRegResp2;
        public M_NetDataPack NetPackHeart2;
        public M_NetDataPack NetPackHeartResp2;
        public M_NetDataPack NetPackDisConn2;
    }

    //自定义设备信息
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct M_DeviceMess
    {
        /// <summary>
        /// All six byte arrays are inline and fixed: 32 + 64 + 80 + 150 + 64 + 64 = 454 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] content;      //设备标识符 RAS-xxxxx
        //MQTT
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] MqttId;      //id号 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
        public byte[] MqttUser;      //用户名 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 150)]
        public byte[] MqttPwd;       //密码
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] MqttPub;       //对hub的发布主题
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] MqttSub;       //对hub的订阅主题
    }
    //日志管理
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct M_LogHead
    {
        /// <summary>
        /// Three UInt16 fields give a 6-byte header.
        /// </summary>
        public UInt16 cnt;// 计数     
        public UInt16 head;//队列的头   如果一个数据包太大 保存到有剩余元素处
        public UInt16 tail;//队列的尾
    }
    //日志信息
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct M_Log
    {
        /// <summary>
        /// With Pack = 1 the mixed widths pack to 4 + 2 + 4 + 2 = 12 bytes, with no padding before
        /// n_i.
        /// </summary>
        public UInt32 time;//日志的时间记录
        public UInt16 log;//日志的发生  日志的记录;
        public UInt32 n_i;//日志的数数
        public UInt16 port;//日志发生的端口

    }

    /// <summary>
    /// 4 + 2 + 1 + 2 = 9 bytes; because of Pack = 1, infocrc starts at odd offset 7.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct M_UpFileInfo
    {
        public UInt32 size;//文件的大小
        public UInt16 crc;//CRC校验码
        public byte flag;
        public UInt16 infocrc;//文件信息的CRC值
    }

    /// <summary>
    /// Read comes first and Write follows at offset 302, making 604 bytes in total.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct M_ModbusRule
    {
        public M_ModbusRuleRead Read;
        public M_ModbusRuleWrite Write;
    }
    #endregion


    #region 电源脚本定义 (只支持一个上下电模式)
    /*ModBus FLash有关信息的定义*/
    //高位地址的定义
    public struct FlashHighAdress
    {
        //读取信息表
        public const string Address1 = "0000";
        //写入原有信息
        public const string Address2 = "000A";
    }
    //低位的地址
    public struct FlashLowAdress
    {
        /// <summary>
        /// Same text as FlashHighAdress.Address2.
        /// </summary>
        public const string Address = "000A";
    }
    //地址的定义
    public struct AdressPice
    {
        /// <summary>
        /// Four-digit hex strings that step by 0x1000 from 0000 to 5000; callers get text and must
        /// parse it to get a number.
        /// </summary>
        public const string Adress0 = "0000";
        public const string Adress1 = "1000";
        public const string Adress2 = "2000";
        public const string Adress3 = "3000";
        public const string Adress4 = "4000";
        public const string Adress5 = "5000";
    }
    #endregion


}
