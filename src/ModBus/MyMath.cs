/*
 * Computes the Modbus RTU CRC-16 of a frame into a caller-supplied array of at least two bytes,
 * low byte first.
 */
namespace RalroNix.ModBus
{
    /// <summary>
    /// 校验计算类
    /// </summary>
    public class MyMath
    {
        /// <summary>
        /// Modbus RTU CRC16校验（初值0xFFFF，多项式0xA001）
        /// 计算data中除最后两个字节外的全部数据，最后两个字节留给校验码
        /// </summary>
        /// <param name="data">数据包</param>
        /// <param name="crc">crc[0]:低字节 crc[1]:高字节</param>
        public static void GetCRC(byte[] data, ref byte[] crc)
        {
            ushort value = 0xFFFF;
            // Stopping two bytes short skips the trailing CRC slots; input shorter than two bytes
            // yields 0xFF, 0xFF.
            for (int i = 0; i < data.Length - 2; i++)
            {
                value ^= data[i];
                for (int j = 0; j < 8; j++)
                {
                    // If the bit shifted out was 1, the value is XORed with 0xA001.
                    value = (value & 1) != 0 ? (ushort)((value >> 1) ^ 0xA001) : (ushort)(value >> 1);
                }
            }
            crc[0] = (byte)(value & 0xFF);
            crc[1] = (byte)(value >> 8);
        }
    }
}
