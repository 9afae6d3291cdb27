/*
 * Defines fixed binary layouts for slave polling entries and register configuration records, plus
 * codes for value types with their byte orders and a display language. Both structs are packed
 * with no padding, so their marshaled byte form follows field order exactly.
 */
using System;
using System.Runtime.InteropServices;//StructLayoutAttribute等除错类的所在命名空间
using RalroNix.ModBus;

namespace RalroNix
{
    /*
    数据定义类型
    */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SlaveInfo
    {
        /// <summary>
        /// Packed with no padding, an entry marshals to 13 bytes, with StartAddr at offset 2 and
        /// SrcType at offset 12.
        /// </summary>
        public byte TarId;
        public byte FunCode;    //功能码
        public UInt16 StartAddr;
        public UInt16 no;	    //指向config数据的指针
        public UInt16 RegSeq;   //寄存器序号
        public UInt16 len;	    //数据长度
        public byte Index;      //锅炉的序列号
        public byte DevID;      //设备ID
        public byte SrcType;    //数据的类型 
    }

    /// <summary>
    /// The suffix letters give the byte order: BA swaps the two bytes, DCBA reverses all four, BADC
    /// swaps the bytes within each pair, and CDAB swaps the 16-bit halves.
    /// </summary>
    public enum DATATYPE
    {
        DATA_BOOL = 0,
        DATA_SIGNED_AB = 1,
        DATA_SIGNED_BA = 2,
        DATA_UNSIGNED_AB = 3,
        DATA_UNSIGNED_BA = 4,
        DATA_LONG_ABCD = 5,
        DATA_LONG_BADC = 6,
        DATA_LONG_DCBA = 7,
        DATA_LONG_CDAB = 8,
        DATA_UNLONG_ABCD = 9,
        DATA_UNLONG_BADC = 10,
        DATA_UNLONG_DCBA = 11,
        DATA_UNLONG_CDAB = 12,
        DATA_FLOAT_ABCD = 13,
        DATA_FLOAT_BADC = 14,
        DATA_FLOAT_DCBA = 15,
        DATA_FLOAT_CDAB = 16,
        DATA_DOUBLE_ABCDEFGH = 17,
        DATA_DOUBLE_GHEFCDAB = 18,
        DATA_DOUBLE_BADCFEHG = 19,
        DATA_DOUBLE_HGFEDCBA = 20,
    };

    public enum Language { Chinese, English }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RegInfo
    {

        /// <summary>
        /// The fixed-size arrays make each record marshal to 192 bytes: 8+8 limit bytes, 1+1+2+2
        /// for type, attribute, address and confirm time, 8 for the double, 4×40 text bytes, then
        /// 1+1.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] HighLim;	            //高限  
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] LowLim;               //低限  
        public byte DataType;	            //数据类型
        public byte attrib;                 //attrib=0,表示无效   attrib=1,表示报警类, attrib=2,表示监控类
        public UInt16 RegAddr;	            //寄存器地址
        public UInt16 ConfirmSec;	        //报警确认时间
        public double ratio;                //换算比例
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public byte[] name;	                //单位名称
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public byte[] HighSms;	            //高限报警短信
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public byte[] LowSms;	            //低限报警短信
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public byte[] RecoverSms;	        //恢复正常短信
        public byte DevID;                  //节点ID 
        public byte enable;                 //0:使用默认子站从机 1:用户自建客户端
    };
}
