/*
 * Validates a hand-typed hex dump of a protocol packet and returns readable messages for display.
 * PackageCheck strips whitespace and lets Illegal_Check reject text that is not hex or has odd
 * length. It then converts the text to bytes and routes them by comm_type to the network path or
 * the 485 path. Each path first checks the frame fields with HeadNet_Check or Head485_Check, which
 * return an error string and an info string. Only when the error string is empty is the body
 * parsed with the PacketGroup types and passed to one Check_* method per protocol type, which
 * emits one text block per record. errorReplace and errorShow format the offending and expected
 * bytes in hex for all these messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalleVik
{
    /// <summary>
    /// The class has no fields of its own. Every method is static, and its result depends only on
    /// its arguments and on what the PacketGroup and ComMethod helpers return. PackageCheck and
    /// Illegal_Check are the two public entry points; everything else is reached through
    /// PackageCheck.
    /// </summary>
    public static class QyCheck
    {
        /// <summary>
        /// 校验协议
        /// </summary>
        /// <param name="packetText">文本框内容</param>
        /// <param name="protocal_type">协议类型(0:实时插播, 1:内码文字, 2:区域点播, 3:实时插播2, 4:继电器，5:语音，6:计时，7：二维码)</param>
        /// <returns>返回信息列表(报头校验信息, 控制指令校验信息)</returns>
        public static List<string> PackageCheck(String packetText, int protocal_type, int comm_type)
        {
            // Only spaces, line feeds, carriage returns and tabs are removed, so input such as "A5
            // 0F\r\n12" becomes "A50F12". Any other separator, such as a comma or a "0x" prefix,
            // stays in the text and makes Illegal_Check report illegal characters.
            string txt = packetText.Replace(" ", "");
            txt = txt.Replace("\n", "");
            txt = txt.Replace("\r", "");
            txt = txt.Replace("\t", "");
            // The character check must come before the conversion loop. A non-hex pair would make
            // Convert.ToByte throw, and an odd length would silently drop the last character. The
            // same list object is reused as the result container, so on success the packet
            // messages are appended to an initially empty list.
            List<string> checkResult = Illegal_Check(txt);
            if(checkResult.Count != 0)
            {
                // On a character error the caller gets only those one or two messages; no
                // byte-level check is attempted.
                return checkResult;
            }
            // Because Illegal_Check passed, the text has even length and only hex digits, so
            // Length / 2 leaves no remainder. For example, "A50F12" yields the three bytes 0xA5,
            // 0x0F and 0x12.
            byte[] byteArray = new byte[txt.Length / 2];
            for (int i = 0; i < txt.Length / 2; i++)
            {
                string str = txt.Substring(i * 2, 2);
                // Convert.ToByte with base 16 accepts upper- and lower-case digits alike, so "a5"
                // and "A5" give the same byte.
                byteArray[i] = Convert.ToByte(str, 16);
            }
            // Only comm_type 0 selects the network framing; every other value, not just 1, is
            // treated as 485 framing.
            if (comm_type == 0)
            {
                checkResult.AddRange(Check_FormNet(byteArray, protocal_type));
            }
            else
            {
                checkResult.AddRange(Check_Form485(byteArray, protocal_type));
            }
            // On success the list holds either the header error text alone, or the header info
            // text followed by one entry per body record.
            return checkResult;
        }

        /// <summary>
        /// 网络通讯协议校验（报头、控制指令）
        /// </summary>
        /// <param name="byteAry">字节数组</param>
        /// <param name="protocal_type">协议类型(0:实时插播, 1:内码文字, 2:区域点播, 3:实时插播2, 4:继电器 , 5:语音， 6: 计时， 7：二维码)</param>
        /// <returns>返回列表(报头校验信息， 控制指令校验信息)</returns>
        private static List<string> Check_FormNet(byte[] byteAry, int protocal_type)
        {
            // Builds the result for network framing: when the header passes, it holds the header
            // info text followed by the body messages; when it fails, it holds only the header
            // error text.
            List<string> packetResult = new List<string>();
            List<string> headResult = HeadNet_Check(byteAry, protocal_type);
            // Index 0 of HeadNet_Check's result is the concatenated header error text. An empty
            // string means that every frame check passed and it is meaningful to look at the body.
            if (headResult[0].Length == 0)
            {
                // For protocol types other than 2, this info string is usually "", because only
                // the area-request count is ever written to it. The empty string still takes up
                // the first slot of the list.
                packetResult.Add(headResult[1]);
                // The packet is parsed again here because HeadNet_Check keeps its own Head_Net
                // instance to itself. This one is needed to reach the body slices dataNormal and
                // dataMat.
                PacketGroup.Head_Net headCheck = new PacketGroup.Head_Net(byteAry);
                // A protocol type outside 0 to 7 matches no case, so no body messages are added
                // after the header info.
                switch (protocal_type)
                {
                    case 0:
                        packetResult.AddRange(Check_sscj(headCheck.dataNormal[0]));
                        break;
                    case 1:
                        packetResult.AddRange(Check_nmwz(headCheck.dataNormal[0]));
                        break;
                    case 2:
                        // The area-request type reads its body from dataMat instead of dataNormal,
                        // unlike every other network case.
                        packetResult.AddRange(Check_mat(headCheck.dataMat[0]));
                        break;
                    case 3:
                        packetResult.AddRange(Check_sscj2(headCheck.dataNormal[0]));
                        break;
                    case 4:
                        packetResult.AddRange(Check_relay(headCheck.dataNormal[0]));
                        break;
                    case 5:
                        packetResult.AddRange(Check_voice(headCheck.dataNormal[0]));
                        break;
                    case 6:
                        packetResult.AddRange(Check_timer(headCheck.dataNormal[0]));
                        break;
                    case 7:
                        packetResult.AddRange(Check_QRcode(headCheck.dataNormal[0]));
                        break;
                }
            }
            else
            {
                // A header failure hides all body problems. The body is never parsed, so body
                // errors only show up once the frame itself is correct.
                packetResult.Add(headResult[0]);
            }
            return packetResult;
        }

        /// <summary>
        /// 485/485[射频]通讯协议校验（报头、控制指令）
        /// </summary>
        /// <param name="byteAry">字节数组</param>
        /// <param name="protocal_type">协议类型(0:实时插播, 1:内码文字, 2:区域点播, 3:实时插播2, 4:继电器 , 5:语音， 6: 计时， 7：二维码)</param>
        /// <returns>返回列表(报头校验信息， 控制指令校验信息)</returns>
        private static List<string> Check_Form485(byte[] byteAry, int protocal_type)
        {
            // Same shape of result as Check_FormNet, but for 485 framing: the header info text
            // followed by the body messages, or only the header error text.
            List<string> packetResult = new List<string>();
            List<string> headResult = Head485_Check(byteAry, protocal_type);
            // As on the network path, index 0 holds the error text and must be empty before any
            // body check runs.
            if(headResult[0].Length == 0)
            {
                packetResult.Add(headResult[1]);
                // Reparsed with Head_485 to reach the 485-specific body slices dataNormal,
                // dataNmwz, dataMat and dataVoice.
                PacketGroup.Head_485 headCheck = new PacketGroup.Head_485(byteAry);
                switch (protocal_type)
                {
                    case 0:
                        packetResult.AddRange(Check_sscj(headCheck.dataNormal[0]));
                        break;
                    case 1:
                        // The text-material payload carried inside a 485 frame is checked as a
                        // complete network packet with protocol type 1. The output therefore nests
                        // a second header check. If that inner frame fails, its header errors
                        // appear after the outer header info, and Check_nmwz is never reached.
                        packetResult.AddRange(Check_FormNet(headCheck.dataNmwz[0], protocal_type));
                        break;
                    case 2:
                        packetResult.AddRange(Check_mat(headCheck.dataMat[0]));
                        break;
                    case 3:
                        packetResult.AddRange(Check_sscj2(headCheck.dataNormal[0]));
                        break;
                    case 4:
                        packetResult.AddRange(Check_relay(headCheck.dataNormal[0]));
                        break;
                    case 5:
                        // The voice type uses the dataVoice slice. This matches the separate voice
                        // framing that Head485_Check applies when protocal_type is 5.
                        packetResult.AddRange(Check_voice(headCheck.dataVoice[0]));
                        break;
                    case 6:
                        packetResult.AddRange(Check_timer(headCheck.dataNormal[0]));
                        break;
                    case 7:
                        packetResult.AddRange(Check_QRcode(headCheck.dataNormal[0]));
                        break;
                }
            }
            else
            {
                packetResult.Add(headResult[0]);
            }
            return packetResult;
        }

        /// <summary>
        /// 网络报文包头协议校验
        /// </summary>
        /// <param name="byteArray">总字节数组</param>
        /// <param name="protocal_type">协议类型</param>
        /// <returns>返回值列表(报头报文校验信息， 控制指令报文信息)</returns>
        private static List<string> HeadNet_Check(byte[] byteArray, int protocal_type)
        {
            // Every frame field is checked on its own and adds its own message to headResult. A
            // packet with several faults therefore gets all of them reported at once instead of
            // only the first.
            PacketGroup.Head_Net headCheck = new PacketGroup.Head_Net(byteArray);
            List<string> packetResult = new List<string>();
            List<string> headResult = new List<string>();
            List<string> ctrlResult = new List<string>();
            // A field of length 0 means the packet was too short to reach it, and this is reported
            // as the field being absent rather than wrong.
            if (headCheck.head.Length != 0)
            {
                if (!headCheck.head.SequenceEqual(headCheck.head_fixed))
                {
                    headResult.Add("协议封装错误：包头字段 " + errorReplace(headCheck.head, headCheck.head_fixed));
                }
            }
            else
            {
                headResult.Add("协议封装错误：无包头字段");
            }
            if (headCheck.totleLen.Length != 0)
            {
                // The total-length value must equal the full byte count of the packet as typed,
                // not just the body.
                if (headCheck.totle_len != byteArray.Length)
                {
                    // The expected value is written low byte first (little-endian) into a 4-byte
                    // array. For a 300-byte packet (0x012C) it reads 2C 01 00 00. Only the first
                    // totleLen.Length bytes are filled in, and any remaining ones stay 0.
                    byte[] correctByte = new byte[4];
                    for (int i = 0; i < headCheck.totleLen.Length; i++)
                    {
                        correctByte[i] = (byte)(byteArray.Length >> (8 * i));
                    }
                    headResult.Add("协议封装错误：报文总长度字段 " + errorReplace(headCheck.totleLen, correctByte));
                }
            }
            else
            {
                headResult.Add("协议封装错误：无报文总长度字段");
            }
            if (headCheck.dataType.Length != 0)
            {
                // The single message-type byte must equal the dataTypeDic entry for the chosen
                // protocol type. Picking the wrong type for a valid packet therefore shows up as
                // an error in this field.
                if (headCheck.dataType[0] != headCheck.dataTypeDic[protocal_type])
                {
                    byte[] correctByte = new byte[1] { headCheck.dataTypeDic[protocal_type] };
                    headResult.Add("协议封装错误：消息类型字段 " + errorReplace(headCheck.dataType, correctByte));
                }
            }
            else
            {
                headResult.Add("协议封装错误：无消息类型字段");
            }
            // The sender ID is only checked for presence and a minimum of 4 bytes; its value is
            // not compared with anything.
            if (headCheck.sendId.Length == 0)
            {
                headResult.Add("协议封装错误：无发送ID字段");
            }
            else if (headCheck.sendId.Length < 4)
            {
                headResult.Add("协议封装错误：发送ID字段应为4字节");
            }
            if (headCheck.dataLen.Length != 0)
            {
                // Two conditions are combined: the field must be exactly 4 bytes, and its value
                // must equal the byte count of dataNormal[0]. The expected value is again
                // little-endian; an 18-byte body expects 12 00 00 00.
                if (headCheck.data_len != headCheck.dataNormal[0].Length || headCheck.dataLen.Length != 4)
                {
                    byte[] correctByte = new byte[4];
                    for (int i = 0; i < correctByte.Length; i++)
                    {
                        correctByte[i] = (byte)(headCheck.dataNormal[0].Length >> (8 * i));
                    }
                    headResult.Add("协议封装错误：控制指令长度字段 " + errorReplace(headCheck.dataLen, correctByte));
                }
            }
            else
            {
                headResult.Add("协议封装错误：无控制指令长度字段");
            }
            // Packets of 17 bytes or fewer are reported as lacking the tail without any
            // comparison. Only longer packets have their end bytes compared with end_fixed.
            if (byteArray.Length > 17)
            {
                if (!headCheck.end.SequenceEqual(headCheck.end_fixed))
                {
                    headResult.Add("协议封装错误：包尾字段 " + errorReplace(headCheck.end, headCheck.end_fixed));
                }
            }
            else
            {
                headResult.Add("协议封装错误：无包尾字段");
            }
            // The area-request fields are only examined once every frame check has passed. Their
            // errors go into headResult, so they also stop Check_FormNet from parsing the body,
            // while a valid count goes to ctrlResult as info.
            if (protocal_type == 2 && headResult.Count == 0)
            {
                if (headCheck.matAreaNum.Length != 0)
                {
                    if (headCheck.matAreaRe.Length != 0)
                    {
                        // The complement field must equal 255 minus the area count. With 3 areas
                        // the expected value is 252 (0xFC), and that is the byte shown as correct
                        // on a mismatch.
                        byte correctByte = (byte)(255 - headCheck.mat_areaNum);
                        if (headCheck.mat_areaRe == correctByte)
                        {
                            // This is the only place in this method that writes to ctrlResult. For
                            // every other protocol type the info string comes out as "".
                            ctrlResult.Add("区域点播数量:" + headCheck.mat_areaNum.ToString());
                        }
                        else
                        {
                            byte[] errorByte = new byte[1] { correctByte };
                            headResult.Add("控制指令错误：区域点播数量反码字段错误" + errorReplace(headCheck.matAreaRe, errorByte));
                        }
                    }
                    else
                    {
                        headResult.Add("控制指令错误：无区域点播数量反码字段");
                    }
                }
                else
                {
                    headResult.Add("控制指令错误：无区域点播数量字段");
                }
                if (headCheck.matUpdateTime.Length != 0)
                {
                    // The update-time bytes must match mat_updateFixed byte for byte; any
                    // difference shows both sequences.
                    if (!headCheck.matUpdateTime.SequenceEqual(headCheck.mat_updateFixed))
                    {
                        headResult.Add("控制指令错误：更新时间字段" + errorReplace(headCheck.matUpdateTime, headCheck.mat_updateFixed));
                    }
                }
                else
                {
                    headResult.Add("控制指令错误：无更新时间字段");
                }
                // The reserved field is only measured, never compared: it must be exactly 2 bytes,
                // and any content is accepted.
                if (headCheck.matUnused.Length == 0)
                {
                    headResult.Add("控制指令错误：无保留字段");
                }
                else if (headCheck.matUnused.Length != 2)
                {
                    headResult.Add("控制指令错误：保留字段应为2字节");
                }
            }
            // "ctrl" collects the decoded info lines, and "header" collects the error lines. Each
            // line ends with CRLF, so an empty list yields "".
            string ctrl = "";
            for (int i = 0; i < ctrlResult.Count; i++)
            {
                ctrl += ctrlResult[i];
                ctrl += "\r\n";
            }
            string header = "";
            for (int i = 0; i < headResult.Count; i++)
            {
                header += headResult[i];
                header += "\r\n";
            }
            // The order of these two adds fixes the contract with the callers: index 0 is the
            // error text and index 1 is the info text.
            packetResult.Add(header);
            packetResult.Add(ctrl);
            return packetResult;
        }

        /// <summary>
        /// 485/485[射频]报文包头协议校验
        /// </summary>
        /// <param name="byteArray">总字节数组</param>
        /// <param name="protocal_type">协议类型</param>
        /// <returns>返回值列表(报头报文校验信息， 控制指令报文信息)</returns>
        private static List<string> Head485_Check(byte[] byteArray, int protocal_type)
        {
            // Two framings share this method. Protocol type 5 (voice) has its own head, address,
            // length, source, type and XOR layout. Every other type uses the common layout with
            // target, source, reserved field and address.
            PacketGroup.Head_485 headCheck = new PacketGroup.Head_485(byteArray);
            List<string> packetResult = new List<string>();
            List<string> headResult = new List<string>();
            List<string> ctrlResult = new List<string>();
            // Inside the common branch, checks run in layers: the basic frame fields first, then
            // the type-specific fields only if no error so far, and the XOR checksum last, only if
            // still no error.
            if (protocal_type != 5){
                // As in HeadNet_Check, an absent head is reported separately from a head whose
                // bytes differ from head_fixed.
                if (headCheck.head.Length != 0)
                {
                    if (!headCheck.head.SequenceEqual(headCheck.head_fixed))
                    {
                        headResult.Add("协议封装错误：包头字段" + errorReplace(headCheck.head, headCheck.head_fixed));
                    }
                }
                else
                {
                    headResult.Add("协议封装错误：无包头字段");
                }
                // The target identifier must match target_fixed exactly.
                if (headCheck.target.Length != 0)
                {
                    if (!headCheck.target.SequenceEqual(headCheck.target_fixed))
                    {
                        headResult.Add("协议封装错误：目标设备标识字段" + errorReplace(headCheck.target, headCheck.target_fixed));
                    }
                }
                else
                {
                    headResult.Add("协议封装错误：无目标设备标识字段");
                }
                if (headCheck.totleLen.Length != 0)
                {
                    // On 485 framing the length field counts two bytes fewer than the whole frame.
                    // A 40-byte frame must carry 38 (0x0026).
                    int t_len = byteArray.Length - 2;
                    if (headCheck.totle_len != t_len)
                    {
                        // The loop writes the value low byte first, and Array.Reverse then turns
                        // it into high byte first. So the 40-byte example expects 00 26, the
                        // opposite byte order from the network framing.
                        byte[] correctByte = new byte[2];
                        for (int i = 0; i < headCheck.totleLen.Length; i++)
                        {
                            correctByte[i] = (byte)(t_len >> (8 * i));
                        }
                        Array.Reverse(correctByte);
                        headResult.Add("协议封装错误：报文总长度字段" + errorReplace(headCheck.totleLen, correctByte));
                    }
                }
                else
                {
                    headResult.Add("协议封装错误：无报文总长度字段");
                }
                // The source identifier, like the target, is a fixed byte sequence taken from
                // source_fixed.
                if (headCheck.source.Length != 0)
                {
                    if (!headCheck.source.SequenceEqual(headCheck.source_fixed))
                    {
                        headResult.Add("协议封装错误：源设备标识字段" + errorReplace(headCheck.source, headCheck.source_fixed));
                    }
                }
                else
                {
                    headResult.Add("协议封装错误：无源设备标识字段");
                }
                // Uses the same dataTypeDic lookup as HeadNet_Check, so a given protocol type
                // expects the message-type byte that Head_485 maps it to.
                if (headCheck.dataType.Length != 0)
                {
                    if (headCheck.dataType[0] != headCheck.dataTypeDic[protocal_type])
                    {
                        byte[] correctByte = new byte[1] { headCheck.dataTypeDic[protocal_type] };
                        headResult.Add("协议封装错误：消息类型字段" + errorReplace(headCheck.dataType, correctByte));
                    }
                }
                else
                {
                    headResult.Add("协议封装错误：无消息类型字段");
                }
                // This reserved field is compared by content with unused_fixed, unlike most
                // reserved fields in the body checks, which are only measured.
                if (headCheck.unused.Length != 0)
                {
                    if (!headCheck.unused.SequenceEqual(headCheck.unused_fixed))
                    {
                        headResult.Add("协议封装错误：保留字段" + errorReplace(headCheck.unused, headCheck.unused_fixed));
                    }
                }
                else
                {
                    headResult.Add("协议封装错误：无保留字段");
                }
                // The communication address needs at least 8 bytes; as with the network sender ID,
                // its value is not checked.
                if (headCheck.address.Length == 0)
                {
                    headResult.Add("协议封装错误：无通讯地址字段");
                }
                else if (headCheck.address.Length < 8)
                {
                    headResult.Add("协议封装错误：通讯地址应为8字节");
                }
                // The text-material sub-header is checked only when the common frame is clean. The
                // sub-packet count and index are checked for presence alone, with no range or
                // ordering rule.
                if (protocal_type == 1 && headResult.Count == 0)
                {
                    if (headCheck.nmwzUnUsed.Length != 0)
                    {
                        if (!headCheck.nmwzUnUsed.SequenceEqual(headCheck.nmwz_unUsedFixed))
                        {
                            headResult.Add("协议封装错误：保留字段" + errorReplace(headCheck.nmwzUnUsed, headCheck.nmwz_unUsedFixed));
                        }
                    }
                    else
                    {
                        headResult.Add("协议封装错误：无保留字段");
                    }
                    if (headCheck.nmwzSubNum.Length == 0)
                    {
                        headResult.Add("协议封装错误：无子包总数字段");
                    }
                    if (headCheck.nmwzSubIndex.Length == 0)
                    {
                        headResult.Add("协议封装错误：无子包序号字段");
                    }
                    // The CRC is only computed when every earlier check passed, so a CRC message
                    // appears only for a frame whose fields are otherwise correct.
                    if (headResult.Count == 0)
                    {
                        if (headCheck.nmwzCrc16.Length != 0)
                        {
                            // ComMethod.CRC16 is given the frame starting at index 1, with
                            // byteArray.Length - 3 as its last argument. Its result is reversed
                            // before the comparison, so the packet must carry the two CRC bytes in
                            // the reverse order of what CRC16 returns.
                            byte[] checkByte = ComMethod.CRC16(byteArray, 1, byteArray.Length - 3);
                            Array.Reverse(checkByte);
                            if (!headCheck.nmwzCrc16.SequenceEqual(checkByte))
                            {
                                headResult.Add("协议封装错误：CRC16校验码字段" + errorReplace(headCheck.nmwzCrc16, checkByte));
                            }
                        }
                        else
                        {
                            headResult.Add("协议封装错误：无CRC16校验字段");
                        }
                    }
                }
                // Same area-count, complement, update-time and reserved-field rules as on the
                // network path. Here too a failure goes to headResult, and a valid count becomes
                // info text.
                if (protocal_type == 2 && headResult.Count == 0)
                {
                    if (headCheck.matAreaNum.Length != 0)
                    {
                        if (headCheck.matAreaRe.Length != 0)
                        {
                            // Complement example as on the network path: an area count of 10
                            // expects 245 (0xF5).
                            byte correctByte = (byte)(255 - headCheck.mat_areaNum);
                            if (headCheck.mat_areaRe == correctByte)
                            {
                                ctrlResult.Add("区域点播数量:" + headCheck.mat_areaNum.ToString());
                            }
                            else
                            {
                                byte[] errorByte = new byte[1] { correctByte };
                                headResult.Add("控制指令错误：区域点播数量反码字段错误" + errorReplace(headCheck.matAreaRe, errorByte));
                            }
                        }
                        else
                        {
                            headResult.Add("控制指令错误：无区域点播数量反码字段");
                        }
                    }
                    else
                    {
                        headResult.Add("控制指令错误：无区域点播数量字段");
                    }
                    if (headCheck.matUpdateTime.Length != 0)
                    {
                        if (!headCheck.matUpdateTime.SequenceEqual(headCheck.mat_updateFixed))
                        {
                            headResult.Add("控制指令错误：更新时间字段" + errorReplace(headCheck.matUpdateTime, headCheck.mat_updateFixed));
                        }
                    }
                    else
                    {
                        headResult.Add("控制指令错误：无更新时间字段");
                    }
                    if (headCheck.matUnused.Length == 0)
                    {
                        headResult.Add("控制指令错误：无保留字段");
                    }
                    else if (headCheck.matUnused.Length != 2)
                    {
                        headResult.Add("控制指令错误：保留字段应为2字节");
                    }
                }
                // The XOR check comes last and is skipped when any earlier check, including the
                // CRC or the area fields, has already failed. As a result, at most one kind of
                // checksum message is shown alongside no other errors.
                if (headResult.Count == 0)
                {
                    if (headCheck.xor.Length != 0)
                    {
                        // The XOR is computed from index 1, with byteArray.Length - 2 as the last
                        // argument, and compared as a single byte.
                        byte[] correctByte = new byte[1] { ComMethod.XorCheck(byteArray, 1, byteArray.Length - 2)};
                        if (!headCheck.xor.SequenceEqual(correctByte))
                        {
                            headResult.Add("协议封装错误：异或和校验码字段" + errorReplace(headCheck.xor, correctByte));
                        }
                    }
                    else
                    {
                        headResult.Add("协议封装错误：无异或和校验码字段");
                    }
                }
            }
            else
            {
                // The voice branch has no gating. Every field is checked whatever failed before,
                // so a broken voice frame can list many errors at once.
                if (headCheck.voiceHead.Length != 0)
                {
                    if (!headCheck.voiceHead.SequenceEqual(headCheck.voiceHead_fixed))
                    {
                        headResult.Add("协议封装错误：包头字段" + errorReplace(headCheck.voiceHead, headCheck.voiceHead_fixed));
                    }
                }
                else
                {
                    headResult.Add("协议封装错误：无包头字段");
                }
                if (headCheck.voiceAddr.Length != 0)
                {
                    // The voice 485 address must be below 0xF0, so 0xF0–0xFF are rejected.
                    if(headCheck.voiceAddr[0] >= 0xf0)
                    {
                        headResult.Add("协议封装错误：485通讯地址字段应小于0xF0" + errorShow(headCheck.voiceAddr));
                    }
                }
                else
                {
                    headResult.Add("协议封装错误：无485通讯地址字段");
                }
                if (headCheck.voiceTotleLen.Length != 0)
                {
                    // Same length rule as the common framing: the frame length minus 2, expected
                    // high byte first. A 25-byte voice frame must carry 00 17.
                    int t_len = byteArray.Length - 2;
                    if (headCheck.voice_totleLen != t_len)
                    {
                        byte[] correctByte = new byte[2];
                        for (int i = 0; i < headCheck.voiceTotleLen.Length; i++)
                        {
                            correctByte[i] = (byte)(t_len >> (8 * i));
                        }
                        Array.Reverse(correctByte);
                        headResult.Add("协议封装错误：报文总长度字段" + errorReplace(headCheck.voiceTotleLen, correctByte));
                    }
                }
                else
                {
                    headResult.Add("协议封装错误：无报文总长度字段");
                }
                // The voice source address is its own fixed sequence, voiceSource_fixed, not the
                // source_fixed used by the common framing.
                if (headCheck.voiceSource.Length != 0)
                {
                    if (!headCheck.voiceSource.SequenceEqual(headCheck.voiceSource_fixed))
                    {
                        headResult.Add("协议封装错误：源地址字段" + errorReplace(headCheck.voiceSource, headCheck.voiceSource_fixed));
                    }
                }
                else
                {
                    headResult.Add("协议封装错误：无源地址字段");
                }
                if (headCheck.voiceType.Length != 0)
                {
                    // The voice message type is compared with its own fixed bytes instead of going
                    // through dataTypeDic.
                    if (!headCheck.voiceType.SequenceEqual(headCheck.voiceType_fixed))
                    {
                        headResult.Add("协议封装错误：消息类型字段" + errorReplace(headCheck.voiceType, headCheck.voiceType_fixed));
                    }
                }
                else
                {
                    headResult.Add("协议封装错误：无消息类型字段");
                }
                // Unlike the common branch, the voice XOR is verified even when other fields
                // already failed, using the same index-1 and Length - 2 arguments.
                if (headCheck.voiceXor.Length != 0)
                {
                    byte[] correctByte = new byte[1] { ComMethod.XorCheck(byteArray, 1, byteArray.Length - 2) };
                    if (!headCheck.voiceXor.SequenceEqual(correctByte))
                    {
                        headResult.Add("协议封装错误：异或和校验码字段" + errorReplace(headCheck.voiceXor, correctByte));
                    }
                }
                else
                {
                    headResult.Add("协议封装错误：无异或和校验码字段");
                }
            }
            // As in HeadNet_Check, "ctrl" holds the info lines and "header" holds the errors. The
            // returned order is the same: errors first, then info.
            string ctrl = "";
            for (int i = 0; i < ctrlResult.Count; i++)
            {
                ctrl += ctrlResult[i];
                ctrl += "\r\n";
            }
            string header = "";
            for (int i = 0; i < headResult.Count; i++)
            {
                header += headResult[i];
                header += "\r\n";
            }
            packetResult.Add(header);
            packetResult.Add(ctrl);
            return packetResult;
        }

        /// <summary>
        /// 实时插播控制指令协议校验
        /// </summary>
        /// <param name="remainByte">包头报文剩余字节数据</param>
        /// <returns>返回素材信息列表</returns>
        private static List<string> Check_sscj(byte[] remainByte)
        {
            // Real-time insert bodies can hold several records back to back. Each one is parsed,
            // checked and turned into its own text block.
            List<string> sscjResult = new List<string>();
            List<PacketGroup.Body_sscj> sscjCheck = new List<PacketGroup.Body_sscj>();
            if(remainByte.Length != 0)
            {
                int reLen;
                // Each Body_sscj parses one record from the front of the bytes it is given and
                // exposes what is left in sscjRemain[0]. The loop feeds that remainder back in
                // until nothing is left, so bytes left over at the end are parsed as one more
                // record, and any of its fields that came out empty are reported below.
                do
                {
                    PacketGroup.Body_sscj sscj = new PacketGroup.Body_sscj(remainByte);
                    reLen = sscj.sscjRemain[0].Length;
                    remainByte = sscj.sscjRemain[0];
                    sscjCheck.Add(sscj);
                }
                while (reLen > 0);
                // For each record, showList collects decoded values and msgList collects errors.
                // Only one of the two is printed, depending on whether any error was found.
                for (int i = 0; i < sscjCheck.Count; i++)
                {
                    List<string> showList = new List<string>();
                    List<string> msgList = new List<string>();
                    if (sscjCheck[i].sscjId.Length == 0)
                    {
                        msgList.Add("控制指令错误：无种类编号字段");
                    }
                    else if (sscjCheck[i].sscj_id > 70 || sscjCheck[i].sscj_id < 1)
                    {
                        msgList.Add("控制指令错误：种类编号字段应在1-70范围内" + errorShow(sscjCheck[i].sscjId));
                    }
                    else
                    {
                        showList.Add("种类编号：" + sscjCheck[i].sscj_id.ToString());
                    }
                    if (sscjCheck[i].sscjSave.Length == 0)
                    {
                        msgList.Add("控制指令错误：无掉电保存闪烁标记字段");
                    }
                    else
                    {
                        // Both the power-loss flag and the flicker flag come from the sscjSave
                        // field via sscj_save and sscj_flicker. The value 0x05 means yes, and any
                        // other value is read as no, so these two settings never produce an error.
                        if (sscjCheck[i].sscj_save == 0x05)
                            showList.Add("掉电：数据保存");
                        else
                            showList.Add("掉电：数据不保存");
                        if (sscjCheck[i].sscj_flicker == 0x05)
                            showList.Add("闪烁：数据闪烁");
                        else
                            showList.Add("闪烁：数据不闪烁");
                    }
                    if (sscjCheck[i].sscjColor.Length != 0)
                    {
                        // The colour key is sscj_fontColor, derived by Body_sscj from the colour
                        // bytes. An unknown key is an error that shows the raw colour bytes.
                        if (!sscjCheck[i].colorDic.ContainsKey(sscjCheck[i].sscj_fontColor))
                        {
                            msgList.Add("控制指令错误：字符颜色字段(字符颜色)" + errorShow(sscjCheck[i].sscjColor));
                        }
                        else
                        {
                            showList.Add("字符颜色：" + sscjCheck[i].colorDic[sscjCheck[i].sscj_fontColor]);
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无字符颜色字段");
                    }
                    if (sscjCheck[i].sscjFont.Length != 0)
                    {
                        // Font and size are both derived from the single sscjFont field and
                        // checked independently. Both errors can appear together, and each shows
                        // the same raw bytes.
                        if (!sscjCheck[i].fontDic.ContainsKey(sscjCheck[i].sscj_font))
                        {
                            msgList.Add("控制指令错误：字体字号字段(字体)" + errorShow(sscjCheck[i].sscjFont));
                        }
                        else
                        {
                            showList.Add("字体：" + sscjCheck[i].fontDic[sscjCheck[i].sscj_font]);
                        }
                        if (!sscjCheck[i].sizeDic.ContainsKey(sscjCheck[i].sscj_size))
                        {
                            msgList.Add("控制指令错误：字体字号字段(字号)" + errorShow(sscjCheck[i].sscjFont));
                        }
                        else
                        {
                            showList.Add("字号：" + sscjCheck[i].sizeDic[sscjCheck[i].sscj_size]);
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无字体字号字段");
                    }
                    if (sscjCheck[i].sscjContentLen.Length == 0)
                    {
                        msgList.Add("控制指令错误：无显示内容长度字段");
                    }
                    else if (sscjCheck[i].sscj_contentLen == 0)
                    {
                        msgList.Add("控制指令错误：显示内容长度字段" + errorShow(sscjCheck[i].sscjContentLen));
                    }
                    else
                    {
                        showList.Add("显示内容长度：" + sscjCheck[i].sscj_contentLen.ToString());
                    }
                    // Content presence is judged by the parsed content slice, not by the length
                    // field, so both problems can be reported for one record.
                    if (sscjCheck[i].sscjContent[0].Length == 0)
                    {
                        msgList.Add("控制指令错误：无显示内容字段");
                    }
                    else
                    {
                        showList.Add("显示内容：" + sscjCheck[i].sscj_content);
                    }
                    // Formatting rule shared by all body checkers: a header line with the 1-based
                    // record number, then either each error on its own line, or all decoded values
                    // on one line separated by two spaces. A record with no errors therefore takes
                    // up exactly two lines.
                    string oneInfo = "";
                    if (msgList.Count != 0)
                    {
                        oneInfo = "素材" + (i + 1).ToString() + "：\r\n";
                        for (int j = 0; j < msgList.Count; j++)
                        {
                            oneInfo += msgList[j];
                            oneInfo += "\r\n";
                        }
                    }
                    else
                    {
                        oneInfo = "素材" + (i + 1).ToString() + "：\r\n";
                        for(int j = 0; j < showList.Count; j++)
                        {
                            oneInfo += showList[j];
                            oneInfo += "  ";
                        }
                        oneInfo += "\r\n";
                    }
                    sscjResult.Add(oneInfo);
                }
            }
            else
            {
                // An empty body gives a single error entry instead of no entries, so the caller
                // still sees something after the header info.
                string sscjInfo = "控制指令封装错误：无控制指令内容\r\n";
                sscjResult.Add(sscjInfo);
            }
            return sscjResult;
        }

        /// <summary>
        /// 内码文字控制指令协议校验
        /// </summary>
        /// <param name="remainByte">包头报文剩余字节数据</param>
        /// <returns>返回素材信息列表</returns>
        private static List<string> Check_nmwz(byte[] remainByte)
        {
            // Text-material bodies are checked in two stages. First the optional three-byte end
            // marker at the very end of the body is detected and removed. Then the remainder is
            // split into records and each record field is validated.
            List<string> nmwzResult = new List<string>();
            List<PacketGroup.Body_nmwz> nmwzCheck = new List<PacketGroup.Body_nmwz>();
            if(remainByte.Length != 0)
            {
                int reLen;
                byte[] localAry = new byte[3];
                bool flag = true;
                // The end marker is looked for on the whole body before splitting, so that it does
                // not end up inside the last record. flag records whether it was there, for the
                // update-mode check below.
                byte[] checkAry = new byte[3] { 0x2D, 0x31, 0x2C };
                // Skip(Length - 3).Take(3) picks the last three bytes. For a body shorter than 3
                // bytes, Skip with a negative count skips nothing, the result has fewer than 3
                // bytes, and it can never equal checkAry, so flag becomes false.
                localAry = remainByte.Skip(remainByte.Length - 3).Take(localAry.Length).ToArray();
                if (!localAry.SequenceEqual(checkAry))
                {
                    flag = false;
                }
                else
                {
                    // Skip(0) keeps everything, and Take drops the three marker bytes, so the
                    // record parser never sees them.
                    remainByte = remainByte.Skip(0).Take(remainByte.Length - 3).ToArray();
                }
                do
                {
                    // Same splitting loop as for real-time insert: each Body_nmwz consumes one
                    // record and hands back the rest in nmwzRemain[0].
                    PacketGroup.Body_nmwz nmwz = new PacketGroup.Body_nmwz(remainByte);
                    reLen = nmwz.nmwzRemain[0].Length;
                    remainByte = nmwz.nmwzRemain[0];
                    nmwzCheck.Add(nmwz);
                }
                while (reLen > 0);
                for (int i = 0; i < nmwzCheck.Count; i++)
                {
                    List<string> showList = new List<string>();
                    List<string> msgList = new List<string>();
                    if (nmwzCheck[i].nmwzUid.Length != 0)
                    {
                        // The UID is validated in order: uidFlag, set by Body_nmwz, must report
                        // legal characters; then the UID must have at least 9 entries; then it
                        // must differ from uidZero. Only the first failing rule is reported.
                        if (nmwzCheck[i].uidFlag)
                        {
                            if (nmwzCheck[i].nmwzUid.Length < 9)
                            {
                                msgList.Add("控制指令错误：素材UID字段应为9位数" + errorShow(nmwzCheck[i].nmwzUid));
                            }
                            else
                            {
                                if (nmwzCheck[i].nmwzUid.SequenceEqual(nmwzCheck[i].uidZero))
                                {
                                    msgList.Add("控制指令错误：素材UID字段不能为0" + errorShow(nmwzCheck[i].nmwzUid));
                                }
                                else
                                {
                                    showList.Add("素材UID：" + nmwzCheck[i].nmwz_uid);
                                }
                            }
                        }
                        else
                        {
                            msgList.Add("控制指令错误：素材UID字段存在违规字符" + errorShow(nmwzCheck[i].nmwzUid));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无素材UID字段");
                    }
                    // The separator after the UID must equal nmwzSep_fixed exactly.
                    if (nmwzCheck[i].nmwzSep.Length != 0)
                    {
                        if (!nmwzCheck[i].nmwzSep.SequenceEqual(nmwzCheck[i].nmwzSep_fixed))
                        {
                            msgList.Add("控制指令错误：分隔符字段" + errorReplace(nmwzCheck[i].nmwzSep, nmwzCheck[i].nmwzSep_fixed));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无分隔符字段");
                    }
                    if (nmwzCheck[i].nmwzDisplay.Length != 0)
                    {
                        if (nmwzCheck[i].displayDic.ContainsKey(nmwzCheck[i].nmwzDisplay[0]))
                        {
                            showList.Add("显示方式：" + nmwzCheck[i].displayDic[nmwzCheck[i].nmwzDisplay[0]]);
                        }
                        else
                        {
                            msgList.Add("控制指令错误：显示方式字段" + errorShow(nmwzCheck[i].nmwzDisplay));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无显示方式字段");
                    }
                    if (nmwzCheck[i].nmwzSpeed.Length != 0)
                    {
                        // The speed is accepted from 0 to 8. The lower bound can never fail for a
                        // byte, so in effect only values above 8 are rejected.
                        if (nmwzCheck[i].nmwzSpeed[0] <= 8 && nmwzCheck[i].nmwzSpeed[0] >= 0)
                        {
                            showList.Add("显示速度：" + nmwzCheck[i].nmwzSpeed[0].ToString());
                        }
                        else
                        {
                            msgList.Add("控制指令错误：显示速度字段" + errorShow(nmwzCheck[i].nmwzSpeed));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无显示速度字段");
                    }
                    if (nmwzCheck[i].nmwzStop.Length != 0)
                    {
                        // 0xFF means the material stays forever. Any other value is shown as a
                        // count of 5-second units, so 0x06 is displayed as "6*5s", which is 30
                        // seconds.
                        if (nmwzCheck[i].nmwzStop[0] == 0xFF)
                        {
                            showList.Add("停留时间：永久停留");
                        }
                        else
                        {
                            showList.Add("停留时间：" + nmwzCheck[i].nmwzStop[0].ToString() + "*5s");
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无停留时间字段");
                    }
                    if (nmwzCheck[i].nmwzTime.Length != 0)
                    {
                        // The play-time window goes through the same two steps as the UID: a
                        // character check through timeFlag, then a minimum of 12 entries.
                        if (nmwzCheck[i].timeFlag)
                        {
                            if (nmwzCheck[i].nmwzTime.Length < 12)
                            {
                                msgList.Add("控制指令错误：播放时间段字段应为12位数" + errorShow(nmwzCheck[i].nmwzTime));
                            }
                            else
                            {
                                showList.Add("播放时间段：" + nmwzCheck[i].nmwz_time);
                            }
                        }
                        else
                        {
                            msgList.Add("控制指令错误：播放时间段字段存在违规字符" + errorShow(nmwzCheck[i].nmwzTime));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无播放时间段字段");
                    }
                    // The attribute-length field and the start flag below are fixed sequences,
                    // taken from nmwzAttrLen_fixed and nmwzStartFlag_fixed.
                    if (nmwzCheck[i].nmwzAttrLen.Length != 0)
                    {
                        if (!nmwzCheck[i].nmwzAttrLen.SequenceEqual(nmwzCheck[i].nmwzAttrLen_fixed))
                        {
                            msgList.Add("控制指令错误：素材属性长度字段" + errorReplace(nmwzCheck[i].nmwzAttrLen, nmwzCheck[i].nmwzAttrLen_fixed));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无素材属性长度字段");
                    }
                    if (nmwzCheck[i].nmwzStartFlag.Length != 0)
                    {
                        if (!nmwzCheck[i].nmwzStartFlag.SequenceEqual(nmwzCheck[i].nmwzStartFlag_fixed))
                        {
                            msgList.Add("控制指令错误：素材起始标志字段" + errorReplace(nmwzCheck[i].nmwzStartFlag, nmwzCheck[i].nmwzStartFlag_fixed));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无素材起始标志字段");
                    }
                    // Reserved words 1 to 4 are only compared by length with their fixed arrays,
                    // and their content is accepted as is. A wrong length is reported as the field
                    // being absent.
                    if (nmwzCheck[i].nmwzUnused1.Length != nmwzCheck[i].unUsed1_fixed.Length)
                    {
                        msgList.Add("控制指令错误：无保留字1字段");
                    }
                    if (nmwzCheck[i].nmwzCharRotate.Length != 0)
                    {
                        // Rotation, storage mode, update mode and screen colour are all
                        // single-byte codes, each looked up in its own dictionary. A missing key
                        // shows the raw byte.
                        if (nmwzCheck[i].charRotateDic.ContainsKey(nmwzCheck[i].nmwzCharRotate[0]))
                        {
                            showList.Add("文字旋转：" + nmwzCheck[i].charRotateDic[nmwzCheck[i].nmwzCharRotate[0]]);
                        }
                        else
                        {
                            msgList.Add("控制指令错误：文字旋转字段" + errorShow(nmwzCheck[i].nmwzCharRotate));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无文字旋转字段");
                    }
                    if (nmwzCheck[i].nmwzAttr.Length != 0)
                    {
                        if (!nmwzCheck[i].nmwzAttr.SequenceEqual(nmwzCheck[i].nmwzAttr_fixed))
                        {
                            msgList.Add("控制指令错误：素材属性字段" + errorReplace(nmwzCheck[i].nmwzAttr, nmwzCheck[i].nmwzAttr_fixed));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无素材属性字段");
                    }
                    if (nmwzCheck[i].nmwzSave.Length != 0)
                    {
                        if (nmwzCheck[i].saveDic.ContainsKey(nmwzCheck[i].nmwzSave[0]))
                        {
                            showList.Add("存储方式：" + nmwzCheck[i].saveDic[nmwzCheck[i].nmwzSave[0]]);
                        }
                        else
                        {
                            msgList.Add("控制指令错误：素材存储方式字段" + errorShow(nmwzCheck[i].nmwzSave));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无素材存储方式字段");
                    }
                    if (nmwzCheck[i].nmwzUpdate.Length != 0)
                    {
                        if (nmwzCheck[i].updateDic.ContainsKey(nmwzCheck[i].nmwzUpdate[0]))
                        {
                            showList.Add("更新方式：" + nmwzCheck[i].updateDic[nmwzCheck[i].nmwzUpdate[0]]);
                            // Update mode 0x31 requires the end marker that was stripped before
                            // splitting. Since flag describes the whole body, every record using
                            // 0x31 reports the missing marker, not just the last one.
                            if (nmwzCheck[i].nmwzUpdate[0] == 0x31)
                            {
                                if (!flag)
                                {
                                    msgList.Add("控制指令错误：更新方式为立即更新，需在包尾字段前添加素材发送结束标志(0x2D 0x31 0x2C)");
                                }
                            }
                        }
                        else
                        {
                            msgList.Add("控制指令错误：素材更新方式字段" + errorShow(nmwzCheck[i].nmwzUpdate));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无素材更新方式字段");
                    }
                    if (nmwzCheck[i].nmwzSendFlag.Length != 0)
                    {
                        if (!nmwzCheck[i].nmwzSendFlag.SequenceEqual(nmwzCheck[i].sendFlag_fixed))
                        {
                            msgList.Add("控制指令错误：文本起始传送标志字段" + errorReplace(nmwzCheck[i].nmwzSendFlag, nmwzCheck[i].sendFlag_fixed));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无文本起始传送标志字段");
                    }
                    if (nmwzCheck[i].nmwzLedColor.Length != 0)
                    {
                        if (nmwzCheck[i].ledColorDic.ContainsKey(nmwzCheck[i].nmwzLedColor[0]))
                        {
                            showList.Add("显示屏颜色：" + nmwzCheck[i].ledColorDic[nmwzCheck[i].nmwzLedColor[0]]);
                        }
                        else
                        {
                            msgList.Add("控制指令错误：显示屏颜色字段" + errorShow(nmwzCheck[i].nmwzLedColor));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无显示屏颜色字段");
                    }
                    if (nmwzCheck[i].nmwzEncode.Length != 0)
                    {
                        // The picture encoding must equal encode_fixed; no other encoding is
                        // accepted for text material.
                        if (!nmwzCheck[i].nmwzEncode.SequenceEqual(nmwzCheck[i].encode_fixed))
                        {
                            msgList.Add("控制指令错误：图片编码方式字段" + errorReplace(nmwzCheck[i].nmwzEncode, nmwzCheck[i].encode_fixed));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无图片编码方式字段");
                    }
                    if (nmwzCheck[i].nmwzUnused2.Length != nmwzCheck[i].unUsed2_fixed.Length)
                    {
                        msgList.Add("控制指令错误：无保留字2字段");
                    }
                    // Width must be exactly 2 bytes. Any other length, including 3, is reported as
                    // the field being absent; height below follows the same rule.
                    if (nmwzCheck[i].nmwzWidth.Length == 2)
                    {
                        showList.Add("区域宽度：" + nmwzCheck[i].nmwz_width.ToString());
                    }
                    else
                    {
                        msgList.Add("协议封装错误：无区域宽度字段");
                    }
                    if (nmwzCheck[i].nmwzHeight.Length == 2)
                    {
                        showList.Add("区域高度：" + nmwzCheck[i].nmwz_height.ToString());
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无区域高度字段");
                    }
                    if (nmwzCheck[i].nmwzColor.Length != 0)
                    {
                        if (nmwzCheck[i].colorDic.ContainsKey(nmwzCheck[i].nmwzColor[0]))
                        {
                            showList.Add("字符颜色：" + nmwzCheck[i].colorDic[nmwzCheck[i].nmwzColor[0]]);
                        }
                        else
                        {
                            msgList.Add("控制指令错误：字符颜色字段" + errorShow(nmwzCheck[i].nmwzColor));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无字符颜色字段");
                    }
                    if (nmwzCheck[i].nmwzFont.Length != 0)
                    {
                        // Font and size come from the one nmwzFont field via nmwz_font and
                        // nmwz_size, and are checked independently as in Check_sscj.
                        if (nmwzCheck[i].fontDic.ContainsKey(nmwzCheck[i].nmwz_font))
                        {
                            showList.Add("字体：" + nmwzCheck[i].fontDic[nmwzCheck[i].nmwz_font]);
                        }
                        else
                        {
                            msgList.Add("控制指令错误：字体字号字段(字体)" + errorShow(nmwzCheck[i].nmwzFont));
                        }
                        if (nmwzCheck[i].sizeDic.ContainsKey(nmwzCheck[i].nmwz_size))
                        {
                            showList.Add("字号：" + nmwzCheck[i].sizeDic[nmwzCheck[i].nmwz_size]);
                        }
                        else
                        {
                            msgList.Add("控制指令错误：字体字号字段(字号)" + errorShow(nmwzCheck[i].nmwzFont));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无字体字号字段");
                    }
                    if (nmwzCheck[i].nmwzUnused3.Length != nmwzCheck[i].unUsed3_fixed.Length)
                    {
                        msgList.Add("控制指令错误：无保留字3字段");
                    }
                    // The declared content length is only checked for being absent or 0. It is
                    // never shown, and never compared with the real content length.
                    if (nmwzCheck[i].nmwzContentLen.Length == 0)
                    {
                        msgList.Add("控制指令错误：无素材内容长度字段");
                    }
                    else if (nmwzCheck[i].nmwz_contentLen == 0)
                    {
                        msgList.Add("控制指令错误：素材内容长度字段" + errorShow(nmwzCheck[i].nmwzContentLen));
                    }
                    if (nmwzCheck[i].nmwzContent[0].Length != 0)
                    {
                        showList.Add("素材内容：" + nmwzCheck[i].nmwz_content);
                    }
                    else
                    {
                        // When the content is empty, errorShow receives an empty array, so the
                        // message ends in "()".
                        msgList.Add("控制指令错误：素材内容字段" + errorShow(nmwzCheck[i].nmwzContent[0]));
                    }
                    if (nmwzCheck[i].nmwzCode1.Length != 0)
                    {
                        if (!nmwzCheck[i].nmwzCode1.SequenceEqual(nmwzCheck[i].code1_fixed))
                        {
                            msgList.Add("控制指令错误：传送过程控制码1字段" + errorReplace(nmwzCheck[i].nmwzCode1, nmwzCheck[i].code1_fixed));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无传送过程控制码1字段");
                    }
                    if (nmwzCheck[i].nmwzCode2.Length != 0)
                    {
                        // The sequence number in control code 2 must equal the record's position
                        // in the body. The first record carries 1 and the second carries 2, so a
                        // third record carrying 2 is rejected even if its other fields are valid.
                        if (nmwzCheck[i].nmwz_code2 != (i + 1))
                        {
                            msgList.Add("控制指令错误：传送过程控制码2字段素材序号不符" + errorShow(nmwzCheck[i].nmwzCode2));
                        }
                        else
                        {
                            showList.Add("素材序号：" + nmwzCheck[i].nmwz_code2.ToString());
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无传送过程控制码2字段");
                    }
                    if (nmwzCheck[i].nmwzCode3.Length != 0)
                    {
                        if (!nmwzCheck[i].nmwzCode3.SequenceEqual(nmwzCheck[i].code3_fixed))
                        {
                            msgList.Add("控制指令错误：传送过程控制码3字段" + errorReplace(nmwzCheck[i].nmwzCode3, nmwzCheck[i].code3_fixed));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无传送过程控制码3字段");
                    }
                    if (nmwzCheck[i].nmwzUnused4.Length != nmwzCheck[i].unUsed4_fixed.Length)
                    {
                        msgList.Add("控制指令错误：无保留字4字段");
                    }
                    // Same two-way output as the other body checkers: the errors if there are any,
                    // otherwise the decoded values on one line.
                    string oneInfo = "";
                    if (msgList.Count != 0)
                    {
                        oneInfo = "素材" + (i + 1).ToString() + "：\r\n";
                        for (int j = 0; j < msgList.Count; j++)
                        {
                            oneInfo += msgList[j];
                            oneInfo += "\r\n";
                        }
                    }
                    else
                    {
                        oneInfo = "素材" + (i + 1).ToString() + "：\r\n";
                        for (int j = 0; j < showList.Count; j++)
                        {
                            oneInfo += showList[j];
                            oneInfo += "  ";
                        }
                        oneInfo += "\r\n";
                    }
                    nmwzResult.Add(oneInfo);
                }
            }
            else
            {
                string nmwzInfo = "控制指令封装错误：无控制指令内容\r\n";
                nmwzResult.Add(nmwzInfo);
            }
            return nmwzResult;
        }

        /// <summary>
        /// 区域点播控制指令协议校验
        /// </summary>
        /// <param name="remainByte">包头报文剩余字节数据</param>
        /// <returns>返回素材信息列表</returns>
        private static List<string> Check_mat(byte[] remainByte)
        {
            // Area-request records are split the same way as the other multi-record bodies.
            List<string> matResult = new List<string>();
            List<PacketGroup.Body_mat> matCheck = new List<PacketGroup.Body_mat>();
            // There is no else branch here. An empty body leaves matCheck empty and returns an
            // empty list, so the caller sees only the header info, with no body message. The area
            // count reported from the header is not compared with the number of records.
            if(remainByte.Length != 0)
            {
                int reLen;
                do
                {
                    PacketGroup.Body_mat mat = new PacketGroup.Body_mat(remainByte);
                    reLen = mat.matRemain[0].Length;
                    remainByte = mat.matRemain[0];
                    matCheck.Add(mat);
                }
                while (reLen > 0);
            }
            for(int i = 0; i < matCheck.Count; i++)
            {
                List<string> showList = new List<string>();
                List<string> msgList = new List<string>();
                if (matCheck[i].areaIndex.Length != 0)
                {
                    showList.Add("区域序号：" + matCheck[i].areaIndex[0].ToString());
                }
                else
                {
                    msgList.Add("控制指令错误：无区域序号字段");
                }
                if(matCheck[i].matIndex.Length != 0)
                {
                    // The material index and the material count below must each be exactly 2
                    // bytes; a 1-byte field is shown as a wrong size, not as absent.
                    if (matCheck[i].matIndex.Length == 2)
                    {
                        showList.Add("点播素材序号：" + matCheck[i].mat_index.ToString());
                    }
                    else
                    {
                        msgList.Add("控制指令错误：点播素材字段应为2字节" + errorShow(matCheck[i].matIndex));
                    }
                }
                else
                {
                    msgList.Add("控制指令错误：无点播素材序号字段");
                }
                if (matCheck[i].matNum.Length != 0)
                {
                    if (matCheck[i].matNum.Length == 2)
                    {
                        showList.Add("点播素材数量：" + matCheck[i].mat_num.ToString());
                    }
                    else
                    {
                        msgList.Add("控制指令错误：点播素材数量字段应为2字节" + errorShow(matCheck[i].matNum));
                    }
                }
                else
                {
                    msgList.Add("控制指令错误：无点播素材数量字段");
                }
                if(matCheck[i].displayMode.Length != 0)
                {
                    // The display mode is looked up in displayDic. Its first byte also steers how
                    // speed and dwell time are shown below, with 0x00 meaning "follow the
                    // template".
                    if (matCheck[i].displayDic.ContainsKey(matCheck[i].displayMode[0]))
                    {
                        showList.Add("显示方式：" + matCheck[i].displayDic[matCheck[i].displayMode[0]]);
                    }
                    else
                    {
                        msgList.Add("控制指令错误：显示方式字段" + errorShow(matCheck[i].displayMode));
                    }
                }
                else
                {
                    msgList.Add("控制指令错误：无显示方式字段");
                }
                if(matCheck[i].moveSpeed.Length != 0)
                {
                    if (matCheck[i].moveSpeed[0] <= 8 && matCheck[i].moveSpeed[0] >= 0)
                    {
                        // A speed from 0 to 8 is still validated when the display mode is 0x00,
                        // but it is shown as following the template instead of as a number.
                        if(matCheck[i].displayMode[0] != 0x00)
                        {
                            showList.Add("显示速度：" + matCheck[i].moveSpeed[0].ToString());
                        }
                        else
                        {
                            showList.Add("移动速度：跟随模板设置");
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：显示速度字段" + errorShow(matCheck[i].moveSpeed));
                    }
                }
                else
                {
                    msgList.Add("控制指令错误：无移动速度字段");
                }
                if(matCheck[i].stopTime.Length != 0)
                {
                    // 0xFF for permanent dwell takes priority over the display mode. Only other
                    // values show the template text for mode 0x00, or the count of 5-second units
                    // otherwise.
                    if (matCheck[i].stopTime[0] == 0xFF)
                    {
                        showList.Add("停留时间：永久停留");
                    }
                    else
                    {
                        if (matCheck[i].displayMode[0] != 0x00)
                        {
                            showList.Add("停留时间：" + matCheck[i].stopTime[0].ToString() + "*5s");
                        }
                        else
                        {
                            showList.Add("停留时间：跟随模板设置");
                        }
                    }
                }
                else
                {
                    msgList.Add("控制指令错误：无停留时间字段");
                }
                // The records are numbered 1, 2, and so on in the order they were split off.
                string oneInfo = "";
                if (msgList.Count != 0)
                {
                    oneInfo = "素材" + (i + 1).ToString() + "：\r\n";
                    for (int j = 0; j < msgList.Count; j++)
                    {
                        oneInfo += msgList[j];
                        oneInfo += "\r\n";
                    }
                }
                else
                {
                    oneInfo = "素材" + (i + 1).ToString() + "：\r\n";
                    for (int j = 0; j < showList.Count; j++)
                    {
                        oneInfo += showList[j];
                        oneInfo += "  ";
                    }
                    oneInfo += "\r\n";
                }
                matResult.Add(oneInfo);
            }
            return matResult;
        }

        /// <summary>
        /// 实时插播2控制指令协议校验
        /// </summary>
        /// <param name="remainByte">包头报文剩余字节数据</param>
        /// <returns>返回素材信息列表</returns>
        private static List<string> Check_sscj2(byte[] remainByte)
        {
            // Second real-time insert variant: records with a separator, coordinates, display
            // mode, colour, font and content, split and reported like the first variant.
            List<string> sscj2Result = new List<string>();
            List<PacketGroup.Body_sscj2> sscj2Check = new List<PacketGroup.Body_sscj2>();
            if(remainByte.Length != 0)
            {
                int reLen;
                do
                {
                    PacketGroup.Body_sscj2 sscj = new PacketGroup.Body_sscj2(remainByte);
                    reLen = sscj.sscj2Remain[0].Length;
                    remainByte = sscj.sscj2Remain[0];
                    sscj2Check.Add(sscj);
                }
                while (reLen > 0);
                for (int i = 0; i < sscj2Check.Count; i++)
                {
                    List<string> showList = new List<string>();
                    List<string> msgList = new List<string>();
                    // Each record begins with a separator that must equal sscj2_sepFixed.
                    if (sscj2Check[i].sscj2Sep.Length != 0)
                    {
                        if (!sscj2Check[i].sscj2Sep.SequenceEqual(sscj2Check[i].sscj2_sepFixed))
                        {
                            msgList.Add("控制指令错误：分隔符字段" + errorReplace(sscj2Check[i].sscj2Sep, sscj2Check[i].sscj2_sepFixed));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无分隔符字段");
                    }
                    if (sscj2Check[i].sscj2X.Length != 0)
                    {
                        // X and Y must each be exactly 2 bytes. A field of 1 byte, for example, is
                        // reported with its raw bytes as the wrong size.
                        if(sscj2Check[i].sscj2X.Length == 2)
                        {
                            showList.Add("X坐标：" + sscj2Check[i].sscj2_x.ToString());
                        }
                        else
                        {
                            msgList.Add("控制指令错误：X坐标字段应为2字节" + errorShow(sscj2Check[i].sscj2X));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无X坐标字段");
                    }
                    if (sscj2Check[i].sscj2Y.Length != 0)
                    {
                        if (sscj2Check[i].sscj2Y.Length == 2)
                        {
                            showList.Add("Y坐标：" + sscj2Check[i].sscj2_y.ToString());
                        }
                        else
                        {
                            msgList.Add("控制指令错误：Y坐标字段应为2字节" + errorShow(sscj2Check[i].sscj2Y));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无Y坐标字段");
                    }
                    if (sscj2Check[i].sscj2Display.Length != 0)
                    {
                        if (sscj2Check[i].displayDic.ContainsKey(sscj2Check[i].sscj2Display[0]))
                        {
                            showList.Add("显示模式：" + sscj2Check[i].displayDic[sscj2Check[i].sscj2Display[0]]);
                        }
                        else
                        {
                            msgList.Add("控制指令错误：显示模式字段" + errorShow(sscj2Check[i].sscj2Display));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无显示模式字段");
                    }
                    if (sscj2Check[i].sscj2Color.Length != 0)
                    {
                        if (sscj2Check[i].colorDic.ContainsKey(sscj2Check[i].sscj2Color[0]))
                        {
                            showList.Add("字符颜色：" + sscj2Check[i].colorDic[sscj2Check[i].sscj2Color[0]]);
                        }
                        else
                        {
                            msgList.Add("控制指令错误：字符颜色字段" + errorShow(sscj2Check[i].sscj2Color));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无字符颜色字段");
                    }
                    if (sscj2Check[i].sscj2Font.Length != 0)
                    {
                        // Font and size are derived from the one sscj2Font field and checked
                        // independently, so both can fail at once.
                        if (sscj2Check[i].fontDic.ContainsKey(sscj2Check[i].sscj2_font))
                        {
                            showList.Add("字体：" + sscj2Check[i].fontDic[sscj2Check[i].sscj2_font]);
                        }
                        else
                        {
                            msgList.Add("控制指令错误：字体字号字段(字体)" + errorShow(sscj2Check[i].sscj2Font));
                        }
                        if (sscj2Check[i].sizeDic.ContainsKey(sscj2Check[i].sscj2_size))
                        {
                            showList.Add("字号：" + sscj2Check[i].sizeDic[sscj2Check[i].sscj2_size]);
                        }
                        else
                        {
                            msgList.Add("控制指令错误：字体字号字段(字号)" + errorShow(sscj2Check[i].sscj2Font));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无字体字号字段");
                    }
                    if (sscj2Check[i].sscj2ContentLen.Length == 0)
                    {
                        msgList.Add("控制指令错误：无显示内容长度字段");
                    }
                    else if (sscj2Check[i].sscj2_contentLen == 0)
                    {
                        msgList.Add("控制指令错误：素材内容长度字段" + errorShow(sscj2Check[i].sscj2ContentLen));
                    }
                    if (sscj2Check[i].sscj2Content[0].Length != 0)
                    {
                        showList.Add("素材内容：" + sscj2Check[i].sscj2_content);
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无素材内容");
                    }
                    string oneInfo = "";
                    if (msgList.Count != 0)
                    {
                        oneInfo = "素材" + (i + 1).ToString() + "：\r\n";
                        for (int j = 0; j < msgList.Count; j++)
                        {
                            oneInfo += msgList[j];
                            oneInfo += "\r\n";
                        }
                    }
                    else
                    {
                        oneInfo = "素材" + (i + 1).ToString() + "：\r\n";
                        for (int j = 0; j < showList.Count; j++)
                        {
                            oneInfo += showList[j];
                            oneInfo += "  ";
                        }
                        oneInfo += "\r\n";
                    }
                    sscj2Result.Add(oneInfo);
                }
            }
            else
            {
                string sscj2Info = "控制指令封装错误：无控制指令内容\r\n";
                sscj2Result.Add(sscj2Info);
            }
            return sscj2Result;
        }

        /// <summary>
        /// 继电器控制指令协议校验
        /// </summary>
        /// <param name="remainByte">包头报文剩余字节数据</param>
        /// <returns>返回素材信息列表</returns>
        private static List<string> Check_relay(byte[] remainByte)
        {
            // Relay bodies can hold several control records, split in the same way as the other
            // bodies; each output block is headed with the word for relay plus its number.
            List<string> relayResult = new List<string>();
            List<PacketGroup.Body_relay> relayCheck = new List<PacketGroup.Body_relay>();
            if(remainByte.Length != 0)
            {
                int reLen;
                do
                {
                    PacketGroup.Body_relay relay = new PacketGroup.Body_relay(remainByte);
                    reLen = relay.relayRemain[0].Length;
                    remainByte = relay.relayRemain[0];
                    relayCheck.Add(relay);
                }
                while (reLen > 0);
                for (int i = 0; i < relayCheck.Count; i++)
                {
                    List<string> showList = new List<string>();
                    List<string> msgList = new List<string>();
                    // The control code is a single byte that must be a key of ctrlDic; its text is
                    // shown as the relay action.
                    if (relayCheck[i].ctrl.Length != 0)
                    {
                        if (relayCheck[i].ctrlDic.ContainsKey(relayCheck[i].ctrl[0]))
                        {
                            showList.Add("继电器动作：" + relayCheck[i].ctrlDic[relayCheck[i].ctrl[0]]);
                        }
                        else
                        {
                            msgList.Add("控制指令错误：控制码字段" + errorShow(relayCheck[i].ctrl));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无控制码字段");
                    }
                    if (relayCheck[i].reCtrl.Length != 0)
                    {
                        // The complement field must equal relay_rectrl, the expected bytes
                        // provided by Body_relay for this record. A mismatch shows the found and
                        // the expected bytes.
                        if (!relayCheck[i].reCtrl.SequenceEqual(relayCheck[i].relay_rectrl))
                        {
                            msgList.Add("控制指令错误：控制码反码字段" + errorReplace(relayCheck[i].reCtrl, relayCheck[i].relay_rectrl));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无控制码反码字段");
                    }
                    string oneInfo = "";
                    if (msgList.Count != 0)
                    {
                        oneInfo = "继电器" + (i + 1).ToString() + "：\r\n";
                        for (int j = 0; j < msgList.Count; j++)
                        {
                            oneInfo += msgList[j];
                            oneInfo += "\r\n";
                        }
                    }
                    else
                    {
                        oneInfo = "继电器" + (i + 1).ToString() + "：\r\n";
                        for (int j = 0; j < showList.Count; j++)
                        {
                            oneInfo += showList[j];
                            oneInfo += "  ";
                        }
                        oneInfo += "\r\n";
                    }
                    relayResult.Add(oneInfo);
                }
            }
            else
            {
                string relayInfo = "控制指令封装错误：无控制指令内容\r\n";
                relayResult.Add(relayInfo);
            }

            return relayResult;
        }

        /// <summary>
        /// 语音播报控制指令协议校验
        /// </summary>
        /// <param name="remainByte">包头报文剩余字节数据</param>
        /// <returns>返回素材信息列表</returns>
        private static List<string> Check_voice(byte[] remainByte)
        {
            // A voice body is parsed as one record only. The loop therefore runs exactly once, and
            // its block is always labelled as material 1.
            List<string> voiceResult = new List<string>();
            List<PacketGroup.Body_voice> voiceCheck = new List<PacketGroup.Body_voice>();
            if(remainByte.Length != 0)
            {
                PacketGroup.Body_voice voice = new PacketGroup.Body_voice(remainByte);
                voiceCheck.Add(voice);
                for (int i = 0; i < voiceCheck.Count; i++)
                {
                    List<string> showList = new List<string>();
                    List<string> msgList = new List<string>();
                    if (voiceCheck[i].header.Length != 0)
                    {
                        // The frame header inside the voice body must equal header_fixed.
                        if (!voiceCheck[i].header.SequenceEqual(voiceCheck[i].header_fixed))
                        {
                            msgList.Add("控制指令错误：帧头字段" + errorReplace(voiceCheck[i].header, voiceCheck[i].header_fixed));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无帧头字段");
                    }
                    if (voiceCheck[i].voiceLen.Length != 0)
                    {
                        // The expected voice length is the body size minus 3, clamped at 0 so that
                        // a very short body expects 0 instead of a negative number. A 20-byte body
                        // expects 17, and a 2-byte body expects 0.
                        int v_len = remainByte.Length - 3;
                        v_len = v_len < 0 ? 0 : v_len;
                        if (voiceCheck[i].voice_len != v_len)
                        {
                            byte[] correctByte = new byte[2];
                            for(int j = 0; j < correctByte.Length; j++)
                            {
                                // Written high byte first: j = 0 shifts by 8 and j = 1 takes the
                                // low byte, so 17 becomes 00 11.
                                correctByte[j] = (byte)(v_len >> ((1 - j) * 8));
                            }
                            msgList.Add("控制指令错误：语音内容长度字段" + errorReplace(voiceCheck[i].voiceLen, correctByte));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无语音内容长度字段");
                    }
                    if (voiceCheck[i].command.Length != 0)
                    {
                        // The play command and the text encoding below are single-byte codes, each
                        // of which must be a key of its own dictionary.
                        if (voiceCheck[i].commandDic.ContainsKey(voiceCheck[i].command[0]))
                        {
                            showList.Add("播放命令：" + voiceCheck[i].commandDic[voiceCheck[i].command[0]]);
                        }
                        else
                        {
                            msgList.Add("控制指令错误：语音播放命令字字段" + errorShow(voiceCheck[i].command));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无语音播放命令字字段");
                    }
                    if (voiceCheck[i].encode.Length != 0)
                    {
                        if (voiceCheck[i].encodeDic.ContainsKey(voiceCheck[i].encode[0]))
                        {
                            showList.Add("编码格式：" + voiceCheck[i].encodeDic[voiceCheck[i].encode[0]]);
                        }
                        else
                        {
                            msgList.Add("控制指令错误：语音文本编码格式字段" + errorShow(voiceCheck[i].encode));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无语音文本编码格式字段");
                    }
                    // Whether content is present is decided by the parsed content slice,
                    // independently of the length field above.
                    if (voiceCheck[i].voiceContent[0].Length != 0)
                    {
                        showList.Add("播报内容：" + voiceCheck[i].voice_content);
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无语音文本内容");
                    }
                    string oneInfo = "";
                    if(msgList.Count != 0)
                    {
                        oneInfo = "素材" + (i + 1).ToString() + "：\r\n";
                        for (int j = 0; j < msgList.Count; j++)
                        {
                            oneInfo += msgList[j];
                            oneInfo += "\r\n";
                        }
                    }
                    else
                    {
                        oneInfo = "素材" + (i + 1).ToString() + "：\r\n";
                        for (int j = 0; j < showList.Count; j++)
                        {
                            oneInfo += showList[j];
                            oneInfo += "  ";
                        }
                        oneInfo += "\r\n";
                    }
                    voiceResult.Add(oneInfo);
                }
            }
            else
            {
                string voiceInfo = "控制指令封装错误：无控制指令内容\r\n";
                voiceResult.Add(voiceInfo);
            }

            return voiceResult;
        }

        /// <summary>
        /// 计时器控制指令协议校验
        /// </summary>
        /// <param name="remainByte">包头报文剩余字节数据</param>
        /// <returns>返回素材信息列表</returns>
        private static List<string> Check_timer(byte[] remainByte)
        {
            // A timer body is also a single record: mode, control, action and zero-handling bytes,
            // colour, font, two 4-byte time values and a reserved field.
            List<string> timerResult = new List<string>();
            List<PacketGroup.Body_timer> timerCheck = new List<PacketGroup.Body_timer>();
            if (remainByte.Length != 0)
            {
                PacketGroup.Body_timer timer = new PacketGroup.Body_timer(remainByte);
                timerCheck.Add(timer);
                for (int i = 0; i < timerCheck.Count; i++)
                {
                    List<string> showList = new List<string>();
                    List<string> msgList = new List<string>();
                    // The five single-byte settings from mode to zero-start each go through their
                    // own dictionary, and each gets its own error when the key is unknown.
                    if (timerCheck[i].mode.Length != 0)
                    {
                        if (timerCheck[i].modeDic.ContainsKey(timerCheck[i].mode[0]))
                        {
                            showList.Add("计时模式：" + timerCheck[i].modeDic[timerCheck[i].mode[0]]);
                        }
                        else
                        {
                            msgList.Add("控制指令错误：计时模式字段" + errorShow(timerCheck[i].mode));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无计时模式字段");
                    }
                    if (timerCheck[i].control.Length != 0)
                    {
                        if (timerCheck[i].controlDic.ContainsKey(timerCheck[i].control[0]))
                        {
                            showList.Add("外部控制：" + timerCheck[i].controlDic[timerCheck[i].control[0]]);
                        }
                        else
                        {
                            msgList.Add("控制指令错误：外部控制字段" + errorShow(timerCheck[i].control));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无外部控制字段");
                    }
                    if (timerCheck[i].action.Length != 0)
                    {
                        if (timerCheck[i].actionDic.ContainsKey(timerCheck[i].action[0]))
                        {
                            showList.Add("计时动作：" + timerCheck[i].actionDic[timerCheck[i].action[0]]);
                        }
                        else
                        {
                            msgList.Add("控制指令错误：计时动作字段" + errorShow(timerCheck[i].action));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无计时动作字段");
                    }
                    if (timerCheck[i].zeroDisplay.Length != 0)
                    {
                        if (timerCheck[i].zeroDisplayDic.ContainsKey(timerCheck[i].zeroDisplay[0]))
                        {
                            showList.Add("计时归零显示：" + timerCheck[i].zeroDisplayDic[timerCheck[i].zeroDisplay[0]]);
                        }
                        else
                        {
                            msgList.Add("控制指令错误：计时归零显示字段" + errorShow(timerCheck[i].zeroDisplay));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无计时归零显示字段");
                    }
                    if (timerCheck[i].zeroStart.Length != 0)
                    {
                        if (timerCheck[i].zeroStartDic.ContainsKey(timerCheck[i].zeroStart[0]))
                        {
                            showList.Add("计时归零启动正计时：" + timerCheck[i].zeroStartDic[timerCheck[i].zeroStart[0]]);
                        }
                        else
                        {
                            msgList.Add("控制指令错误：计时归零启动正计时字段" + errorShow(timerCheck[i].zeroStart));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无计时归零启动正计时字段");
                    }
                    if (timerCheck[i].color.Length != 0)
                    {
                        // The colour byte 0xFF makes both the digit colour and the character
                        // colour follow the template. Any other value is split by Body_timer into
                        // timer_digitColor and timer_charColor, which are looked up separately, so
                        // one can pass while the other fails.
                        if (timerCheck[i].color[0] == 0xFF)
                        {
                            showList.Add("数字颜色：跟随模板设置");
                            showList.Add("字符颜色：跟随模板设置");
                        }
                        else
                        {
                            if (timerCheck[i].colorDic.ContainsKey(timerCheck[i].timer_digitColor))
                            {
                                showList.Add("数字颜色：" + timerCheck[i].colorDic[timerCheck[i].timer_digitColor]);
                            }
                            else
                            {
                                msgList.Add("控制指令错误：字符颜色字段(数字颜色)" + errorShow(timerCheck[i].color));
                            }
                            if (timerCheck[i].colorDic.ContainsKey(timerCheck[i].timer_charColor))
                            {
                                showList.Add("字符颜色：" + timerCheck[i].colorDic[timerCheck[i].timer_charColor]);
                            }
                            else
                            {
                                msgList.Add("控制指令错误：字符颜色字段(字符颜色)" + errorShow(timerCheck[i].color));
                            }
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无字符颜色字段");
                    }
                    if (timerCheck[i].timerFont.Length != 0)
                    {
                        if (timerCheck[i].fontDic.ContainsKey(timerCheck[i].timer_font))
                        {
                            showList.Add("字体：" + timerCheck[i].fontDic[timerCheck[i].timer_font]);
                        }
                        else
                        {
                            msgList.Add("控制指令错误：字体字号字段(字体)" + errorShow(timerCheck[i].timerFont));
                        }
                        if (timerCheck[i].sizeDic.ContainsKey(timerCheck[i].timer_size))
                        {
                            showList.Add("字号：" + timerCheck[i].sizeDic[timerCheck[i].timer_size]);
                        }
                        else
                        {
                            msgList.Add("控制指令错误：字体字号字段(字号)" + errorShow(timerCheck[i].timerFont));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无字体字号字段");
                    }
                    if (timerCheck[i].startTime.Length != 0)
                    {
                        // The start time and the maximum time must each be exactly 4 bytes. Only
                        // then is the numeric value from start_time or max_time shown.
                        if (timerCheck[i].startTime.Length == 4)
                        {
                            showList.Add("起始时间：" + timerCheck[i].start_time.ToString());
                        }
                        else
                        {
                            msgList.Add("控制指令错误：起始时间字段应为4字节" + errorShow(timerCheck[i].startTime));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无起始时间字段");
                    }
                    if (timerCheck[i].maxTime.Length != 0)
                    {
                        if (timerCheck[i].maxTime.Length == 4)
                        {
                            showList.Add("最大计时值：" + timerCheck[i].max_time.ToString());
                        }
                        else
                        {
                            msgList.Add("控制指令错误：最大计时值字段应为4字节" + errorShow(timerCheck[i].maxTime));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无最大计时值字段");
                    }
                    if(timerCheck[i].unUsed.Length != 0)
                    {
                        // The reserved field must have at least 4 bytes, and longer fields pass. A
                        // short field is reported together with unUsed_fixed as the expected
                        // content, although the content itself is not compared.
                        if(timerCheck[i].unUsed.Length < 4)
                        {
                            msgList.Add("控制指令错误：保留字段应为4字节" + errorReplace(timerCheck[i].unUsed, timerCheck[i].unUsed_fixed));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无保留字段");
                    }
                    string oneInfo = "";
                    if (msgList.Count != 0)
                    {
                        oneInfo = "素材" + (i + 1).ToString() + "：\r\n";
                        for (int j = 0; j < msgList.Count; j++)
                        {
                            oneInfo += msgList[j];
                            oneInfo += "\r\n";
                        }
                    }
                    else
                    {
                        oneInfo = "素材" + (i + 1).ToString() + "：\r\n";
                        for (int j = 0; j < showList.Count; j++)
                        {
                            oneInfo += showList[j];
                            oneInfo += "  ";
                        }
                        oneInfo += "\r\n";
                    }
                    timerResult.Add(oneInfo);
                }
            }
            else
            {
                string timerInfo = "控制指令封装错误：无控制指令内容\r\n";
                timerResult.Add(timerInfo);
            }
            return timerResult;
        }

        /// <summary>
        /// 二维码控制指令协议校验
        /// </summary>
        /// <param name="remainByte">包头报文剩余字节数据</param>
        /// <returns>返回素材信息列表</returns>
        private static List<string> Check_QRcode(byte[] remainByte)
        {
            // A QR-code body is a single record: coordinates, decode mode, colours, version,
            // error-correction level, a reserved field and the content.
            List<string> qrcodeResult = new List<string>();
            List<PacketGroup.Body_QRcode> qrcodeCheck = new List<PacketGroup.Body_QRcode>();
            if (remainByte.Length != 0)
            {
                PacketGroup.Body_QRcode qrcode = new PacketGroup.Body_QRcode(remainByte);
                qrcodeCheck.Add(qrcode);
                for (int i = 0; i < qrcodeCheck.Count; i++)
                {
                    List<string> showList = new List<string>();
                    List<string> msgList = new List<string>();
                    if (qrcodeCheck[i].xCoordinate.Length != 0)
                    {
                        // X and Y coordinates must each be exactly 2 bytes, the same rule as for
                        // the second real-time insert variant.
                        if(qrcodeCheck[i].xCoordinate.Length == 2)
                        {
                            showList.Add("X坐标：" + qrcodeCheck[i].x_coordinate.ToString());
                        }
                        else
                        {
                            msgList.Add("控制指令错误：X坐标字段应为2字节" + errorShow(qrcodeCheck[i].xCoordinate));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无X坐标字段");
                    }
                    if (qrcodeCheck[i].yCoordinate.Length != 0)
                    {
                        if (qrcodeCheck[i].yCoordinate.Length == 2)
                        {
                            showList.Add("Y坐标：" + qrcodeCheck[i].y_coordinate.ToString());
                        }
                        else
                        {
                            msgList.Add("控制指令错误：Y坐标字段应为2字节" + errorShow(qrcodeCheck[i].yCoordinate));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无Y坐标字段");
                    }
                    if (qrcodeCheck[i].decode.Length != 0)
                    {
                        if (qrcodeCheck[i].decodeDic.ContainsKey(qrcodeCheck[i].decode[0]))
                        {
                            showList.Add("解码方式：" + qrcodeCheck[i].decodeDic[qrcodeCheck[i].decode[0]]);
                        }
                        else
                        {
                            msgList.Add("控制指令错误：解码方式字段" + errorShow(qrcodeCheck[i].decode));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无解码方式字段");
                    }
                    if (qrcodeCheck[i].color.Length != 0)
                    {
                        // The border and inside colours are both derived from the one colour
                        // field, via QRcode_border and QRcode_inside, and looked up separately in
                        // colorDic.
                        if (qrcodeCheck[i].colorDic.ContainsKey(qrcodeCheck[i].QRcode_border))
                        {
                            showList.Add("边框颜色：" + qrcodeCheck[i].colorDic[qrcodeCheck[i].QRcode_border]);
                        }
                        else
                        {
                            msgList.Add("控制指令错误：显示颜色字段(边框颜色)" + errorShow(qrcodeCheck[i].color));
                        }
                        if (qrcodeCheck[i].colorDic.ContainsKey(qrcodeCheck[i].QRcode_inside))
                        {
                            showList.Add("内部颜色：" + qrcodeCheck[i].colorDic[qrcodeCheck[i].QRcode_inside]);
                        }
                        else
                        {
                            msgList.Add("控制指令错误：显示颜色字段(内部颜色)" + errorShow(qrcodeCheck[i].color));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无显示颜色字段");
                    }
                    if (qrcodeCheck[i].version.Length != 0)
                    {
                        // Versions 0 to 10 inclusive are accepted; 11 and above are rejected with
                        // the raw bytes shown.
                        if (qrcodeCheck[i].QRcode_version > 10)
                        {
                            msgList.Add("控制指令错误：生成版本字段" + errorShow(qrcodeCheck[i].version));
                        }
                        else
                        {
                            showList.Add("生成版本：" + qrcodeCheck[i].QRcode_version.ToString());
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无生成版本字段");
                    }
                    if (qrcodeCheck[i].error.Length != 0)
                    {
                        if (qrcodeCheck[i].errorDic.ContainsKey(qrcodeCheck[i].error[0]))
                        {
                            showList.Add("纠错等级：" + qrcodeCheck[i].errorDic[qrcodeCheck[i].error[0]]);
                        }
                        else
                        {
                            msgList.Add("控制指令错误：纠错等级字段" + errorShow(qrcodeCheck[i].error));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无纠错等级字段");
                    }
                    if (qrcodeCheck[i].unUsed.Length != 0)
                    {
                        // The reserved field needs at least 8 bytes, and its content is not
                        // compared; the message shows unUsed_fixed as the expected bytes.
                        if (qrcodeCheck[i].unUsed.Length < 8)
                        {
                            msgList.Add("控制指令错误：保留字段应为8字节" + errorReplace(qrcodeCheck[i].unUsed, qrcodeCheck[i].unUsed_fixed));
                        }
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无保留字段");
                    }
                    if (qrcodeCheck[i].QRcodeContent[0].Length != 0)
                    {
                        showList.Add("二维码内容：" + qrcodeCheck[i].QRcode_content);
                    }
                    else
                    {
                        msgList.Add("控制指令错误：无二维码内容");
                    }
                    string oneInfo = "";
                    if (msgList.Count != 0)
                    {
                        oneInfo = "素材" + (i + 1).ToString() + "：\r\n";
                        for (int j = 0; j < msgList.Count; j++)
                        {
                            oneInfo += msgList[j];
                            oneInfo += "\r\n";
                        }
                    }
                    else
                    {
                        oneInfo = "素材" + (i + 1).ToString() + "：\r\n";
                        for (int j = 0; j < showList.Count; j++)
                        {
                            oneInfo += showList[j];
                            oneInfo += "  ";
                        }
                        oneInfo += "\r\n";
                    }
                    qrcodeResult.Add(oneInfo);
                }
            }
            else
            {
                string qrcodeInfo = "控制指令封装错误：无控制指令内容\r\n";
                qrcodeResult.Add(qrcodeInfo);
            }

            return qrcodeResult;
        }

        /// <summary>
        /// 信息比对
        /// </summary>
        /// <param name="error">错误字节</param>
        /// <param name="correct">正确字节</param>
        /// <returns>返回信息</returns>
        private static string errorReplace(byte[] error, byte[] correct)
        {
            // Produces "(found >> expected)" with each byte as 0x plus two hex digits. For
            // instance, found {0x05, 0xAB} and expected {0x05, 0xAC} give "(0x05 0xab >> 0x05
            // 0xac)".
            string errMsg = "(";
            for (int i = 0; i < error.Length; i++)
            {
                // Convert.ToString with base 16 returns lowercase digits and no leading zero, so
                // the next line pads values below 16. 0x5 becomes "05", while 0xAB stays "ab".
                string localStr = Convert.ToString(error[i], 16);
                errMsg += "0x";
                errMsg += error[i] < 16 ? "0" + localStr : localStr;
                // The space is added only between bytes, never after the last one, so a single
                // byte prints as "0x1f" with no trailing blank.
                if (error.Length > 1 && (i != error.Length - 1))
                {
                    errMsg += " ";
                }
            }
            // The arrow is added even when an array is empty. An empty found array gives "( >>
            // 0x01)", and an empty expected array gives "(0x01 >> )".
            errMsg += " >> ";
            for (int i = 0; i < correct.Length; i++)
            {
                string localStr = Convert.ToString(correct[i], 16);
                errMsg += "0x";
                errMsg += correct[i] < 16 ? "0" + localStr : localStr;
                if (correct.Length > 1 && (i != correct.Length - 1))
                {
                    errMsg += " ";
                }
            }
            errMsg += ")";
            return errMsg;
        }

        /// <summary>
        /// 信息提示
        /// </summary>
        private static string errorShow(byte[] byteAry)
        {
            // Same byte formatting as errorReplace, but showing only the offending bytes. An empty
            // array yields "()".
            string errMsg = "(";
            for (int i = 0; i < byteAry.Length; i++)
            {
                string localStr = Convert.ToString(byteAry[i], 16);
                errMsg += "0x";
                errMsg += byteAry[i] < 16 ? "0" + localStr : localStr;
                if (byteAry.Length > 1 && (i != byteAry.Length - 1))
                {
                    errMsg += " ";
                }
            }
            errMsg += ")";
            return errMsg;
        }

        /// <summary>
        /// 非法字符检查 (存在非字符[不是0~9a~fA~F]则不通过)
        /// </summary>
        /// <param name="checkText">要检查的字符串</param>
        public static List<string> Illegal_Check(string checkText)
        {
            // Returns zero, one or two messages, each already ending in CRLF so the caller can
            // concatenate them directly. PackageCheck treats an empty list as permission to
            // convert the text.
            List<string> checkResult = new List<string>();
            // 校验正则
            String pattern = @"^[A-Fa-f0-9]+$";
            // The + quantifier needs at least one character, so an empty string is reported as
            // containing illegal characters. Its length 0 is even, so the parity message is not
            // added. In .NET, $ also matches just before a single trailing "\n"; PackageCheck
            // removes newlines before calling, so that case does not reach here from it.
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(pattern);
            // 宽检验文本框, 存在非法字符 或 检验字节为奇数则警告
            if (!r.IsMatch(checkText))
            {
                checkResult.Add("协议内容错误：存在非法字符\r\n");
            }
            // The parity test is independent of the character test, so "ABG" gets both messages,
            // while "ABC" gets only the parity message.
            if((checkText.Length % 2) != 0)
            {
                checkResult.Add("协议内容错误：字符数不为偶数\r\n");
            }
            return checkResult;
        }
    }
}
