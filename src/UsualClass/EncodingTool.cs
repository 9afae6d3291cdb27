/*
 * Converts between strings, hex text, bytes, numbers, dates, IP addresses and marshalled
 * structures. The methods hold no state and mostly stand alone. A few build on each other:
 * HexToASCII on HexstrToToByte, HexToAscii on strToToHexByte, GetFixLengthByte and the string
 * LittleEndianToBigEndian on strToToHexByte1, and FigIntData and IsRightIP on IsNumberic. Text
 * conversions differ in encoding (ASCII, UTF-8, or the platform-dependent Encoding.Default), and
 * the hex parsers differ in how they treat spaces, odd lengths and bad digits, so the right one
 * must be picked for each input format.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace RalroNix.UsualClass
{
    public class EncodingTool
    {
        
        //新增ASCII方法
        public static byte[] EncodingASCII(string buf)
        {
            // Encoding.ASCII turns characters outside the ASCII range into '?'.
            byte[] datas = Encoding.ASCII.GetBytes(buf);
            return datas;
        }

        public string DecodingASCII(byte[] bt)
        {
            string datas = Encoding.ASCII.GetString(bt);
            return datas;
        }

        public static byte[] EncodingUTF_8(string buf)
        {
            byte[] datas = Encoding.UTF8.GetBytes(buf);
            return datas;
        }

        public static string DecodingUTF_8(byte[] bt)
        {
            string datas = Encoding.UTF8.GetString(bt);
            return datas;
        }

        public byte[] StringToByte(string str)
        {
            // Encoding.Default is the system ANSI code page on .NET Framework and UTF-8 on .NET
            // Core, so results can differ between runtimes.
            byte[] result = System.Text.Encoding.Default.GetBytes(str);
            return result;
        }

        public string ByteToString(System.Byte[] byteArray)
        {
            string byteString = System.Text.Encoding.Default.GetString(byteArray);
            return byteString;
        }

        /// <summary>
        /// ASCII to byte
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public byte[] StringTobyte(string str)
        {
            byte[] result = Encoding.ASCII.GetBytes(str);
            return result;
        }

        /// <summary>
        /// float to byte
        /// </summary>
        /// <param name="f"></param>
        /// <returns></returns>
        public byte[] floatToByte(float f)
        {
            // Byte order follows the machine; on a little-endian host 1.0f gives 00 00 80 3F.
            byte[] result = BitConverter.GetBytes(f);
            return result;
        }


        /// <summary>
        /// 字符串转16进制字符串
        /// </summary>
        /// <param name="mStr"></param>
        /// <returns></returns>
        public static string StrToHex(string mStr)
        {
            // Encodes with Encoding.Default and prints each byte as two uppercase hex digits
            // separated by spaces, e.g. "AB" gives "41 42".
            var bStr = System.Text.Encoding.Default.GetBytes(mStr);
            return System.BitConverter.ToString(bStr).Replace("-", " ");
        }

        /// <summary>
        /// 16进制字符串补齐为偶数位并去除分隔
        /// </summary>
        /// <param name="mHex"></param>
        /// <returns></returns>
        public static string HexToStr(string mHex)
        {
            // Spaces are removed and an odd length is fixed by inserting 0 before the last digit
            // ("ABC" becomes "AB0C"). Each pair is then parsed, and a pair that fails to parse is
            // written as 00, so "ab zz" yields "AB00". Output is uppercase with no separators.
            mHex = mHex.Replace(" ", "");
            // Empty or all-space input returns an empty string before any parsing.
            if (mHex.Length <= 0) return "";
            if (mHex.Length % 2 != 0)
            {
                string headStr = mHex.Substring(0, mHex.Length - 1);//偶数位:0~(n-1)
                string footStr = mHex.Substring(mHex.Length - 1, 1);//偶数位补0
                footStr = "0" + footStr;
                mHex = headStr + footStr;
            }
            byte[] bBytes = new byte[mHex.Length / 2];
            for (int i = 0; i < mHex.Length; i += 2)
                if (!byte.TryParse(mHex.Substring(i, 2),
                          System.Globalization.NumberStyles.HexNumber, null,
                        out bBytes[i / 2])) bBytes[i / 2] = 0;

            string mStr = System.BitConverter.ToString(bBytes);
            mStr = mStr.Replace("-", "");
            return mStr;
        }

        public static string HexToASCII(string mHex)
        {
            // The odd-length check runs on the raw text including spaces. HexstrToToByte then
            // strips spaces and parses each pair, and the bytes are decoded as ASCII, e.g. "4142"
            // gives "AB".
            if (mHex.Length <= 0) return "";
            if(mHex.Length % 2 != 0)
            {
                string headStr = mHex.Substring(0, mHex.Length - 1);//偶数位:0~(n-1)
                string footStr = mHex.Substring(mHex.Length - 1, 1);//偶数位补0
                footStr = "0" + footStr;
                mHex = headStr + footStr;
            }

            System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
            byte[] bt = HexstrToToByte(mHex);
            string mStr = ascii.GetString(bt);

            return mStr;
        }

        /// <summary>
        /// 16进制转换为ASSIC码
        /// 以空格分隔 比如”01 00 00 00 3C“
        /// </summary>
        /// <param name="hs"></param>
        /// <param name="encode"></param>
        /// <returns></returns>
        public string HexstrToAscii(string hs, Encoding encode)
        {
            // Same pair parsing as HexToStr, with unparsable pairs becoming 0 bytes, but the bytes
            // are decoded with Encoding.Default, e.g. "48 69" gives "Hi".
            hs = hs.Replace(" ", "");
            if (hs.Length % 2 != 0)
            {
                string headStr = hs.Substring(0, hs.Length - 1);//偶数位:0~(n-1)
                string footStr = hs.Substring(hs.Length - 1, 1);//偶数位补0
                footStr = "0" + footStr;
                hs = headStr + footStr;
            }
            byte[] bBytes = new byte[hs.Length / 2];
            for (int i = 0; i < hs.Length; i += 2)
                if (!byte.TryParse(hs.Substring(i, 2),
                          System.Globalization.NumberStyles.HexNumber, null,
                        out bBytes[i / 2])) bBytes[i / 2] = 0;

            hs = System.Text.Encoding.Default.GetString(bBytes);
            return hs;
        }

        public string AsciiToHexstr(string str)
        {
            // Same output as StrToHex, e.g. "AB" gives "41 42".
            var bStr = System.Text.Encoding.Default.GetBytes(str);
            return System.BitConverter.ToString(bStr).Replace("-", " ");
        }

        public byte[] StrToByte(string strTemp)
        {
            // Each character must be a single hex digit and becomes one byte holding 0 to 15, so
            // "1A" gives {1, 10}; any other character makes Convert.ToByte throw.
            byte[] b = new byte[strTemp.Length];
            for (int i = 0; i < b.Length; i++)
            {
                //按照指定大小的块拷贝字符串中的字符到Byte数组
                b[i] = Convert.ToByte(strTemp.Substring(i, 1), 16);
            }
            return b;
        }

        public float HexTofloat(string str)
        {
            // Collects every two-hex-digit run anywhere in the string, so separators are ignored.
            // The first four bytes are read in machine byte order: "00 00 80 3F" gives 1.0 on a
            // little-endian host. Fewer than four pairs makes ToSingle throw.
            MatchCollection Collection = Regex.Matches(str, @"[0-9A-Fa-f]{2}");
            byte[] buffer = new byte[Collection.Count];
            for (int i = 0; i < buffer.Length; i++)
                buffer[i] = byte.Parse(Collection[i].Value, System.Globalization.NumberStyles.AllowHexSpecifier);

            float f = BitConverter.ToSingle(buffer, 0);
            return f;
        }

        /// <summary>
        /// ASCII码转16进制
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string str2hex(string s)
        {
            // Writes each UTF-16 code unit as at least two uppercase hex digits with single spaces
            // between, e.g. "AB" gives "41 42"; characters above 0xFF take four digits.
            var hex = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (i > 0)
                    hex.Append(' ');

                hex.Append(((ushort)s[i]).ToString("X2"));//后面的数字标识大小写字母转换
            }
            return hex.ToString();
        }

        /// <summary>
        /// 16进制转ASCII码
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string hex2str(string s)
        {
            // Expects pairs of hex digits, each followed by one space or the end of the text,
            // stepping three characters at a time, so "41 42" gives "AB". Upper-casing lets
            // lowercase digits match the table. The checks throw on a bad digit, a lone trailing
            // digit or a separator other than a space.
            s = s.ToUpper();
            var result = new StringBuilder();
            for (int i = 0; i < s.Length; i += 3)//每3个，一个16进制码
            {
                int left = "0123456789ABCDEF".IndexOf(s[i]);
                if (left == -1)
                    throw new Exception("格式错");

                if (i + 1 == s.Length)
                    throw new Exception("格式错");

                int right = "0123456789ABCDEF".IndexOf(s[i + 1]);
                if (right == -1)
                    throw new Exception("格式错");

                if (i + 2 < s.Length && s[i + 2] != ' ')
                    throw new Exception("格式错");

                // High digit shifted four bits plus low digit: '4','1' gives 0x41, appended as the
                // char with that code.
                var ch = (char)((left << 4) + right);
                result.Append(ch);
            }
            return result.ToString();
        }

        public static bool IsHexadecimal(string str)
        {
            // Requires at least one character and only hex digits, so spaces or a 0x prefix fail.
            return Regex.IsMatch(str, @"^[A-Fa-f0-9]+$");

        }

        public string HexToAscii(string hexString)
        {
            // Bytes are printed as decimal numbers and split back, so each byte becomes the char
            // with the same code: "4142" gives "AB". With strToToHexByte's odd-length rule, "414"
            // is read as 41 40 and gives "A@".
            byte[] by = strToToHexByte(hexString);
            string byteString = "";

            for (int i = 0; i < by.Length; i++)
            {
                byteString = byteString + by[i].ToString() + " ";
            }
            string[] StringList = byteString.Trim().Split(' ');
            char[] charList = new char[StringList.Length];
            for (int i = 0; i < charList.Length; i++)
            {
                int byteValue = Convert.ToInt32(StringList[i]);
                charList[i] = Convert.ToChar(byteValue);

            }
            string str = new string(charList);
            return str;

        }

        public string charToString(char[] byteArray)
        {
            string str = new string(byteArray);
            return str;
        }

        public string byteToString(System.Byte[] byteArray)
        {
            return Encoding.ASCII.GetString(byteArray);             
        }

        public string ToHexString1(byte[] bytes)
        {
            // Null input gives an empty string; otherwise two uppercase hex digits per byte with
            // no separator, e.g. {1, 0xAB} gives "01AB".
            string hexString = string.Empty;
            if (bytes != null)
            {
                StringBuilder strB = new StringBuilder();

                for (int i = 0; i < bytes.Length; i++)
                {
                    strB.Append(bytes[i].ToString("X2"));
                }
                hexString = strB.ToString();
            }
            return hexString;
        }

        public string ToHexString2(byte[] bytes)
        {
            // Like ToHexString1, but each byte is followed by a space, including the last one: "01
            // AB ".
            string hex = string.Empty;
            if (bytes != null)
            {
                StringBuilder strB = new StringBuilder();

                for (int i = 0; i < bytes.Length; i++)
                {
                    strB.Append(bytes[i].ToString("X2") + " ");
                }
                hex = strB.ToString();
            }
            return hex;
        }

        public string GetByteString(byte[] m_receiveData)
        {
            // Dash-separated uppercase pairs, e.g. "01-AB".
            return BitConverter.ToString(m_receiveData);
        }

        public string byteTostring(byte byteValue)
        {
            // Decimal text of the byte, e.g. 0xAB gives "171".
            string value = Convert.ToInt32(byteValue).ToString();
            return value;
        }

        public byte stringTobyte(string str)
        {
            // Parses decimal text; non-numbers or values outside 0 to 255 throw.
            byte byt = Convert.ToByte(str);

            return byt;
        }

        public string byteToHexStr(byte[] bytes)
        {
            string returnStr = "";
            if (bytes != null)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    // Builds by repeated concatenation and gives the same output as ToHexString1.
                    returnStr += bytes[i].ToString("X2");
                }
            }
            return returnStr;
        }

        
        public byte[] strToToHexByte(string hexString)
        {
            // Spaces and NUL characters are stripped, and empty input returns null. An odd length
            // gets a 0 appended after the last digit, so "ABC" becomes AB C0, while HexToStr gives
            // AB 0C. Invalid digits make Convert.ToByte throw.
            hexString = hexString.Replace(" ", "");
            hexString = hexString.Replace("\0", "");
            if (hexString.Length <= 0) return null;
            if (hexString.Length % 2 != 0)
            {
                string headStr = hexString.Substring(0, hexString.Length - 1);//偶数位:0~(n-1)
                string footStr = hexString.Substring(hexString.Length - 1, 1);//偶数位补0
                footStr += "0";
                hexString = headStr + footStr;
            }
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            return returnBytes;
        }

        public static byte[] HexstrToToByte(string hexString)
        {
            // Static counterpart of strToToHexByte with the same stripping, the same null on empty
            // input and the same trailing-zero padding.
            hexString = hexString.Replace(" ", "");
            hexString = hexString.Replace("\0", "");
            if (hexString.Length <= 0) return null;
            if (hexString.Length % 2 != 0)
            {
                string headStr = hexString.Substring(0, hexString.Length - 1);//偶数位:0~(n-1)
                string footStr = hexString.Substring(hexString.Length - 1, 1);//偶数位补0
                footStr += "0";
                hexString = headStr + footStr;
            }
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            return returnBytes;
        }

        public byte[] strToToHexByte1(string hexString)
        {
            // No hex parsing happens: spaces are removed and the Encoding.Default bytes of the
            // characters are returned, so "4142" gives 34 31 34 32.
            hexString = hexString.Replace(" ", "");
            byte[] returnBytes = Encoding.Default.GetBytes(hexString);
            return returnBytes;
        }

        /// <summary>
        /// 16进制按长度
        /// </summary>
        /// <param name="s"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static char[] GetFixLengthChar(string s, int length)
        {
            // Pads with NUL characters up to length, then copies exactly length characters, so
            // longer strings are cut; ("AB", 4) gives A, B, \0, \0.
            char[] chars = new char[length];
            Array.Copy(s.PadRight(length, '\0').ToCharArray(), chars, length);
            return chars;
        }

        public DateTime ConvertToDateTime(uint d)
        {
            // d is taken as seconds since the Unix epoch. ToLocalTime treats the Unspecified start
            // value as UTC, so the result is in the machine's local time zone.
            DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0);
            startTime = startTime.AddSeconds(d);
            startTime = startTime.ToLocalTime();
            return startTime;
        }

        public uint ConvertDateTimeToInt32(string dt)
        {
            // Subtracts an epoch shifted by a fixed eight hours, not the machine's zone, so the
            // parsed time is treated as UTC+8. Fractional seconds are rounded, and times before
            // that start make Convert.ToUInt32 throw.
            DateTime dtStart = new DateTime(1970, 1, 1, 8, 0, 0);
            DateTime dt2 = Convert.ToDateTime(dt);
            return Convert.ToUInt32((dt2 - dtStart).TotalSeconds);

        }


        /// <summary>
        /// 字符串转成byte,依长度截取
        /// </summary>
        /// <param name="s"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public byte[] GetFixLengthByte(string s, int length)
        {
            // Takes the Encoding.Default bytes of s with spaces removed (through strToToHexByte1)
            // and zero-pads or truncates them to length, e.g. ("A B", 4) gives 41 42 00 00.
            byte[] datas = new byte[length];
            byte[] ss = strToToHexByte1(s);
            for (int i = 0; i < length; i++)
            {
                if (i < ss.Length)
                {
                    datas[i] = ss[i];
                }
                else
                {
                    datas[i] = 0;
                }
            }
            return datas;
        }

        public byte[] GetFixLengthByte(byte[] s, int length)
        {
            // Copies up to length bytes of s and fills the rest with zeros.
            byte[] datas = new byte[length];
            for (int i = 0; i < length; i++)
            {
                if (i < s.Length)
                {
                    datas[i] = s[i];
                }
                else
                {
                    datas[i] = 0;
                }
            }
            return datas;
        }

        public string GetFixLengStringForByte(string hexString)
        {
            // Only pads odd-length text by inserting 0 before the last digit; spaces are kept and
            // digits are not checked.
            if (hexString.Length <= 0) return string.Empty;
            if (hexString.Length % 2 != 0)
            {
                string headStr = hexString.Substring(0, hexString.Length - 1);//偶数位:0~(n-1)
                string footStr = hexString.Substring(hexString.Length - 1, 1);//偶数位补0
                footStr = "0" + footStr;
                hexString = headStr + footStr;
            }

            return hexString;
        }

        public byte[] intToByte4(int Num)
        {
            // Splits Num into eight 4-bit values, lowest first, one per byte: 0x12345678 gives
            // {8,7,6,5,4,3,2,1}. For the top nibble the mask is negative as an int and >> shifts
            // in sign bits, so the final & t keeps each result in 0 to 15.
            byte[] fourNum = new byte[8];
            int t = 0x0000000f; //高四位清零。
            int s = 4; //右移四位

            for (int i = 0; i < 8; i++)
            {
                int tmpt = t << s * i;
                int res = Num & tmpt;
                //最高位位移动
                res = (res >> s * i) & t;
                fourNum[i] = (byte)res;
            }
            return fourNum;
        }
        /// <summary>
        /// 数值转大端16进制字符串
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public string LittleEndianToBigEndian(UInt32 data)
        {
            // On a little-endian host the bytes are reversed so the hex reads most significant
            // first, e.g. 0x12345678 gives "12345678".
            byte[] byteArray = BitConverter.GetBytes(data);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(byteArray);
            }
            string hexString = BitConverter.ToString(byteArray);
            hexString = hexString.Replace("-", "");

            return hexString;
        }

        public string LittleEndianToBigEndian(string data)
        {
            // Takes the first eight Encoding.Default bytes of the text, zero-padded, and reverses
            // them, so "AB" gives "0000000000004241" on a little-endian host.
            byte[] byteArray = GetFixLengthByte(data, 8);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(byteArray);
            }
            string hexString = BitConverter.ToString(byteArray);
            hexString = hexString.Replace("-", "");

            return hexString;
        }

        public byte[] GetFixLengthByte16(string hexString, int length)
        {
            byte[] datas = new byte[length];
            // Like GetFixLengthByte(string, int), except spaces are kept.
            byte[] ss = System.Text.Encoding.Default.GetBytes(hexString);
            for (int i = 0; i < length; i++)
            {
                if (i < ss.Length)
                {
                    datas[i] = ss[i];
                }
                else
                {
                    datas[i] = 0;
                }
            }
            return datas;
        }

        public byte[] GetFixLengthByte161(string hexString, int length)
        {
            byte[] returnBytes = new byte[length];
            // Digits are looked up in an uppercase-only table. Only complete pairs are read, so a
            // trailing odd digit is dropped, and the bytes are then zero-padded or cut to length:
            // ("1A2", 3) gives 1A 00 00.
            string str = "0123456789ABCDEF"; //转换用到字符串
            char[] chars = hexString.ToCharArray();//把HEX编码转为 字符数组
            byte[] data = new byte[hexString.Length / 2];//设置 对应位数的2进制 数组
            for (int i = 0; i < data.Length; i++)
            {
                //字符的位置 乘于 16 + 第二个字符 A - F 时算出 对应的10进制数
                int p = (str.IndexOf(chars[2 * i]) * 16);
                //第一个16进制字符位置
                p += (str.IndexOf(chars[2 * i + 1]));
                data[i] = (byte)(p & 0xff);
            }

            for (int i = 0; i < length; i++)
            {
                if (i < data.Length)
                {
                    returnBytes[i] = data[i];
                }
                else
                {
                    returnBytes[i] = 0;
                }
            }
            return returnBytes;
        }

        public static byte[] StructToBytes(object structObj, int size=0)
        {
            // size 0 means the full marshalled size of structObj; a smaller size returns only the
            // leading bytes.
            if(size==0)
            {
                size = System.Runtime.InteropServices.Marshal.SizeOf(structObj);
            }
            
            byte[] bytes = new byte[size];
            // The unmanaged buffer always gets the full marshalled size, and finally frees it on
            // both success and failure.
            IntPtr structPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(structObj));
            //将结构体拷到分配好的内存空间
            try
            {
                System.Runtime.InteropServices.Marshal.StructureToPtr(structObj, structPtr, false);
                //从内存空间拷到byte数组
                System.Runtime.InteropServices.Marshal.Copy(structPtr, bytes, 0, size);
                return bytes;
            }
            catch (Exception ex)
            {
                // Any marshalling error is written to the debug output and reported as null.
                System.Diagnostics.Debug.WriteLine("struct to bytes error:" + ex);
                return null;
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(structPtr);
            }
        }

        /// <summary>
        /// 字节数组转结构体
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="type">结构体类型</param>
        /// <returns></returns>
        public static object ByteToStruct(byte[] bytes, Type type)
        {
            //得到结构体的大小
            int size = System.Runtime.InteropServices.Marshal.SizeOf(type);
            // Returns null when bytes is shorter than the structure; extra bytes beyond its size
            // are ignored.
            if (size > bytes.Length)
            {
                return null;
            }
            object obj = null;
            try
            {
                //分配结构体内存空间
                IntPtr structPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
                //将byte数组拷到分配好的内存空间
                System.Runtime.InteropServices.Marshal.Copy(bytes, 0, structPtr, size);
                //将内存空间转换为目标结构体
                obj = System.Runtime.InteropServices.Marshal.PtrToStructure(structPtr, type);
                //释放内存空间
                System.Runtime.InteropServices.Marshal.FreeHGlobal(structPtr);
                return obj;
            }
            catch (Exception)
            {
                // On failure returns whatever obj holds, which is null if PtrToStructure did not
                // complete.
                return obj;
            }
        }
        
        public string UnHex(string hex, string charset)
        {
            if (hex == null)
                throw new ArgumentNullException("hex");
            // Commas, newlines, backslashes and spaces are removed so that separated dumps can be
            // passed in.
            hex = hex.Replace(",", "");
            hex = hex.Replace("\n", "");
            hex = hex.Replace("\\", "");
            hex = hex.Replace(" ", "");
            if (hex.Length % 2 != 0)
            {
                hex += "20";//空格
            }
            byte[] buf = new byte[hex.Length / 2];
            for (int i = 0; i < buf.Length; i++)
            {
                try
                {
                    // Any pair that does not parse is reported as an ArgumentException naming hex.
                    buf[i] = byte.Parse(hex.Substring(i * 2, 2),
                  System.Globalization.NumberStyles.HexNumber);
                }
                catch
                {
                    throw new ArgumentException("hex is not a valid hex number!", "hex");
                }
            }
            // charset is a name that Encoding.GetEncoding accepts, such as "utf-8" or "ascii".
            System.Text.Encoding chs = System.Text.Encoding.GetEncoding(charset);
            return chs.GetString(buf);

        }
        /// <summary>
        /// 整数转换为IP地址字符串
        /// </summary>
        /// <param name="ipCode"></param>
        /// <returns></returns>
        public string Int32ToIP(uint ipCode)
        {
            byte b1 = (byte)((ipCode & 0xff000000) >> 24);
            byte b2 = (byte)((ipCode & 0x00ff0000) >> 16);
            byte b3 = (byte)((ipCode & 0x0000ff00) >> 8);
            byte b4 = (byte)(ipCode & 0x000000ff);

            string ip = String.Format("{0}.{1}.{2}.{3}", b4, b3, b2, b1);

            return ip;
        }

        public uint IPToUInt32(string ipStr)
        {
            string[] ipStrArr = ipStr.Split('.');

            uint ipCode = 0xFFFFFF00 | byte.Parse(ipStrArr[3]);
            ipCode = ipCode & 0xFFFF00FF | (uint.Parse(ipStrArr[2]) << 8);
            ipCode = ipCode & 0xFF00FFFF | (uint.Parse(ipStrArr[1]) << 16);
            ipCode = ipCode & 0x00FFFFFF | (uint.Parse(ipStrArr[0]) << 24);

            return ipCode;
        }
        public uint IPToByte(string str1, string str2, string str3, string str4)
        {
            // Same packing as IPToUInt32, with the octets passed separately and str1 ending up in
            // the highest byte.
            uint ipCode = 0xFFFFFF00 | byte.Parse(str4);
            ipCode = ipCode & 0xFFFF00FF | (uint.Parse(str3) << 8);
            ipCode = ipCode & 0xFF00FFFF | (uint.Parse(str2) << 16);
            ipCode = ipCode & 0x00FFFFFF | (uint.Parse(str1) << 24);

            return ipCode;
        }

        public string[] ByteToIP(uint by)
        {
            string[] str = new string[4];

            // Returns the octets highest byte first, matching IPToUInt32's packing: 0xC0A8010A
            // gives 192, 168, 1, 10.
            byte b1 = (byte)((by & 0xff000000) >> 24);
            byte b2 = (byte)((by & 0x00ff0000) >> 16);
            byte b3 = (byte)((by & 0x0000ff00) >> 8);
            byte b4 = (byte)(by & 0x000000ff);

            str[0] = string.Format("{0}", b1);
            str[1] = string.Format("{0}", b2);
            str[2] = string.Format("{0}", b3);
            str[3] = string.Format("{0}", b4);

            return str;
        }

        //字符串 反序
        public string ReverseWords(string input)
        {
            // Reverses character order, e.g. "abc" gives "cba".
            char[] charArray = input.ToCharArray();
            Array.Reverse(charArray);
            return new string(charArray);

        }

        public bool IsNumberic(string message, out int result)
        {
            // Accepts only digit strings, so signs, spaces and decimal points fail and leave
            // result at -1; digit strings too large for int make int.Parse throw.
            System.Text.RegularExpressions.Regex rex =
            new System.Text.RegularExpressions.Regex(@"^\d+$");
            result = -1;
            if (rex.IsMatch(message))
            {
                result = int.Parse(message);
                return true;
            }
            else
                return false;
        }


        public bool IsSingleNumberic(string message, out float result)
        {
            System.Text.RegularExpressions.Regex rex =
            new System.Text.RegularExpressions.Regex(@"^\d+$");
            // Same digit-only test, so "3.5" or "-1" fails even though float.Parse could read
            // them.
            result = -1;
            if (rex.IsMatch(message))
            {
                result = float.Parse(message);
                return true;
            }
            else
                return false;
        }

        public bool FigIntData(int value, int max, int min)
        {
            try
            {
                // Round-trips value through its string form: negatives fail the digit test and
                // return false, and otherwise the inclusive range min to max decides. Any
                // exception is reported as false.
                if (IsNumberic(value.ToString(), out value) && value <= max && value >= min)
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }

            return false;
        }

        public bool FigSingleData(float value, int max, int min)
        {
            try
            {
                // Only whole non-negative values whose default string form is all digits pass, so
                // 3.5 returns false whatever the range.
                if (IsSingleNumberic(value.ToString(), out value) && value <= max && value >= min)
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// 将四个Byte数值转化为IP地址
        /// </summary>
        /// <param name="bIp1"></param>
        /// <param name="bIp2"></param>
        /// <param name="bIp3"></param>
        /// <param name="bIp4"></param>
        /// <returns></returns>
        public string BytesToIP(Byte bIp1, Byte bIp2, Byte bIp3, Byte bIp4)
        {
            string strIp;
            strIp = bIp1.ToString() + "." + bIp2.ToString() + "." +
            bIp3.ToString() + "." + bIp4.ToString();
            return strIp;
        }

        /// <summary>
        /// 将IP字符串转化为4个Byte数组
        /// </summary>
        /// <param name="strIP"></param>
        /// <returns></returns>
        public byte[] BytesToIP(string strIP)
        {
            // Reads the first four dot-separated parts as decimal bytes; fewer parts or a value
            // over 255 throws.
            string[] strIPArray = strIP.Split('.');
            byte[] byteIPArray = new byte[4];
            for (int i = 0; i < byteIPArray.Length; i++)
            {
                byteIPArray[i] = Convert.ToByte(strIPArray[i]);
            }
            return byteIPArray;
        }
        /// <summary>
        /// 验证IP数据合法性
        /// </summary>
        /// <param name="strIP"></param>
        public bool IsRightIP(string strIP)
        {
            // Each part must parse as an int in 0 to 255. Non-numeric parts make Convert.ToInt32
            // throw here, outside FigIntData's catch.
            string[] strIPArray = strIP.Split('.');
            for (int i = 0; i < strIPArray.Length; i++)
            {
                if (!FigIntData(Convert.ToInt32(strIPArray[i]), 255, 0))
                {
                    return false;
                }
            }
            return true;
        }

    }
}
