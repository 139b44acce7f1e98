/*
 * Static helpers for byte-level protocol work: an XOR checksum and a CRC-16 over part of a byte
 * buffer, uppercase hex dumps of one array or a list of packets, and decoding of GB2312 bytes into
 * a string. The methods share no state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace CalleVik
{
    /// <summary>
    /// 工具类
    /// </summary> 
    public static class ComMethod
    {
        /// <summary>
        /// 异或校验
        /// </summary>
        /// <param name="buff">校验字节数组</param>
        /// <param name="startIndex">起始索引</param>
        /// <param name="len">校验长度</param>
        /// <returns></returns>
        public static Byte XorCheck(Byte[] buff,int startIndex,int len)
        {
            // Starting from 0 makes the result the XOR of every byte the loop visits.
            Byte result = 0;
            for (int i = startIndex; i <= len; i++)
            {
                result ^= buff[i];
            }
            return result;
        }

        /// <summary>
        /// CRC校验
        /// </summary>
        /// <param name="sourcebuf">校验字节数组</param>
        /// <param name="start">起始索引</param>
        /// <param name="len">校验长度</param>
        /// <returns></returns>
        public static Byte[] CRC16(Byte[] sourcebuf,int start,int len)
        {
            // MSB and LSB together hold a 16-bit register that starts at 0xFFFF. Each inner pass
            // shifts it right by one bit across both bytes.
            Byte LSB = 0xFF;
            Byte MSB = 0xFF;

            byte i, j;
            Byte[] crc = new Byte[2];//2个byte数组

            for (int j1 = start; j1 < len; j1 += 1)
            {
                LSB ^= sourcebuf[j1];
                for (int j2 = 0; j2 < 8; j2 += 1)
                {
                    // i holds the bit that moves from the bottom of MSB into the top of LSB, and j
                    // holds the bit shifted out of the whole register.
                    i = (byte)(MSB & 1);
                    j = (byte)(LSB & 1);

                    MSB >>= 1;
                    MSB = (Byte)(MSB & 127);

                    LSB >>= 1;
                    LSB = (Byte)(LSB & 127);

                    if (i == 1)
                    {
                        LSB = (Byte)(LSB | 128);
                    }
                    // When the shifted-out bit was 1, the register is XORed with 0xA001, split as
                    // 0xA0 into MSB and 0x01 into LSB.
                    if (j == 1)
                    {
                        MSB = (Byte)(MSB ^ 0xA0);
                        LSB = (Byte)(LSB ^ 0x01);
                    }
                }
            }
            // The high byte comes first in the returned pair.
            crc[0] = MSB;
            crc[1] = LSB;
            return crc;
        }

        public static String ArrayToString(List<Byte[]> buff)
        {
            string str = string.Empty;
            for (int i = 0; i < buff.Count; i++)
            {
                // Sub-packet headers ("子包" plus a 1-based number) appear only when the list holds
                // more than one array. Each array's dump ends with CRLF.
                if (buff.Count != 1)
                {
                    str = str + "子包" + (i+1).ToString() ;
                    str += "\r\n";
                }
                                
                for(int j=0;j<buff[i].Length;j++)
                {
                    // Pads single-digit values, so 0x0A becomes "0a" and then "0A". Each byte is
                    // followed by a space.
                    string str1 = buff[i][j] < 0X10 ? "0" + Convert.ToString(buff[i][j], 16) : Convert.ToString(buff[i][j], 16);
                    str = str + str1.ToUpper() + " ";
                }
                str += "\r\n";
            }
           

            return str;
        }

        public static String ArrayToString(Byte[] buff)
        {
            
            string str = string.Empty;

                for (int j = 0; j < buff.Length; j++)
                {
                    // Uses the same two-digit uppercase format, but all bytes stay on one line
                    // with a trailing space and no line break.
                    string str1 = buff[j] < 0X10 ? "0" + Convert.ToString(buff[j], 16) : Convert.ToString(buff[j], 16);
                    str = str + str1.ToUpper() + " ";
                }

            return str;
        }

        public static String Gb2312ToString(Byte[] buff)
        {
            // 创建两种编码形式  
            // Throws if the gb2312 code page is unavailable on the machine.
            System.Text.Encoding gb2312 = System.Text.Encoding.GetEncoding("gb2312");
            // Re-encoding to UTF-8 and then decoding yields the same text as decoding the input
            // directly as GB2312.
            System.Text.Encoding _utf8 = System.Text.Encoding.GetEncoding("UTF-8");

            // 进行编码转换：gb2312 --> utf8  
            byte[] buff2 = System.Text.Encoding.Convert(gb2312, _utf8, buff);

            // 将编码转换后的字节数组 转换为 指定编码格式的字符串  
            return _utf8.GetString(buff2);
        }
    }
}
