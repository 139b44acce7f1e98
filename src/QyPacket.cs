/*
 * Serializes the parts of a MaterialTemplate into byte frames for a device, with one builder per
 * content kind and per link. The Ethernet form ends in 0xFF 0xFF, and the 485 form ends in a check
 * byte from ComMethod.XorCheck. Most builders first work out the payload size from the template,
 * summing entry sizes where there is a list, then allocate an array of exactly that size plus the
 * framing and fill it with a running index, so the size sum and the writes must stay in step.
 * Ethernet frames carry the total length and the payload length as 4-byte little-endian fields,
 * while 485 frames carry one big-endian 2-byte length. Text is encoded as GB2312, and nmwzBuff_485
 * builds the Ethernet frame first and then cuts it into 485 chunks.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalleVik
{
    /// <summary>
    /// Holds no state, and each method reads only its MaterialTemplate argument and returns new
    /// arrays. headLen_Net is the 17 Ethernet header bytes plus the 2-byte 0xFF 0xFF tail.
    /// headLen_485 plus the 2 bytes each 485 builder adds equals the 15-byte 485 header plus the
    /// trailing check byte.
    /// </summary>
    public static class QyPacket
    {
        /// <summary>
        /// 以太网协议固定长度
        /// </summary>
        private const int headLen_Net = 19;

        /// <summary>
        /// 485协议固定长度
        /// </summary>
        private const int headLen_485 = 14;

        /// <summary>
        /// 以太网 实时参数 列表
        /// </summary>
        /// <param name="_sscj"></param>
        /// <returns></returns>
        public static byte[] sscjBuff_Net(MaterialTemplate _sscj)
        {
            // Sizes the frame first: every entry takes 5 fixed bytes (number, flag byte, colour
            // byte, font byte, text length) plus its GB2312 text. Example: texts of 2 and 0 bytes
            // give buff_value 7 + 5 = 12 and bufflen 12 + 19 = 31.
            int bufflen = 0;
            int buff_value = 0;
            int buff_length = 0;
            byte[] buff;
            for (int i = 0; i < _sscj.sscjParm.Count; i++)
            {
                // The text is encoded here only to measure it and is encoded again when written,
                // so both passes must agree on the byte count for the writes to end exactly at
                // bufflen.
                int paramLen = System.Text.Encoding.GetEncoding("gb2312").GetBytes(_sscj.sscjParm[i].textContent).Length;
                buff_value = buff_value + 5 + paramLen;
            }
            bufflen = buff_value + headLen_Net;

            buff = new byte[bufflen];
            // Ethernet header of 17 bytes: four fixed leading bytes, the total frame length as 4
            // little-endian bytes, a command byte (101 for this kind), four zero bytes, and the
            // payload length as 4 little-endian bytes. With bufflen 31 the length bytes are 31, 0,
            // 0, 0.
            buff[buff_length++] = 0xFE;
            buff[buff_length++] = 92;
            buff[buff_length++] = 75;
            buff[buff_length++] = 137;
            buff[buff_length++] = (byte)bufflen;
            buff[buff_length++] = (byte)(bufflen >> 8);
            buff[buff_length++] = (byte)(bufflen >> 16);
            buff[buff_length++] = (byte)(bufflen >> 24);
            buff[buff_length++] = 101;
            buff[buff_length++] = 0;
            buff[buff_length++] = 0;
            buff[buff_length++] = 0;
            buff[buff_length++] = 0;
            buff[buff_length++] = (byte)buff_value;
            buff[buff_length++] = (byte)(buff_value >> 8);
            buff[buff_length++] = (byte)(buff_value >> 16);
            buff[buff_length++] = (byte)(buff_value >> 24);

            // Each entry is written as id, flag byte, colour byte, font byte, one text length
            // byte, and then the text, in list order.
            for (int i = 0; i < _sscj.sscjParm.Count; i++)
            {
                sscjParm param = _sscj.sscjParm[i];

                //实时数据编号  1-byte
                buff[buff_length++] = (byte)param.id;

                //闪烁方式
                int temp_save;
                // The packed byte below puts save in the high nibble and flicker in the low nibble.
                if (param.save == 1)
                {
                    // Only a value of exactly 1 turns a flag on, and any other value writes 0.
                    // With save and flicker both 1 the byte is (5 << 4) | 5 = 0x55, and with only
                    // save set it is 0x50.
                    temp_save = 5;
                }
                else
                {
                    temp_save = 0;
                }
                int temp_flicker;
                if (param.flicker == 1)
                {
                    temp_flicker = 5;
                }
                else
                {
                    temp_flicker = 0;
                }
                //闪烁方式、保存  1-byte
                buff[buff_length++] = (byte)((temp_save << 4) | temp_flicker);

                //文字颜色、后缀颜色  1-byte
                int temp_fontColor = 0;
                int temp_suffixColor = 0;
                // A colour of 8 in either field forces both nibbles to 15, giving 0xFF. Otherwise
                // the two values are packed as given, so font colour 2 and suffix colour 3 give
                // 0x23.
                if (param.fontColor == 8 || param.suffixColor == 8)
                {
                    temp_fontColor = 15;
                    temp_suffixColor = 15;
                }
                else
                {
                    temp_fontColor = param.fontColor;
                    temp_suffixColor = param.suffixColor;
                }
                buff[buff_length++] = (byte)((temp_fontColor << 4) | temp_suffixColor);

                //字型字体  1-byte
                int temp_fontType = 0;
                int temp_fontSize = 0;
                // Font type 6 or font size 8 forces the whole byte to 0xFF. Otherwise type takes
                // the high nibble and size the low one, so type 1 and size 2 give 0x12.
                if (param.fontType == 6 || param.fontSize == 8)
                {
                    temp_fontType = 15;
                    temp_fontSize = 15;
                }
                else
                {
                    temp_fontType = param.fontType;
                    temp_fontSize = param.fontSize;
                }
                buff[buff_length++] = (byte)((temp_fontType << 4) | temp_fontSize);

                //文本内容
                byte[] tempArr = System.Text.Encoding.GetEncoding("gb2312").GetBytes(param.textContent);
                int tempLen = tempArr.Length;
                // One length byte comes before the text bytes, so the 5 fixed bytes counted per
                // entry are the four bytes above plus this one.
                buff[buff_length++] = (byte)tempLen;
                for (int w = 0; w < tempLen; w++)
                {
                    buff[buff_length++] = tempArr[w];
                }
            }

            // The 0xFF 0xFF tail is the two bytes headLen_Net adds beyond the 17-byte header, and
            // after it buff_length equals bufflen.
            buff[buff_length++] = 0xFF;
            buff[buff_length++] = 0xFF;

            return buff;
        }

        /// <summary>
        /// 485 实时参数 列表
        /// </summary>
        /// <param name="_sscj"></param>
        /// <returns></returns>
        public static byte[] sscjBuff_485(MaterialTemplate _sscj)
        {
            // Same payload as sscjBuff_Net, but in a 485 frame. buff_value becomes payload + 14
            // and is what the length field carries, and bufflen adds 2. For a 12-byte payload,
            // buff_value is 26 and the array holds 28 bytes: 15 header bytes, 12 payload bytes and
            // one check byte.
            int bufflen = 0;
            int buff_value = 0;
            int buff_length = 0;
            byte[] buff;
            for (int i = 0; i < _sscj.sscjParm.Count; i++)
            {
                int paramLen = System.Text.Encoding.GetEncoding("gb2312").GetBytes(_sscj.sscjParm[i].textContent).Length;
                buff_value = buff_value + 5 + paramLen;
            }
            buff_value = buff_value + headLen_485;
            bufflen = buff_value + 2;

            buff = new byte[bufflen];
            // 485 header of 15 bytes: lead byte 0xFE and a fixed byte, then the length as a
            // big-endian high and low byte. Next come two fixed bytes, the second of which (55
            // here) differs per content kind, then a zero followed by eight more zeros. With
            // buff_value 26 the length bytes are 0, 26.
            buff[buff_length++] = 0xFE;
            buff[buff_length++] = 152;
            buff[buff_length++] = (byte)(buff_value >> 8);
            buff[buff_length++] = (byte)(buff_value);
            buff[buff_length++] = 151;
            buff[buff_length++] = 55;
            buff[buff_length++] = 0;
            for (int i = 0; i < 8; i++)
            {
                buff[buff_length++] = 0;
            }

            // The entry layout and the flag, colour and font packing match sscjBuff_Net byte for
            // byte, so the two builders must be changed together.
            for (int i = 0; i < _sscj.sscjParm.Count; i++)
            {
                sscjParm param = _sscj.sscjParm[i];

                //实时数据编号  1-byte
                buff[buff_length++] = (byte)param.id;

                //闪烁方式
                int temp_save;
                if (param.save == 1)
                {
                    temp_save = 5;
                }
                else
                {
                    temp_save = 0;
                }
                int temp_flicker;
                if (param.flicker == 1)
                {
                    temp_flicker = 5;
                }
                else
                {
                    temp_flicker = 0;
                }
                //闪烁方式、保存  1-byte
                buff[buff_length++] = (byte)((temp_save << 4) | temp_flicker);

                //文字颜色、后缀颜色  1-byte
                int temp_fontColor = 0;
                int temp_suffixColor = 0;
                if (param.fontColor == 8 || param.suffixColor == 8)
                {
                    temp_fontColor = 15;
                    temp_suffixColor = 15;
                }
                else
                {
                    temp_fontColor = param.fontColor;
                    temp_suffixColor = param.suffixColor;
                }
                buff[buff_length++] = (byte)((temp_fontColor << 4) | temp_suffixColor);

                //字型字体  1-byte
                int temp_fontType = 0;
                int temp_fontSize = 0;
                if (param.fontType == 6 || param.fontSize == 8)
                {
                    temp_fontType = 15;
                    temp_fontSize = 15;
                }
                else
                {
                    temp_fontType = param.fontType;
                    temp_fontSize = param.fontSize;
                }
                buff[buff_length++] = (byte)((temp_fontType << 4) | temp_fontSize);

                //文本内容
                byte[] tempArr = System.Text.Encoding.GetEncoding("gb2312").GetBytes(param.textContent);
                int tempLen = tempArr.Length;
                buff[buff_length++] = (byte)tempLen;
                for (int w = 0; w < tempLen; w++)
                {
                    buff[buff_length++] = tempArr[w];
                }
            }

            // ComMethod.XorCheck is called with start 1 and buff_length - 1 while buff_length is
            // still the count of bytes written. Its single result byte fills the last free slot,
            // index bufflen - 1.
            buff[buff_length++] = ComMethod.XorCheck(buff, 1, buff_length - 1);

            return buff;
        }
        /// <summary>
        /// 以太网 触发式立体文字
        /// </summary>
        /// <returns></returns>
        public static byte[] nmwzBuff_Net(MaterialTemplate _nmwz)
        {
            // Each entry costs 62 fixed bytes plus its GB2312 text, and if any entry has
            // updateMode 0, three more bytes are reserved once for the '-1,' trailer. Example: one
            // entry with 4 text bytes and updateMode 0 gives buff_value 62 + 4 + 3 = 69 and
            // bufflen 88.
            int bufflen = 0;
            int buff_value = 0;
            bool isExistSingle = false; //是否存在表单0（关联实时参数）
            int buff_length = 0;
            // Numbers the entries 1, 2, 3 and so on in list order, and is written into each
            // entry's video number field.
            int videoMode_Num = 1;      //视频内存编号
            byte[] buff;
            for (int i = 0; i < _nmwz.nmwzParm.Count; i++)
            {
                int paramLen = System.Text.Encoding.GetEncoding("gb2312").GetBytes(_nmwz.nmwzParm[i].textContent).Length;
                buff_value = buff_value + 62 + paramLen;  //62固定协议字节数
                // One entry with updateMode 0 is enough: the flag stays set and the trailer is
                // added once, not per entry.
                if (_nmwz.nmwzParm[i].updateMode == 0)
                {
                    isExistSingle = true;
                }
            }
            if (isExistSingle)
            {
                buff_value = buff_value + 3;
            }
            bufflen = buff_value + headLen_Net;

            buff = new byte[bufflen];
            // Same 17-byte Ethernet header as the other builders, with command byte 49.
            buff[buff_length++] = 0xFE;
            buff[buff_length++] = 92;
            buff[buff_length++] = 75;
            buff[buff_length++] = 137;
            buff[buff_length++] = (byte)bufflen;
            buff[buff_length++] = (byte)(bufflen >> 8);
            buff[buff_length++] = (byte)(bufflen >> 16);
            buff[buff_length++] = (byte)(bufflen >> 24);
            buff[buff_length++] = 49;
            buff[buff_length++] = 0;
            buff[buff_length++] = 0;
            buff[buff_length++] = 0;
            buff[buff_length++] = 0;
            buff[buff_length++] = (byte)buff_value;
            buff[buff_length++] = (byte)(buff_value >> 8);
            buff[buff_length++] = (byte)(buff_value >> 16);
            buff[buff_length++] = (byte)(buff_value >> 24);
            for (int i = 0; i < _nmwz.nmwzParm.Count; i++)
            {
                nmwzParm param = _nmwz.nmwzParm[i];

                //节目调用的表单编号与表单对应关系
                string tempUidStr = param.uid.ToString("000000000");
                // The uid was formatted as nine zero-padded digits, so 42 becomes "000000042", and
                // its first nine GB2312 bytes are copied. A uid with more than nine digits keeps
                // only its first nine characters.
                for (int w = 0; w < 9; w++)
                {
                    buff[buff_length++] = System.Text.Encoding.GetEncoding("gb2312").GetBytes(tempUidStr)[w];
                }

                //逗号
                buff[buff_length++] = 44;

                //表单显示方式
                buff[buff_length++] = (byte)param.displayMode;

                //文本内容滚动速度
                buff[buff_length++] = (byte)param.moveSpeed;

                //表单停留时间
                buff[buff_length++] = (byte)(param.stopTime == 9 ? 255 : param.stopTime);

                //节目有效开始日期
                buff[buff_length++] = 48;
                // The start and end date fields are fixed six-byte character strings, identical
                // for every entry, and no template value feeds them.
                buff[buff_length++] = 49;
                buff[buff_length++] = 48;
                buff[buff_length++] = 49;
                buff[buff_length++] = 48;
                buff[buff_length++] = 49;

                //节目有效结束日期
                buff[buff_length++] = 57;
                buff[buff_length++] = 57;
                buff[buff_length++] = 49;
                buff[buff_length++] = 50;
                buff[buff_length++] = 51;
                buff[buff_length++] = 49;

                //偏移量
                buff[buff_length++] = headLen_Net;
                // Together with the byte above, the offset field holds headLen_Net (19) as a
                // 4-byte little-endian value: 19, 0, 0, 0.
                buff[buff_length++] = 0;
                buff[buff_length++] = 0;
                buff[buff_length++] = 0;

                //帧头
                buff[buff_length++] = 85;
                // Next comes a block of fixed and mapped bytes. saveMode 0 gives '1' (49) and any
                // other value gives '2'. updateMode 0, 1 or other gives '1', '2' or '3', and
                // ledColor 0, 1 or other gives '1', '2' or '3'.
                buff[buff_length++] = 170;

                //保留
                buff[buff_length++] = 0;

                //文本旋转方式
                buff[buff_length++] = (byte)param.fontRevolve;

                //'7'
                buff[buff_length++] = 55;

                //存储方式
                buff[buff_length++] = (byte)(param.saveMode == 0 ? 49 : 50);

                //文本类型
                buff[buff_length++] = (byte)(param.updateMode == 0 ? 49 : (param.updateMode == 1 ? 50 : 51));

                //'1'
                buff[buff_length++] = 49;

                //显示屏可容纳文本类型个数
                buff[buff_length++] = (byte)(param.ledColor == 0 ? 49 : (param.ledColor == 1 ? 50 : 51));

                //'1'
                buff[buff_length++] = 49;

                //2 byte 保留
                buff[buff_length++] = 0;
                buff[buff_length++] = 0;

                //宽度
                buff[buff_length++] = (byte)(param.width / 8);
                // Width is stored in units of 8 by integer division, low byte first, so 128
                // becomes 16 (16, 0) and any remainder below 8 is dropped. Height is stored as
                // given.
                buff[buff_length++] = (byte)((param.width / 8) >> 8);

                //高度
                buff[buff_length++] = (byte)param.height;
                buff[buff_length++] = (byte)(param.height >> 8);

                //文本颜色
                buff[buff_length++] = (byte)param.fontColor;

                //字体类型及字体比例
                buff[buff_length++] = (byte)((param.fontType << 4) | (param.fontSize));

                //保留
                buff[buff_length++] = 0;

                // Unlike in the sscj builders, font type and size above were packed with no 15
                // substitution. The length field written next is the text byte count plus 10,
                // little-endian over four bytes, so a 4-byte text gives 14, 0, 0, 0, and the text
                // follows with no separate length byte.
                byte[] tempArr = System.Text.Encoding.GetEncoding("gb2312").GetBytes(param.textContent);
                int tempLen = tempArr.Length + 10;

                //文本内容长度
                buff[buff_length++] = (byte)tempLen;
                buff[buff_length++] = (byte)(tempLen >> 8);
                buff[buff_length++] = (byte)(tempLen >> 16);
                buff[buff_length++] = (byte)(tempLen >> 24);

                //文本内容
                for (int k = 0; k < tempArr.Length; k++)
                {
                    buff[buff_length++] = tempArr[k];
                }

                // After the text come 255 and 0, then the two-byte entry number from
                // videoMode_Num, three fixed play-order bytes and three zeros. These 10 bytes plus
                // the 52 written before the text make the 62 counted per entry.
                buff[buff_length++] = 255; //帧尾
                buff[buff_length++] = 0;

                //视频内容编号
                buff[buff_length++] = (byte)(videoMode_Num++);
                buff[buff_length++] = 0;

                //播放内容顺序
                buff[buff_length++] = 1;
                buff[buff_length++] = 0;
                buff[buff_length++] = 1;

                buff[buff_length++] = 0;
                buff[buff_length++] = 0;
                buff[buff_length++] = 0;
            }

            // The '-1,' trailer sits after all entries and before the 0xFF 0xFF tail, matching the
            // 3 bytes reserved during sizing.
            if (isExistSingle)
            {
                buff[buff_length++] = 45; //'-'
                buff[buff_length++] = 49; //'1'
                buff[buff_length++] = 44; //','
            }

            buff[buff_length++] = 255;
            buff[buff_length++] = 255;
            return buff;
        }

        /// <summary>
        /// 485 触发式立体文字
        /// </summary>
        /// <param name="_nmwz"></param>
        /// <returns></returns>
        public static List<byte[]> nmwzBuff_485(MaterialTemplate _nmwz)
        {
            // The full Ethernet frame from nmwzBuff_Net, header and 0xFF 0xFF tail included,
            // becomes the data that is split across 485 frames, each carrying at most 256 bytes of
            // it.
            List<byte[]> buff = new List<byte[]>();

            //计算485每包数据长度
            int fixPacketLen = 256;

            //生成以太网数据包

            byte[] pack = nmwzBuff_Net(_nmwz);
            List<byte[]> packArr = new List<byte[]>();
            // Ceiling division: a 600-byte frame gives count 3, with chunks of 256, 256 and 88
            // bytes, while a 512-byte frame gives exactly 2. Skip and Take return a shorter last
            // chunk rather than padding it.
            int count = pack.Length % fixPacketLen == 0 ? pack.Length / fixPacketLen : pack.Length / fixPacketLen + 1;
            for (int i = 0; i < count; i++)
            {
                byte[] temp_Arr = pack.Skip(i * fixPacketLen).Take(fixPacketLen).ToArray();
                packArr.Add(temp_Arr);
            }


            for (int p = 0; p < count; p++)
            {
                // Each 485 frame holds 15 header bytes, 3 sequence bytes, the chunk, 2 CRC bytes
                // and 1 XOR byte. buff_value = chunk + 19 goes in the length field and bufflen =
                // chunk + 21, so a 256-byte chunk gives 275 (bytes 1, 19) and a 277-byte frame.
                int buff_length = 0;
                int buff_value = 0;
                int bufflen = 0;
                buff_value += packArr[p].Length;
                buff_value += headLen_Net;
                bufflen = buff_value + 2; //2 crc校验

                byte[] buff485 = new byte[bufflen];
                buff485[buff_length++] = 0xFE;
                buff485[buff_length++] = 152;
                buff485[buff_length++] = (byte)(buff_value >> 8);
                buff485[buff_length++] = (byte)(buff_value);
                buff485[buff_length++] = 151;
                // Command byte 84 marks this chunked kind, and the rest of the header matches the
                // other 485 builders.
                buff485[buff_length++] = 84;
                buff485[buff_length++] = 0;
                for (int i = 0; i < 8; i++)
                {
                    buff485[buff_length++] = 0;
                }

                // Three sequence bytes follow: a fixed 1, the total chunk count and this chunk's
                // 1-based number, so the second of three chunks carries 1, 3, 2.
                buff485[buff_length++] = 1;
                buff485[buff_length++] = (byte)count;
                buff485[buff_length++] = (byte)(p + 1);
                byte[] temp_value = packArr[p];
                // The chunk goes right after the sequence bytes, and buff_length is then moved
                // past it so the CRC lands directly behind the data.
                Array.Copy(temp_value, 0, buff485, buff_length, temp_value.Length);
                buff_length += temp_value.Length;

                // The CRC covers the bytes from index 1 through the chunk data. It is written low
                // byte first, and the XOR that follows also covers the CRC.
                byte[] crcArr = ComMethod.CRC16(buff485, 1, buff_length);
                buff485[buff_length++] = crcArr[1];
                buff485[buff_length++] = crcArr[0];
                buff485[buff_length++] = ComMethod.XorCheck(buff485, 1, buff_length - 1);
                buff.Add(buff485);
            }

            return buff;
        }

        /// <summary>
        /// 以太网 自定义区域
        /// </summary>
        /// <param name="_mat"></param>
        /// <returns></returns>
        public static byte[] matBuff_Net(MaterialTemplate _mat)
        {
            // The payload is a 5-byte prefix plus 8 bytes per area, so 3 areas give buff_value 5 +
            // 24 = 29 and bufflen 48.
            int bufflen = 0;
            int buff_value = 5;                         //4byte长度 + 1byte个数（固定5byte）
            int buff_length = 0;
            buff_value += _mat.matParm.Count * 8;       //长度加上区域数据 8byte/个

            bufflen = buff_value + headLen_Net;
            byte[] buff = new byte[bufflen];
            // Ethernet header with command byte 103.
            buff[buff_length++] = 0xFE;
            buff[buff_length++] = 92;
            buff[buff_length++] = 75;
            buff[buff_length++] = 137;
            buff[buff_length++] = (byte)bufflen;
            buff[buff_length++] = (byte)(bufflen >> 8);
            buff[buff_length++] = (byte)(bufflen >> 16);
            buff[buff_length++] = (byte)(bufflen >> 24);
            buff[buff_length++] = 103;
            buff[buff_length++] = 0;
            buff[buff_length++] = 0;
            buff[buff_length++] = 0;
            buff[buff_length++] = 0;
            buff[buff_length++] = (byte)buff_value;
            buff[buff_length++] = (byte)(buff_value >> 8);
            buff[buff_length++] = (byte)(buff_value >> 16);
            buff[buff_length++] = (byte)(buff_value >> 24);

            // The prefix is the area count, its complement 255 - count, and three zero bytes, so 3
            // areas give 3, 252, 0, 0, 0. An empty list still sends 0, 255, 0, 0, 0.
            buff[buff_length++] = (byte)_mat.matParm.Count;
            buff[buff_length++] = (byte)(255 - _mat.matParm.Count);
            buff[buff_length++] = 0;
            buff[buff_length++] = 0;
            buff[buff_length++] = 0;

            for (int i = 0; i < _mat.matParm.Count; i++)
            {
                matParm param = _mat.matParm[i];
                // Each area is 8 bytes: area index, matIndex and matNum as 2-byte little-endian
                // values, then display mode, move speed and stop time at one byte each. Unlike in
                // nmwzBuff_Net, stopTime is written as given, with no 9-to-255 mapping.
                buff[buff_length++] = (byte)param.areIndex;
                buff[buff_length++] = (byte)param.matIndex;
                buff[buff_length++] = (byte)(param.matIndex >> 8);
                buff[buff_length++] = (byte)(param.matNum);
                buff[buff_length++] = (byte)(param.matNum >> 8);
                buff[buff_length++] = (byte)param.displayMode;
                buff[buff_length++] = (byte)param.moveSpeed;
                buff[buff_length++] = (byte)param.stopTime;
            }

            buff[buff_length++] = 0xFF;
            buff[buff_length++] = 0xFF;

            return buff;
        }
        /// <summary>
        /// 485 自定义区域
        /// </summary>
        /// <param name="_mat"></param>
        /// <returns></returns>
        public static byte[] matBuff_485(MaterialTemplate _mat)
        {
            // 485 form of matBuff_Net. Adding headLen_Net (19) here covers headLen_485 plus the
            // same 5-byte prefix: 14 + 5 = 19. For 3 areas, buff_value is 24 + 19 = 43 and the
            // array holds 45 bytes: 15 header, 5 prefix, 24 area bytes and the check byte.
            int bufflen = 0;
            int buff_value = 0;
            int buff_length = 0;
            buff_value += _mat.matParm.Count * 8;       //长度加上区域数据 8byte/个
            buff_value += headLen_Net;
            bufflen = buff_value + 2;
            byte[] buff = new byte[bufflen];
            buff[buff_length++] = 0xFE;
            buff[buff_length++] = 152;
            buff[buff_length++] = (byte)(buff_value >> 8);
            buff[buff_length++] = (byte)(buff_value);
            buff[buff_length++] = 151;
            // Command byte 53.
            buff[buff_length++] = 53;
            buff[buff_length++] = 0;
            for (int i = 0; i < 8; i++)
            {
                buff[buff_length++] = 0;
            }

            // The prefix and area layout repeat matBuff_Net byte for byte.
            buff[buff_length++] = (byte)_mat.matParm.Count;
            buff[buff_length++] = (byte)(255 - _mat.matParm.Count);
            buff[buff_length++] = 0;
            buff[buff_length++] = 0;
            buff[buff_length++] = 0;

            for (int i = 0; i < _mat.matParm.Count; i++)
            {
                matParm param = _mat.matParm[i];
                buff[buff_length++] = (byte)param.areIndex;
                buff[buff_length++] = (byte)param.matIndex;
                buff[buff_length++] = (byte)(param.matIndex >> 8);
                buff[buff_length++] = (byte)(param.matNum);
                buff[buff_length++] = (byte)(param.matNum >> 8);
                buff[buff_length++] = (byte)param.displayMode;
                buff[buff_length++] = (byte)param.moveSpeed;
                buff[buff_length++] = (byte)param.stopTime;
            }
            // As in the other 485 builders, the check byte fills the last slot.
            buff[buff_length++] = ComMethod.XorCheck(buff, 1, buff_length - 1);

            return buff;
        }
        /// <summary>
        /// 以太网 广告内码
        /// </summary>
        /// <param name="_sscj2"></param>
        /// <returns></returns>
        public static byte[] sscj2Buff_Net(MaterialTemplate _sscj2)
        {
            // Each entry costs 9 fixed bytes (a fixed 128, X and Y as 2-byte little-endian values,
            // display mode, font colour, font byte and text length) plus its text. Two entries
            // with 3 and 5 text bytes give buff_value 12 + 14 = 26 and bufflen 45.
            int bufflen = 0;
            int buff_value = 0;
            int buff_length = 0;
            byte[] buff;

            for (int i = 0; i < _sscj2.sscj2Parm.Count; i++)
            {
                int paramLen = System.Text.Encoding.GetEncoding("gb2312").GetBytes(_sscj2.sscj2Parm[i].textContent).Length;
                buff_value = buff_value + 9 + paramLen;
            }
            bufflen = buff_value + headLen_Net;

            buff = new byte[bufflen];
            // Ethernet header with command byte 96.
            buff[buff_length++] = 0xFE;
            buff[buff_length++] = 92;
            buff[buff_length++] = 75;
            buff[buff_length++] = 137;
            buff[buff_length++] = (byte)bufflen;
            buff[buff_length++] = (byte)(bufflen >> 8);
            buff[buff_length++] = (byte)(bufflen >> 16);
            buff[buff_length++] = (byte)(bufflen >> 24);
            buff[buff_length++] = 96;
            buff[buff_length++] = 0;
            buff[buff_length++] = 0;
            buff[buff_length++] = 0;
            buff[buff_length++] = 0;
            buff[buff_length++] = (byte)buff_value;
            buff[buff_length++] = (byte)(buff_value >> 8);
            buff[buff_length++] = (byte)(buff_value >> 16);
            buff[buff_length++] = (byte)(buff_value >> 24);

            for (int i = 0; i < _sscj2.sscj2Parm.Count; i++)
            {
                // Every entry gets the same entry number, 128, whatever its position in the list.
                sscj2Parm param = _sscj2.sscj2Parm[i];

                //条目编号
                buff[buff_length++] = 128;

                //内容显示的X轴坐标
                buff[buff_length++] = (byte)param.xCoordinate;
                // X and Y are each cut to their low 16 bits and written low byte first, so X = 300
                // gives 44, 1.
                buff[buff_length++] = (byte)(param.xCoordinate >> 8);

                //内容显示的Y轴坐标
                buff[buff_length++] = (byte)param.yCoordinate;
                buff[buff_length++] = (byte)(param.yCoordinate >> 8);

                //内容显示方式
                buff[buff_length++] = (byte)param.displayMode;

                //字体颜色
                buff[buff_length++] = (byte)param.fontColor;

                //字型字体  1-byte
                buff[buff_length++] = (byte)((param.fontType << 4) | param.fontSize);

                //文本内容
                byte[] tempArr = System.Text.Encoding.GetEncoding("gb2312").GetBytes(param.textContent);
                // The font colour and font byte above were written raw, with no 15 substitution,
                // so type 2 and size 3 give 0x23. The length byte that follows completes the 9
                // fixed bytes per entry.
                int tempLen = tempArr.Length;
                buff[buff_length++] = (byte)tempLen;
                for (int w = 0; w < tempLen; w++)
                {
                    buff[buff_length++] = tempArr[w];
                }
            }

            buff[buff_length++] = 255;
            buff[buff_length++] = 255;

            return buff;
        }
        /// <summary>
        /// 485 广告内码
        /// </summary>
        /// <param name="_sscj2"></param>
        /// <returns></returns>
        public static byte[] sscj2Buff_485(MaterialTemplate _sscj2)
        {
            // 485 form of sscj2Buff_Net with the same entry layout. Two entries with 3 and 5 text
            // bytes give a 26-byte payload, buff_value 40 and a 42-byte array.
            int bufflen = 0;
            int buff_value = 0;
            int buff_length = 0;
            byte[] buff;
            for (int i = 0; i < _sscj2.sscj2Parm.Count; i++)
            {
                int paramLen = System.Text.Encoding.GetEncoding("gb2312").GetBytes(_sscj2.sscj2Parm[i].textContent).Length;
                buff_value = buff_value + 9 + paramLen;
            }
            buff_value = buff_value + headLen_485;
            bufflen = buff_value + 2;

            buff = new byte[bufflen];
            buff[buff_length++] = 0xFE;
            buff[buff_length++] = 152;
            buff[buff_length++] = (byte)(buff_value >> 8);
            buff[buff_length++] = (byte)(buff_value);
            buff[buff_length++] = 151;
            // Command byte 49.
            buff[buff_length++] = 49;
            buff[buff_length++] = 0;
            for (int i = 0; i < 8; i++)
            {
                buff[buff_length++] = 0;
            }

            for (int i = 0; i < _sscj2.sscj2Parm.Count; i++)
            {
                sscj2Parm param = _sscj2.sscj2Parm[i];

                //条目编号
                buff[buff_length++] = 128;

                //内容显示的X轴坐标
                buff[buff_length++] = (byte)param.xCoordinate;
                buff[buff_length++] = (byte)(param.xCoordinate >> 8);

                //内容显示的Y轴坐标
                buff[buff_length++] = (byte)param.yCoordinate;
                buff[buff_length++] = (byte)(param.yCoordinate >> 8);

                //内容显示方式
                buff[buff_length++] = (byte)param.displayMode;

                //字体颜色
                buff[buff_length++] = (byte)param.fontColor;

                //字型字体  1-byte
                buff[buff_length++] = (byte)((param.fontType << 4) | param.fontSize);

                //文本内容
                byte[] tempArr = System.Text.Encoding.GetEncoding("gb2312").GetBytes(param.textContent);
                int tempLen = tempArr.Length;
                buff[buff_length++] = (byte)tempLen;
                for (int w = 0; w < tempLen; w++)
                {
                    buff[buff_length++] = tempArr[w];
                }
            }

            // The check byte fills the last slot, after the final entry's text.
            buff[buff_length++] = ComMethod.XorCheck(buff, 1, buff_length - 1);

            return buff;
        }
        /// <summary>
        /// 以太网 继电器触点
        /// </summary>
        /// <param name="_relay"></param>
        /// <returns></returns>
        public static byte[] relayBuff_Net(MaterialTemplate _relay)
        {
            // Four relay slots, all starting at 0xFF, are filled from relayParm before sizing,
            // because the payload length depends on the highest index used.
            int bufflen = 0;
            int buff_value = 0;
            int buff_length = 0;
            int maxIndex = 0;
            byte[] out_status = { 0xFF, 0xFF, 0xFF, 0xFF };
            for (int i = 0; i < _relay.relayParm.Count; i++)
            {
                relayParm param = _relay.relayParm[i];
                if (param.index > maxIndex)
                {
                    maxIndex = param.index;
                }
                // Action 0 writes 0xFF, 1 writes 0xFD, 2 writes 0xFC, and 3 writes 0xB0 plus
                // delayTime, so delay 5 gives 0xB5. Any other action leaves the slot unchanged. A
                // later entry with the same index overwrites an earlier one, and an index outside
                // 0 to 3 makes the array access throw IndexOutOfRangeException.
                switch (param.action)
                {
                    case 0:
                        out_status[param.index] = 0xFF;
                        break;
                    case 1:
                        out_status[param.index] = 0xFD;
                        break;
                    case 2:
                        out_status[param.index] = 0xFC;
                        break;
                    case 3:
                        out_status[param.index] = (byte)(0xB0 + param.delayTime);
                        break;
                }
            }
            // maxIndex starts at 0, so slot 0 is always sent, even for an empty list. Each sent
            // slot takes 2 bytes, so a highest index of 2 gives buff_value 6 and bufflen 25.
            buff_value = (maxIndex + 1) * 2;
            bufflen = buff_value + headLen_Net;

            byte[] buff = new byte[bufflen];
            buff[buff_length++] = 0xFE;
            buff[buff_length++] = 92;
            buff[buff_length++] = 75;
            buff[buff_length++] = 137;
            buff[buff_length++] = (byte)bufflen;
            buff[buff_length++] = (byte)(bufflen >> 8);
            buff[buff_length++] = (byte)(bufflen >> 16);
            buff[buff_length++] = (byte)(bufflen >> 24);
            // Ethernet header with command byte 97.
            buff[buff_length++] = 97;
            buff[buff_length++] = 0;
            buff[buff_length++] = 0;
            buff[buff_length++] = 0;
            buff[buff_length++] = 0;
            buff[buff_length++] = (byte)buff_value;
            buff[buff_length++] = (byte)(buff_value >> 8);
            buff[buff_length++] = (byte)(buff_value >> 16);
            buff[buff_length++] = (byte)(buff_value >> 24);

            // Each slot is followed by its complement 255 - value, so 0xB5 (181) is followed by 74
            // and an untouched 0xFF by 0. Slots above maxIndex are not sent.
            for (int i = 0; i <= maxIndex; i++)
            {
                buff[buff_length++] = out_status[i];
                buff[buff_length++] = (byte)(255 - out_status[i]);
            }

            buff[buff_length++] = 0xFF;
            buff[buff_length++] = 0xFF;
            return buff;
        }
        /// <summary>
        /// 485 继电器触点
        /// </summary>
        /// <param name="_relay"></param>
        /// <returns></returns>
        public static byte[] relayBuff_485(MaterialTemplate _relay)
        {
            // Builds the same slot table as relayBuff_Net, and only the framing differs. A highest
            // index of 2 gives buff_value 6 + 14 = 20 and a 22-byte array.
            int bufflen = 0;
            int buff_value = 0;
            int buff_length = 0;
            int maxIndex = 0;
            byte[] out_status = { 0xFF, 0xFF, 0xFF, 0xFF };
            for (int i = 0; i < _relay.relayParm.Count; i++)
            {
                relayParm param = _relay.relayParm[i];
                if (param.index > maxIndex)
                {
                    maxIndex = param.index;
                }
                switch (param.action)
                {
                    case 0:
                        out_status[param.index] = 0xFF;
                        break;
                    case 1:
                        out_status[param.index] = 0xFD;
                        break;
                    case 2:
                        out_status[param.index] = 0xFC;
                        break;
                    case 3:
                        out_status[param.index] = (byte)(0xB0 + param.delayTime);
                        break;
                }
            }
            buff_value = (maxIndex + 1) * 2;
            buff_value = buff_value + headLen_485;
            bufflen = buff_value + 2;

            byte[] buff = new byte[bufflen];
            buff[buff_length++] = 0xFE;
            buff[buff_length++] = 152;
            buff[buff_length++] = (byte)(buff_value >> 8);
            buff[buff_length++] = (byte)(buff_value);
            buff[buff_length++] = 151;
            // Command byte 50.
            buff[buff_length++] = 50;
            buff[buff_length++] = 0;
            for (int i = 0; i < 8; i++)
            {
                buff[buff_length++] = 0;
            }

            for (int i = 0; i <= maxIndex; i++)
            {
                buff[buff_length++] = out_status[i];
                buff[buff_length++] = (byte)(255 - out_status[i]);
            }
            // The check byte follows the last slot pair.
            buff[buff_length++] = ComMethod.XorCheck(buff, 1, buff_length - 1);

            return buff;
        }
        /// <summary>
        /// 以太网 语音
        /// </summary>
        /// <param name="_voice"></param>
        /// <returns></returns>
        public static byte[] voiceBuff_Net(MaterialTemplate _voice)
        {
            // Only the first voiceParm entry is read. The payload is 5 fixed bytes plus the GB2312
            // text, so a 10-byte text gives buff_value 15 and bufflen 34.
            int bufflen = 0;
            int buff_value = 0;
            int buff_length = 0;

            int paramLen = System.Text.Encoding.GetEncoding("gb2312").GetBytes(_voice.voiceParm[0].voiceText).Length;
            buff_value = buff_value + 5 + paramLen;

            bufflen = buff_value + headLen_Net;

            byte[] buff = new byte[bufflen];
            buff[buff_length++] = 0xFE;
            buff[buff_length++] = 92;
            buff[buff_length++] = 75;
            buff[buff_length++] = 137;
            buff[buff_length++] = (byte)bufflen;
            buff[buff_length++] = (byte)(bufflen >> 8);
            buff[buff_length++] = (byte)(bufflen >> 16);
            buff[buff_length++] = (byte)(bufflen >> 24);
            // Command byte 104, and unlike the other Ethernet builders, the byte after it is 2
            // rather than 0.
            buff[buff_length++] = 104;
            buff[buff_length++] = 2;
            buff[buff_length++] = 0;
            buff[buff_length++] = 0;
            buff[buff_length++] = 0;
            buff[buff_length++] = (byte)buff_value;
            buff[buff_length++] = (byte)(buff_value >> 8);
            buff[buff_length++] = (byte)(buff_value >> 16);
            buff[buff_length++] = (byte)(buff_value >> 24);

            voiceParm param = _voice.voiceParm[0];

            // The inner block is a fixed 253, a big-endian 2-byte length, the bytes 1 and 0, and
            // then the text. The length is the text size plus 2, which is exactly the count of
            // bytes after the length field, so a 10-byte text gives 0, 12.
            buff[buff_length++] = 253;

            byte[] tempArr = System.Text.Encoding.GetEncoding("gb2312").GetBytes(param.voiceText);
            int tempLen = tempArr.Length + 2;
            buff[buff_length++] = (byte)(tempLen >> 8);
            buff[buff_length++] = (byte)(tempLen);

            buff[buff_length++] = 1;
            buff[buff_length++] = 0;

            for (int w = 0; w < tempArr.Length; w++)
            {
                buff[buff_length++] = tempArr[w];
            }

            buff[buff_length++] = 255;
            buff[buff_length++] = 255;

            return buff;
        }
        /// <summary>
        /// 485 语音
        /// </summary>
        /// <param name="_voice"></param>
        /// <returns></returns>
        public static byte[] voiceBuff_485(MaterialTemplate _voice)
        {
            // Uses its own short 485 header instead of the 15-byte one: 0xFE, a zero, the
            // big-endian length, then 153 and 115, six bytes with no zero padding. buff_value =
            // text + 10 and bufflen adds 2, so a 10-byte text gives buff_value 20 and a 22-byte
            // array: 6 header bytes, 15 inner-block bytes and 1 check byte.
            int bufflen = 0;
            int buff_value = 0;
            int buff_length = 0;

            int paramLen = System.Text.Encoding.GetEncoding("gb2312").GetBytes(_voice.voiceParm[0].voiceText).Length;
            buff_value = buff_value + 10 + paramLen;

            bufflen = buff_value + 2;

            byte[] buff = new byte[bufflen];
            buff[buff_length++] = 0xFE;
            buff[buff_length++] = 0;
            buff[buff_length++] = (byte)(buff_value >> 8);
            buff[buff_length++] = (byte)(buff_value);
            buff[buff_length++] = 153;
            buff[buff_length++] = 115;

            voiceParm param = _voice.voiceParm[0];

            // The inner block is built exactly as in voiceBuff_Net.
            buff[buff_length++] = 253;

            byte[] tempArr = System.Text.Encoding.GetEncoding("gb2312").GetBytes(param.voiceText);
            int tempLen = tempArr.Length + 2;
            buff[buff_length++] = (byte)(tempLen >> 8);
            buff[buff_length++] = (byte)(tempLen);

            buff[buff_length++] = 1;
            buff[buff_length++] = 0;

            for (int w = 0; w < tempArr.Length; w++)
            {
                buff[buff_length++] = tempArr[w];
            }

            // The check byte directly follows the voice text.
            buff[buff_length++] = ComMethod.XorCheck(buff, 1, buff_length - 1);

            return buff;
        }
        /// <summary>
        /// 以太网 定时器
        /// </summary>
        /// <param name="_timer"></param>
        /// <returns></returns>
        public static byte[] timerBuff_Net(MaterialTemplate _timer)
        {
            // The timer payload is a fixed 19 bytes with no text, so bufflen is always 38. Only
            // timerParm[0] is read.
            int bufflen = 0;
            int buff_value = 0;
            int buff_length = 0;
            buff_value = buff_value + 19; //19为timer参数内容不带文本内容的长度

            bufflen = buff_value + headLen_Net;

            byte[] buff = new byte[bufflen];
            buff[buff_length++] = 0xFE;
            buff[buff_length++] = 92;
            buff[buff_length++] = 75;
            buff[buff_length++] = 137;
            buff[buff_length++] = (byte)bufflen;
            buff[buff_length++] = (byte)(bufflen >> 8);
            buff[buff_length++] = (byte)(bufflen >> 16);
            buff[buff_length++] = (byte)(bufflen >> 24);
            // Ethernet header with command byte 106.
            buff[buff_length++] = 106;
            buff[buff_length++] = 0;
            buff[buff_length++] = 0;
            buff[buff_length++] = 0;
            buff[buff_length++] = 0;
            buff[buff_length++] = (byte)buff_value;
            buff[buff_length++] = (byte)(buff_value >> 8);
            buff[buff_length++] = (byte)(buff_value >> 16);
            buff[buff_length++] = (byte)(buff_value >> 24);

            timerParm param = _timer.timerParm[0];

            // Five single bytes: mode, a fixed 1, action, zeroDisplay and zeroAction.
            buff[buff_length++] = (byte)param.mode;
            buff[buff_length++] = 1;
            buff[buff_length++] = (byte)param.action;
            buff[buff_length++] = (byte)param.zeroDisplay;
            buff[buff_length++] = (byte)param.zeroAction;

            //文本颜色、数字颜色  1-byte
            int temp_charColor = 0;
            int temp_digitColor = 0;
            // A colour of 8 in either field makes the whole byte 0xFF. Otherwise charColor 1 and
            // digitColor 2 give 0x21.
            if (param.charColor == 8 || param.digitColor == 8)
            {
                temp_charColor = 15;
                temp_digitColor = 15;
            }
            else
            {
                temp_charColor = param.charColor;
                temp_digitColor = param.digitColor;
            }
            // digitColor goes in the high nibble and charColor in the low nibble.
            buff[buff_length++] = (byte)((temp_digitColor << 4) | temp_charColor);

            //字型字体  1-byte
            int temp_fontType = 0;
            int temp_fontSize = 0;
            // Font type 6 or size 8 gives 0xFF, otherwise type goes in the high nibble and size in
            // the low one.
            if (param.fontType == 6 || param.fontSize == 8)
            {
                temp_fontType = 15;
                temp_fontSize = 15;
            }
            else
            {
                temp_fontType = param.fontType;
                temp_fontSize = param.fontSize;
            }
            buff[buff_length++] = (byte)((temp_fontType << 4) | temp_fontSize);

            // intervalTime and maxTime follow as 4-byte little-endian values, then four zero
            // bytes, so an interval of 1000 is written 232, 3, 0, 0.
            buff[buff_length++] = (byte)param.intervalTime;
            buff[buff_length++] = (byte)(param.intervalTime >> 8);
            buff[buff_length++] = (byte)(param.intervalTime >> 16);
            buff[buff_length++] = (byte)(param.intervalTime >> 24);
            buff[buff_length++] = (byte)param.maxTime;
            buff[buff_length++] = (byte)(param.maxTime >> 8);
            buff[buff_length++] = (byte)(param.maxTime >> 16);
            buff[buff_length++] = (byte)(param.maxTime >> 24);
            buff[buff_length++] = 0;
            buff[buff_length++] = 0;
            buff[buff_length++] = 0;
            buff[buff_length++] = 0;
            // The tail brings the total to 17 + 19 + 2 = 38.
            buff[buff_length++] = 0xFF;
            buff[buff_length++] = 0xFF;

            return buff;
        }
        /// <summary>
        /// 485 定时器
        /// </summary>
        /// <param name="_timer"></param>
        /// <returns></returns>
        public static byte[] timerBuff_485(MaterialTemplate _timer)
        {
            // 485 form with the same 19-byte payload, so buff_value is always 33 and the array
            // always 35 bytes.
            int bufflen = 0;
            int buff_value = 0;
            int buff_length = 0;
            buff_value = buff_value + 19 + headLen_485; //19为timer参数内容不带文本内容的长度

            bufflen = buff_value + 2;

            byte[] buff = new byte[bufflen];
            buff[buff_length++] = 0xFE;
            buff[buff_length++] = 152;
            buff[buff_length++] = (byte)(buff_value >> 8);
            buff[buff_length++] = (byte)(buff_value);
            buff[buff_length++] = 151;
            // Command byte 51.
            buff[buff_length++] = 51;
            buff[buff_length++] = 0;
            for (int i = 0; i < 8; i++)
            {
                buff[buff_length++] = 0;
            }
            timerParm param = _timer.timerParm[0];

            buff[buff_length++] = (byte)param.mode;
            buff[buff_length++] = 1;
            buff[buff_length++] = (byte)param.action;
            buff[buff_length++] = (byte)param.zeroDisplay;
            buff[buff_length++] = (byte)param.zeroAction;

            //文本颜色、数字颜色  1-byte
            int temp_charColor = 0;
            int temp_digitColor = 0;
            if (param.charColor == 8 || param.digitColor == 8)
            {
                temp_charColor = 15;
                temp_digitColor = 15;
            }
            else
            {
                temp_charColor = param.charColor;
                temp_digitColor = param.digitColor;
            }
            buff[buff_length++] = (byte)((temp_digitColor << 4) | temp_charColor);

            //字型字体  1-byte
            int temp_fontType = 0;
            int temp_fontSize = 0;
            if (param.fontType == 6 || param.fontSize == 8)
            {
                temp_fontType = 15;
                temp_fontSize = 15;
            }
            else
            {
                temp_fontType = param.fontType;
                temp_fontSize = param.fontSize;
            }
            buff[buff_length++] = (byte)((temp_fontType << 4) | temp_fontSize);

            buff[buff_length++] = (byte)param.intervalTime;
            buff[buff_length++] = (byte)(param.intervalTime >> 8);
            buff[buff_length++] = (byte)(param.intervalTime >> 16);
            buff[buff_length++] = (byte)(param.intervalTime >> 24);
            buff[buff_length++] = (byte)param.maxTime;
            buff[buff_length++] = (byte)(param.maxTime >> 8);
            buff[buff_length++] = (byte)(param.maxTime >> 16);
            buff[buff_length++] = (byte)(param.maxTime >> 24);
            buff[buff_length++] = 0;
            buff[buff_length++] = 0;
            buff[buff_length++] = 0;
            buff[buff_length++] = 0;
            // The check byte follows the four zero bytes and fills slot 34.
            buff[buff_length++] = ComMethod.XorCheck(buff, 1, buff_length - 1);

            return buff;
        }

        /// <summary>
        /// 以太网 二维码
        /// </summary>
        /// <param name="_QRcode"></param>
        /// <returns></returns>
        public static byte[] QRcodeBuff_Net(MaterialTemplate _QRcode)
        {
            // Only QRcodeParm[0] is read. The payload is 16 fixed bytes plus the GB2312 content,
            // so 20 content bytes give buff_value 36 and bufflen 55.
            int bufflen = 0;
            int buff_value = 0;
            int buff_length = 0;

            int paramLen = System.Text.Encoding.GetEncoding("gb2312").GetBytes(_QRcode.QRcodeParm[0].content).Length;
            buff_value = buff_value + 16 + paramLen;

            bufflen = buff_value + headLen_Net;

            byte[] buff = new byte[bufflen];
            buff[buff_length++] = 0xFE;
            buff[buff_length++] = 92;
            buff[buff_length++] = 75;
            buff[buff_length++] = 137;
            buff[buff_length++] = (byte)bufflen;
            buff[buff_length++] = (byte)(bufflen >> 8);
            buff[buff_length++] = (byte)(bufflen >> 16);
            buff[buff_length++] = (byte)(bufflen >> 24);
            // Ethernet header with command byte 80.
            buff[buff_length++] = 80;
            buff[buff_length++] = 0;
            buff[buff_length++] = 0;
            buff[buff_length++] = 0;
            buff[buff_length++] = 0;
            buff[buff_length++] = (byte)buff_value;
            buff[buff_length++] = (byte)(buff_value >> 8);
            buff[buff_length++] = (byte)(buff_value >> 16);
            buff[buff_length++] = (byte)(buff_value >> 24);

            QRcodeParm param = _QRcode.QRcodeParm[0];

            buff[buff_length++] = (byte)param.xCoordinate;
            buff[buff_length++] = (byte)(param.xCoordinate >> 8);
            buff[buff_length++] = (byte)param.yCoordinate;
            buff[buff_length++] = (byte)(param.yCoordinate >> 8);
            buff[buff_length++] = (byte)param.decode;
            // The single colour value fills both nibbles, so colour 3 gives 0x33.
            buff[buff_length++] = (byte)((param.color << 4) | param.color);
            buff[buff_length++] = (byte)param.version;
            buff[buff_length++] = (byte)param.error;

            // Eight zero bytes complete the 16 fixed bytes, and the content then follows with no
            // length prefix of its own.
            for (int i = 0; i < 8; i++)
            {
                buff[buff_length++] = 0;
            }

            byte[] tempArr = System.Text.Encoding.GetEncoding("gb2312").GetBytes(param.content);
            int tempLen = tempArr.Length;
            for (int w = 0; w < tempLen; w++)
            {
                buff[buff_length++] = tempArr[w];
            }

            buff[buff_length++] = 0xFF;
            buff[buff_length++] = 0xFF;

            return buff;
        }

        /// <summary>
        /// 485 二维码
        /// </summary>
        /// <param name="_QRcode"></param>
        /// <returns></returns>
        public static byte[] QRcodeBuff_485(MaterialTemplate _QRcode)
        {
            // 485 form of QRcodeBuff_Net, where 20 content bytes give buff_value 50 and a 52-byte
            // array.
            int bufflen = 0;
            int buff_value = 0;
            int buff_length = 0;

            int paramLen = System.Text.Encoding.GetEncoding("gb2312").GetBytes(_QRcode.QRcodeParm[0].content).Length;
            buff_value = buff_value + 16 + paramLen;

            buff_value = buff_value + headLen_485;
            bufflen = buff_value + 2;

            byte[] buff = new byte[bufflen];
            buff[buff_length++] = 0xFE;
            buff[buff_length++] = 152;
            buff[buff_length++] = (byte)(buff_value >> 8);
            buff[buff_length++] = (byte)(buff_value);
            buff[buff_length++] = 151;
            // Command byte 80, the same value the Ethernet form uses.
            buff[buff_length++] = 80;
            buff[buff_length++] = 0;
            for (int i = 0; i < 8; i++)
            {
                buff[buff_length++] = 0;
            }

            QRcodeParm param = _QRcode.QRcodeParm[0];


            // The fields from here through the content match QRcodeBuff_Net byte for byte.
            buff[buff_length++] = (byte)param.xCoordinate;
            buff[buff_length++] = (byte)(param.xCoordinate >> 8);
            buff[buff_length++] = (byte)param.yCoordinate;
            buff[buff_length++] = (byte)(param.yCoordinate >> 8);
            buff[buff_length++] = (byte)param.decode;
            buff[buff_length++] = (byte)((param.color << 4) | param.color);
            buff[buff_length++] = (byte)param.version;
            buff[buff_length++] = (byte)param.error;

            for (int i = 0; i < 8; i++)
            {
                buff[buff_length++] = 0;
            }

            byte[] tempArr = System.Text.Encoding.GetEncoding("gb2312").GetBytes(param.content);
            int tempLen = tempArr.Length;
            for (int w = 0; w < tempLen; w++)
            {
                buff[buff_length++] = tempArr[w];
            }

            // The check byte closes the frame right after the content.
            buff[buff_length++] = ComMethod.XorCheck(buff, 1, buff_length - 1);

            return buff;
        }
    }
}
