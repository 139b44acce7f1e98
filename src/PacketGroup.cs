/*
 * Splits received display-controller frames into public fields: two outer frame layouts (a network
 * form ending in two tail bytes and a 485 form ending in one check byte) and several payload
 * bodies, including real-time text, material, relay, voice, timer and QR code. Each nested class
 * takes the raw byte array in its constructor and walks it with a running offset, cutting each
 * field out with Skip/Take. A short buffer therefore yields short or empty field arrays rather
 * than an exception, while a null buffer throws from Skip. The declared size of each byte-array
 * field decides how many bytes are read before that field is replaced by its slice. Multi-byte
 * numbers are folded into int fields, nibble-packed bytes are split in two, and text is decoded
 * through ComMethod.Gb2312ToString. The Dictionary fields map raw codes to display labels, and
 * none of the shown parsing code reads them.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;//导入这个命名空间后，便可以使用SerialPort类
using System.Linq;
using System.Windows.Forms;

namespace CalleVik
{
    /// <summary>
    /// Holds no members of its own and only groups the nested frame and body types, which callers
    /// construct directly, for example new PacketGroup.Head_485(bytes) or new
    /// PacketGroup.Body_mat(payload).
    /// </summary>
    public class PacketGroup
    {
        #region 组帧协议
        /// <summary>
        /// 网络协议封包格式
        /// </summary>
        public class Head_Net
        {
            /// <summary>
            /// 帧头
            /// </summary>
            public byte[] head = new byte[4];
            /// <summary>
            /// 帧头固定值
            /// </summary>
            public byte[] head_fixed = new byte[4] { 0xFE, 0x5C, 0x4B, 0x89 };
            /// <summary>
            /// 总长度
            /// </summary>
            public byte[] totleLen = new byte[4];
            /// <summary>
            /// Little-endian sum of the four totleLen bytes, computed only when all four were
            /// present. A last byte of 0x80 or more shifts into the sign bit and makes the value
            /// negative.
            /// </summary>
            public int totle_len = 0;
            /// <summary>
            /// 数据类型
            /// </summary>
            public byte[] dataType = new byte[1];
            /// <summary>
            /// 数据。包括数据类型，查询类型以及疏散屏数据
            /// </summary>
            /// 65H 单色图文 0
            /// 31H 普通图文 1
            /// 67H 语音数据 2
            /// 60安防 3
            /// 61疏密 4
            /// 68通用调光 5
            /// 6AEF调光 6
            /// 50查询 7
            public Dictionary<int, byte> dataTypeDic = new Dictionary<int, byte>()
            {
                { 0, 0x65 },{ 1, 0x31 },{ 2, 0x67 },{ 3, 0x60 },{ 4, 0x61 },{ 5, 0x68 },{ 6, 0x6A },{ 7, 0x50 },
            };
            /// <summary>
            /// 发送ID
            /// </summary>
            public byte[] sendId = new byte[4];
            /// <summary>
            /// 数据长度
            /// </summary>
            public byte[] dataLen = new byte[4];
            /// <summary>
            /// Folded from dataLen the same little-endian way as totle_len. The constructor sizes
            /// the data region from the buffer length, not from this value, so a frame whose
            /// declared length disagrees with its real size is still sliced by position.
            /// </summary>
            public int data_len = 0;
            /// <summary>
            /// 数据，包括语音数据
            /// </summary>
            public List<byte[]> dataNormal = new List<byte[]>();
            /// <summary>
            /// 帧尾
            /// </summary>
            public byte[] end = new byte[2];
            /// <summary>
            /// 帧尾值
            /// </summary>
            public byte[] end_fixed = new byte[2] { 0xFF, 0xFF };

            /// <summary>
            /// 疏散素材时间
            /// </summary>
            /// 疏散区域个数
            public byte[] matAreaNum = new byte[1];
            /// <summary>
            /// Number copy of the first byte of the data region. It keeps its initial 0 when the
            /// data region is empty.
            /// </summary>
            public byte mat_areaNum = 0;
            /// <summary>
            /// 疏散区域索引
            /// </summary>
            public byte[] matAreaRe = new byte[1];
            /// <summary>
            /// Number copy of the second byte of the data region, or 0 when the region holds fewer
            /// than two bytes.
            /// </summary>
            public byte mat_areaRe = 0;
            /// <summary>
            /// 疏散素材更新时间
            /// </summary>
            public byte[] matUpdateTime = new byte[1];
            public byte[] mat_updateFixed = new byte[1];
            /// <summary>
            /// 备用,默认填充0xff
            /// </summary>
            public byte[] matUnused = new byte[2];
            public byte[] mat_unusedFixed = new byte[2];
            /// <summary>
            /// 断网时播放，未连接网络时开机播放，播放结束会暂停；在其它播放时自动暂停
            /// </summary>
            public List<byte[]> dataMat = new List<byte[]>();

            /// <summary>
            /// 分解协议
            /// </summary>
            /// <param name="checkByte"></param>
            public Head_Net(byte[] checkByte)
            {
                // indexStart is the read offset into checkByte. Each field moves it on by the
                // field's declared size even when fewer bytes were available, so on a short buffer
                // the later fields come out empty instead of shifting onto the wrong bytes.
                int indexStart = 0;
                int tempLen = 0;

                //帧头
                tempLen = head.Length;
                // tempLen was taken from head's initial array (4 bytes) just before head is
                // replaced by the slice. That makes the declared array sizes the wire layout:
                // changing a declaration changes every later offset. head_fixed is not compared
                // with head here.
                head = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //总长度
                tempLen = totleLen.Length;
                totleLen = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                if (totleLen.Length == tempLen)
                {
                    for (int i = 0; i < totleLen.Length; i++)
                    {
                        // Byte i is shifted left by 8*i, so the first byte on the wire is the
                        // least significant. For example, {0x20, 0x01, 0x00, 0x00} gives 0x20 +
                        // 0x100 = 288.
                        totle_len += totleLen[i] << (8 * i);
                    }
                }
                indexStart += tempLen;
                //数据类型
                tempLen = dataType.Length;
                // dataType keeps the raw one-byte code. It is not checked against dataTypeDic, so
                // an unknown code is still stored.
                dataType = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //发送ID
                tempLen = sendId.Length;
                // sendId is kept as four raw bytes with no numeric form.
                sendId = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //数据长度
                tempLen = dataLen.Length;
                dataLen = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                if (dataLen.Length == tempLen)
                {
                    for (int j = 0; j < dataLen.Length; j++)
                    {
                        // As for totle_len, a truncated field leaves data_len at 0.
                        data_len += dataLen[j] << 8 * j;
                    }
                }
                indexStart += tempLen;
                //数据
                tempLen = checkByte.Length - indexStart - end.Length;
                // dataNormal always receives exactly one entry, possibly empty. This is what makes
                // the later dataNormal[0] reads valid even for a truncated frame.
                dataNormal.Add(checkByte.Skip(indexStart).Take(tempLen).ToArray());
                //帧尾
                tempLen = end.Length;
                // end is taken by position from the last two bytes, not from indexStart. For a
                // one-byte buffer Skip gets a negative count, which it treats as zero, and end
                // holds that single byte.
                end = checkByte.Skip(checkByte.Length - 2).Take(tempLen).ToArray();
                //疏散素材
                int dataIndex = 0;
                //疏散区域数量
                tempLen = matAreaNum.Length;
                matAreaNum = dataNormal[0].Skip(dataIndex).Take(tempLen).ToArray();
                // The guard matters because an empty data region yields an empty slice, and
                // indexing [0] on it would throw.
                if (matAreaNum.Length > 0)
                {
                    mat_areaNum = matAreaNum[0];
                }
                dataIndex += tempLen;
                //疏散素材索引
                tempLen = matAreaRe.Length;
                matAreaRe = dataNormal[0].Skip(dataIndex).Take(tempLen).ToArray();
                if (matAreaRe.Length > 0)
                {
                    mat_areaRe = matAreaRe[0];
                }
                dataIndex += tempLen;
                //疏散素材更新时间
                tempLen = matUpdateTime.Length;
                // matUpdateTime stays a raw one-byte array. Unlike the two fields above, it gets
                // no number copy.
                matUpdateTime = dataNormal[0].Skip(dataIndex).Take(tempLen).ToArray();
                dataIndex += tempLen;
                //备用
                tempLen = matUnused.Length;
                matUnused = dataNormal[0].Skip(dataIndex).Take(tempLen).ToArray();
                dataIndex += tempLen;
                //数据
                tempLen = dataNormal[0].Length - dataIndex;
                dataMat.Add(dataNormal[0].Skip(dataIndex).Take(tempLen).ToArray());
            }
        }
        /// <summary>
        /// 485协议封包格式
        /// </summary>
        public class Head_485
        {
            /// <summary>
            /// 帧头
            /// </summary>
            public byte[] head = new byte[1];
            /// <summary>
            /// 帧头固定值
            /// </summary>
            public byte[] head_fixed = new byte[1] { 0xFE };
            /// <summary>
            /// 目标地址,一级功能卡和二级功能卡固定为0x98
            /// </summary>
            public byte[] target = new byte[1];
            /// <summary>
            /// 帧头固定值
            /// </summary>
            public byte[] target_fixed = new byte[1] { 0x98 };
            /// <summary>
            /// 总长度
            /// </summary>
            public byte[] totleLen = new byte[2];
            /// <summary>
            /// Big-endian value of the two totleLen bytes, set only when both bytes are present.
            /// </summary>
            public int totle_len = 0;
            /// <summary>
            /// 数据起始地址,一级功能卡和二级功能卡固定为0x97
            /// </summary>
            public byte[] source = new byte[1];
            /// <summary>
            /// 数据起始地址固定值
            /// </summary>
            public byte[] source_fixed = new byte[1] { 0x97 };
            /// <summary>
            /// 数据类型
            /// </summary>
            public byte[] dataType = new byte[1];
            /// <summary>
            /// 数据。包括数据类型，查询类型以及疏散屏数据
            /// </summary>
            /// 37H 单色图文 0
            /// 54H 普通图文 1
            /// 35H 单色调光 2
            /// 31H 双色调光 3
            /// 32H GB2312字库参数 4
            /// 73H 操作请求 5
            /// 33H 3色调光 6
            /// 50H 查询 7
            public Dictionary<int, byte> dataTypeDic = new Dictionary<int, byte>()
            {
                { 0, 0x37 },{ 1, 0x54 },{ 2, 0x35 },{ 3, 0x31 },{ 4, 0x32 },{ 5, 0x73 },{ 6, 0x33 },{ 7, 0x50 },
            };
            /// <summary>
            /// 备用
            /// </summary>
            public byte[] unused = new byte[1];
            /// <summary>
            /// 备用
            /// </summary>
            public byte[] unused_fixed = new byte[1];
            /// <summary>
            /// 屏幕地址
            /// </summary>
            public byte[] address = new byte[8];
            /// <summary>
            /// 数据
            /// </summary>
            public List<byte[]> dataNormal = new List<byte[]>();
            /// <summary>
            /// 校验结果不包括帧头帧尾
            /// </summary>
            public byte[] xor = new byte[1];
            /// <summary>
            /// 语音帧头
            /// </summary>
            public byte[] voiceHead = new byte[1];
            /// <summary>
            /// 语音帧头固定值
            /// </summary>
            public byte[] voiceHead_fixed = new byte[1] { 0xFE };
            /// <summary>
            /// 语音地址
            /// </summary>
            public byte[] voiceAddr = new byte[1];
            /// <summary>
            /// 语音包长度
            /// </summary>
            public byte[] voiceTotleLen = new byte[2];
            /// <summary>
            /// Filled from voiceTotleLen, which covers the same buffer offsets 2 and 3 as totleLen
            /// and uses the same big-endian fold. The two numbers are therefore equal for any
            /// buffer.
            /// </summary>
            public int voice_totleLen = 0;
            /// <summary>
            /// 语音源地址
            /// </summary>
            public byte[] voiceSource = new byte[1];
            /// <summary>
            /// 语音源地址固定值
            /// </summary>
            public byte[] voiceSource_fixed = new byte[1] { 0x99 };
            /// <summary>
            /// 语音类型
            /// </summary>
            public byte[] voiceType = new byte[1];
            /// <summary>
            /// 语音类型固定值
            /// </summary>
            public byte[] voiceType_fixed = new byte[1] { 0x73 };
            /// <summary>
            /// 语音数据
            /// </summary>
            public List<byte[]> dataVoice = new List<byte[]>();
            /// <summary>
            /// 语音校验
            /// </summary>
            public byte[] voiceXor = new byte[1];
            /// <summary>
            /// 挪威文字信息内置1字节固定为0x01
            /// </summary>
            public byte[] nmwzUnUsed = new byte[1];
            public byte[] nmwz_unUsedFixed = new byte[1] { 0x01 };
            /// <summary>
            /// 挪威文字子帧个数
            /// </summary>
            public byte[] nmwzSubNum = new byte[1];
            /// <summary>
            /// 挪威文字当前子帧序号
            /// </summary>
            public byte[] nmwzSubIndex = new byte[1];
            /// <summary>
            /// 数据
            /// </summary>
            public List<byte[]> dataNmwz = new List<byte[]>();
            /// <summary>
            /// CRC16校验
            /// </summary>
            public byte[] nmwzCrc16 = new byte[2];
            /// <summary>
            /// 疏散素材时间
            /// </summary>
            /// 疏散区域个数
            public byte[] matAreaNum = new byte[1];
            /// <summary>
            /// Number copy of the first byte of dataNormal[0]. It remains 0 when the data region is
            /// empty.
            /// </summary>
            public byte mat_areaNum = 0;
            /// <summary>
            /// 疏散区域索引
            /// </summary>
            public byte[] matAreaRe = new byte[1];
            /// <summary>
            /// Number copy of the second byte of dataNormal[0], or 0 when fewer than two bytes
            /// exist.
            /// </summary>
            public byte mat_areaRe = 0;
            /// <summary>
            /// 疏散素材更新时间
            /// </summary>
            public byte[] matUpdateTime = new byte[1];
            public byte[] mat_updateFixed = new byte[1];
            /// <summary>
            /// 备用,默认填充0xff
            /// </summary>
            public byte[] matUnused = new byte[2];
            public byte[] mat_unusedFixed = new byte[2];
            /// <summary>
            /// 断网时播放，未连接网络时开机播放，播放结束会暂停；在其它播放时自动暂停
            /// </summary>
            public List<byte[]> dataMat = new List<byte[]>();

            /// <summary>
            /// 分解协议
            /// </summary>
            /// <param name="checkByte"></param>
            public Head_485(byte[] checkByte)
            {
                // The constructor makes four passes that reuse indexStart. The first reads the 485
                // header over checkByte. The second rereads checkByte from offset 0 as the voice
                // layout. The last two both read dataNormal[0] from offset 0, as the nmwz and
                // material layouts. Every set of fields is filled for every frame; dataType is not
                // consulted to pick one.
                int indexStart = 0;
                int tempLen = 0;

                #region head
                //帧头
                tempLen = head.Length;
                // head, target and source are copied as received. The matching *_fixed arrays are
                // not compared during parsing.
                head = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //目标地址
                tempLen = target.Length;
                target = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //总长度
                tempLen = totleLen.Length;
                totleLen = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                if (totleLen.Length == tempLen)
                {
                    // Reversing before the little-endian loop makes the first wire byte the most
                    // significant. For example, {0x01, 0x02} becomes {0x02, 0x01} and sums to 0x02
                    // + 0x100 = 258. The second Reverse puts totleLen back into wire order,
                    // because the array stays visible as a public field.
                    Array.Reverse(totleLen);
                    for (int i = 0; i < totleLen.Length; i++)
                    {
                        totle_len += totleLen[i] << (8 * i);
                    }
                    Array.Reverse(totleLen);
                }
                indexStart += tempLen;
                //数据源地址
                tempLen = source.Length;
                source = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //数据类型
                tempLen = dataType.Length;
                dataType = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //备用
                tempLen = unused.Length;
                // unused is read only to move past its byte. unused_fixed is not compared here.
                unused = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //屏幕地址
                tempLen = address.Length;
                // The eight address bytes are kept raw, in wire order, with no numeric form.
                address = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //数据
                tempLen = checkByte.Length - indexStart - xor.Length;
                dataNormal.Add(checkByte.Skip(indexStart).Take(tempLen).ToArray());
                //校验
                tempLen = xor.Length;
                // xor is taken from the final byte by position. It is stored as received; no check
                // value is calculated over the frame here.
                xor = checkByte.Skip(checkByte.Length - tempLen).Take(tempLen).ToArray();
                #endregion

                #region voice
                // Resetting the offset to 0 makes the voice fields overlay the same leading bytes
                // as the header. voiceHead equals head and voiceAddr equals target for every
                // buffer.
                indexStart = 0;
                //语音帧头
                tempLen = voiceHead.Length;
                voiceHead = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //语音地址
                tempLen = voiceAddr.Length;
                voiceAddr = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //语音总长度
                tempLen = voiceTotleLen.Length;
                voiceTotleLen = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                if (voiceTotleLen.Length == tempLen)
                {
                    // Same reverse, fold and reverse-back sequence as for totleLen, so {0x00,
                    // 0x30} yields voice_totleLen = 48 and leaves voiceTotleLen in wire order.
                    Array.Reverse(voiceTotleLen);
                    for (int i = 0; i < voiceTotleLen.Length; i++)
                    {
                        voice_totleLen += voiceTotleLen[i] << (8 * i);
                    }
                    Array.Reverse(voiceTotleLen);
                }
                indexStart += tempLen;
                //语音数据源地址
                tempLen = voiceSource.Length;
                voiceSource = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //语音类型
                tempLen = voiceType.Length;
                voiceType = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //数据
                tempLen = checkByte.Length - indexStart - xor.Length;
                dataVoice.Add(checkByte.Skip(indexStart).Take(tempLen).ToArray());
                //校验
                tempLen = voiceXor.Length;
                // voiceXor comes from the same final byte as xor, so the two arrays always hold
                // equal content.
                voiceXor = checkByte.Skip(checkByte.Length - tempLen).Take(tempLen).ToArray();
                #endregion

                #region nmwz
                // The nmwz layout reads dataNormal[0] from its start: three leading one-byte
                // fields, then text, then a two-byte CRC taken from the end of the region.
                indexStart = 0;
                //挪威文字信息内置
                tempLen = nmwzUnUsed.Length;
                nmwzUnUsed = dataNormal[0].Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //挪威文字帧个数
                tempLen = nmwzSubNum.Length;
                nmwzSubNum = dataNormal[0].Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //挪威文字当前索引帧
                tempLen = nmwzSubIndex.Length;
                nmwzSubIndex = dataNormal[0].Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //数据
                tempLen = dataNormal[0].Length - indexStart - nmwzCrc16.Length;
                dataNmwz.Add(dataNormal[0].Skip(indexStart).Take(tempLen).ToArray());
                //校验
                tempLen = nmwzCrc16.Length;
                // nmwzCrc16 is cut from the last two bytes of the region by position. No CRC is
                // computed or compared in this constructor.
                nmwzCrc16 = dataNormal[0].Skip(dataNormal[0].Length - tempLen).Take(tempLen).ToArray();
                #endregion

                #region mat
                // Restarting at offset 0 makes the material fields overlay the same bytes just
                // read for nmwz. matAreaNum is the same byte as nmwzUnUsed, and matAreaRe the same
                // byte as nmwzSubNum.
                indexStart = 0;
                //疏散区域数量
                tempLen = matAreaNum.Length;
                matAreaNum = dataNormal[0].Skip(indexStart).Take(tempLen).ToArray();
                if (matAreaNum.Length > 0)
                {
                    mat_areaNum = matAreaNum[0];
                }
                indexStart += tempLen;
                //疏散区域索引
                tempLen = matAreaRe.Length;
                matAreaRe = dataNormal[0].Skip(indexStart).Take(tempLen).ToArray();
                if (matAreaRe.Length > 0)
                {
                    mat_areaRe = matAreaRe[0];
                }
                indexStart += tempLen;
                //疏散素材更新时间
                tempLen = matUpdateTime.Length;
                matUpdateTime = dataNormal[0].Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //备用
                tempLen = matUnused.Length;
                matUnused = dataNormal[0].Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //数据
                tempLen = dataNormal[0].Length - indexStart;
                dataMat.Add(dataNormal[0].Skip(indexStart).Take(tempLen).ToArray());
                #endregion
            }
        }
        #endregion

        #region 图文协议
        /// <summary>
        /// 实时时间
        /// </summary>
        public class Body_sscj
        {
            /// <summary>
            /// 实时时间唯一ID标示号
            /// </summary>
            public byte[] sscjId = new byte[1];
            /// <summary>
            /// The single ID byte as an int, or 0 when the buffer is empty.
            /// </summary>
            public int sscj_id = 0;
            /// <summary>
            /// 对齐方式和闪烁参数
            /// </summary>
            public byte[] sscjSave = new byte[1];
            /// <summary>
            /// High nibble of sscjSave. sscj_flicker below holds the low nibble.
            /// </summary>
            public int sscj_save = 0;
            public int sscj_flicker = 0;
            /// <summary>
            /// 前缀和后缀颜色信息:字体颜色和后缀颜色各4bit
            /// </summary>
            public byte[] sscjColor = new byte[1];
            /// <summary>
            /// High nibble of sscjColor, with sscj_suffixColor taking the low nibble. Both are
            /// meant as keys into colorDic, where 0x0f is the template-follow entry.
            /// </summary>
            public byte sscj_fontColor = 0;
            public byte sscj_suffixColor = 0;
            public Dictionary<byte, string> colorDic = new Dictionary<byte, string>()
            {
                { 0x01, "红色" },{ 0x02, "绿色" },{ 0x03, "黄色" },{ 0x04, "蓝色" },{ 0x05, "紫色" },{ 0x06, "青色" },{ 0x07, "白色" },{ 0x0f, "跟随模板设置" },
            };
            /// <summary>
            /// 前缀和后缀字体大小:字体大小和后缀字体大小各4bit
            /// </summary>
            public byte[] sscjFont = new byte[1];
            /// <summary>
            /// High nibble of sscjFont as a fontDic key. sscj_size holds the low nibble as a
            /// sizeDic key.
            /// </summary>
            public byte sscj_font = 0;
            public byte sscj_size = 0;
            public Dictionary<byte, string> fontDic = new Dictionary<byte, string>()
            {
                { 0x00, "自定义字库" },{ 0x01, "宋体" },{ 0x02, "楷体" },{ 0x03, "黑体" },{ 0x04, "隶书" },{ 0x05, "行书" },
                { 0x0f, "跟随模板设置" },
            };
            public Dictionary<byte, string> sizeDic = new Dictionary<byte, string>()
            {
                { 0x00, "12号" },{ 0x01, "16号" },{ 0x02, "24号" },{ 0x03, "32号" },{ 0x04, "48号" },{ 0x05, "64号" },{ 0x06, "80号" },{ 0x07, "96号" },
                { 0x0f, "跟随模板设置" },
            };
            /// <summary>
            /// 显示内容长度
            /// </summary>
            public byte[] sscjContentLen = new byte[1];
            /// <summary>
            /// Byte count of the displayed text after the bounds rule in the constructor. It is 0
            /// when the length byte is missing or larger than what remains.
            /// </summary>
            public int sscj_contentLen = 0;
            /// <summary>
            /// 显示内容
            /// </summary>
            public List<byte[]> sscjContent = new List<byte[]>();
            /// <summary>
            /// Stays empty unless exactly sscj_contentLen bytes, at least one, were read for the
            /// content.
            /// </summary>
            public string sscj_content = "";
            /// <summary>
            /// 前缀或后缀的内容各4bit
            /// </summary>
            public List<byte[]> sscjRemain = new List<byte[]>();

            public Body_sscj(byte[] checkByte)
            {
                // The layout is five one-byte fields (ID, alignment/flicker, colours, font/size,
                // content length), then the content, then a remainder of any length.
                int indexStart = 0;
                int tempLen = 0;

                //实时时间唯一ID标示号
                tempLen = sscjId.Length;
                sscjId = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                if (sscjId.Length == tempLen)
                {
                    sscj_id = this.sscjId[0];
                }
                indexStart += tempLen;
                //对齐方式和闪烁参数
                tempLen = sscjSave.Length;
                sscjSave = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                if (sscjSave.Length == tempLen)
                {
                    // Example: 0x23 gives sscj_save = 2 and sscj_flicker = 3.
                    sscj_save = (sscjSave[0] & 0xf0) >> 4;
                    sscj_flicker = sscjSave[0] & 0x0f;
                }
                indexStart += tempLen;
                //前缀和后缀颜色信息
                tempLen = sscjColor.Length;
                sscjColor = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                if (sscjColor.Length == tempLen)
                {
                    // Example: 0x1F splits into font colour 0x01 and suffix colour 0x0F.
                    sscj_fontColor = (byte)((sscjColor[0] & 0xf0) >> 4);
                    sscj_suffixColor = (byte)(sscjColor[0] & 0x0f);
                }
                indexStart += tempLen;
                //前缀和后缀字体大小
                tempLen = sscjFont.Length;
                sscjFont = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                if (sscjFont.Length == tempLen)
                {
                    // Example: 0x32 gives font 0x03 and size 0x02.
                    sscj_font = (byte)((sscjFont[0] & 0xf0) >> 4);
                    sscj_size = (byte)(sscjFont[0] & 0x0f);
                }
                indexStart += tempLen;
                //显示内容长度
                tempLen = sscjContentLen.Length;
                sscjContentLen = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                if (sscjContentLen.Length > 0)
                {
                    // Example: in a 12-byte buffer the length byte sits at offset 4, leaving
                    // 12-4-1 = 7 bytes. A value of 7 is kept, and a value of 8 becomes 0.
                    sscj_contentLen = sscjContentLen[0];
                    // A length greater than the bytes left after the length field is reset to 0
                    // and treated as no content.
                    sscj_contentLen = sscj_contentLen > (checkByte.Length - indexStart - tempLen) ? 0 : sscj_contentLen;
                }
                indexStart += tempLen;
                //显示内容
                tempLen = sscj_contentLen;
                // With sscj_contentLen at 0 this takes nothing. The content entry is then empty,
                // and every remaining byte falls into sscjRemain.
                sscjContent.Add(checkByte.Skip(indexStart).Take(tempLen).ToArray());
                // The non-zero test keeps sscj_content as an empty string, without calling the
                // decoder, when there is no text.
                if (sscjContent[0].Length == sscj_contentLen && sscjContent[0].Length != 0)
                {
                    sscj_content = ComMethod.Gb2312ToString(sscjContent[0]);
                }
                // Whatever follows the content, including an empty tail, is stored as one entry in
                // sscjRemain. The prefix/suffix data there is not split any further here.
                indexStart += tempLen;
                //前缀或后缀的内容
                sscjRemain.Add(checkByte.Skip(indexStart).Take(checkByte.Length - indexStart).ToArray());
            }
        }
        /// <summary>
        /// 挪威文字
        /// </summary>
        public class Body_nmwz
        {
            /// <summary>
            /// 素材自定义UID,默认是0x30
            /// </summary>
            public byte[] nmwzUid = new byte[9];
            /// <summary>
            /// Decoded text of the nine UID bytes. It is filled only when all nine bytes were
            /// present and every one of them is listed in uidAry.
            /// </summary>
            public string nmwz_uid = "";
            /// <summary>
            /// Starts true, and the constructor clears it when any UID byte is missing from uidAry.
            /// Nothing sets it back to true.
            /// </summary>
            public bool uidFlag = true;
            public byte[] uidAry = new byte[10] { 0x30, 0x31, 0x32, 0x33, 0x34, 0x35, 0x36, 0x37, 0x38, 0x39 };
            public byte[] uidZero = new byte[9] { 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30 };
            /// <summary>
            /// 逗号分隔符固定为0x2C
            /// </summary>
            public byte[] nmwzSep = new byte[1];
            public byte[] nmwzSep_fixed = new byte[1] { 0x2c };
            /// <summary>
            /// 显示方式：
            /// </summary>
            public byte[] nmwzDisplay = new byte[1];
            public Dictionary<byte, string> displayDic = new Dictionary<byte, string>()
            {
                { 0x01, "从右向左移动" },{ 0x02, "从左向右移动" },{ 0x03, "从下向上移动" },{ 0x04, "从上向下移动" },{ 0x05, "从右向左展开" },
                { 0x06, "从左向右展开" },{ 0x07, "从下向上展开" },{ 0x08, "从上向下展开" },{ 0x09, "静止显示" },{ 0x0a, "从中间向两边展开" },
                { 0x0b, "从两边向中间展开" },{ 0x0c, "从中间向上下展开" },{ 0x0d, "从上下向中间展开" },{ 0x0e, "闪烁" },{ 0x0f, "右百叶" },
                { 0x10, "下百叶" },
            };
            /// <summary>
            /// 运行速度 
            /// </summary>
            public byte[] nmwzSpeed = new byte[1];
            /// <summary>
            /// 停留时间：扩展模式下为120s
            /// </summary>
            public byte[] nmwzStop = new byte[1];
            /// <summary>
            /// 显示的时间,后面预留的空间，如果不足，填充0
            /// </summary>
            public byte[] nmwzTime = new byte[12];
            /// <summary>
            /// Same rule as uidFlag, applied to the twelve nmwzTime bytes against timeAry.
            /// </summary>
            public bool timeFlag = true;
            public byte[] timeAry = new byte[10] { 0x30, 0x31, 0x32, 0x33, 0x34, 0x35, 0x36, 0x37, 0x38, 0x39 };
            /// <summary>
            /// Built from six two-byte pieces of nmwzTime, each followed by one of the suffix
            /// characters in the constructor's switch. It stays empty when timeFlag is cleared or
            /// the time field is short.
            /// </summary>
            public string nmwz_time = "";
            /// <summary>
            /// 挪威文字属性长度,固定为0x00000013
            /// </summary>
            public byte[] nmwzAttrLen = new byte[4];
            public byte[] nmwzAttrLen_fixed = new byte[4] { 0x13, 0x00, 0x00, 0x00 };
            /// <summary>
            /// 挪威文字帧头
            /// </summary>
            public byte[] nmwzStartFlag = new byte[2];
            public byte[] nmwzStartFlag_fixed = new byte[2] { 0x55, 0xaa };
            /// <summary>
            /// 备用，默认0x00
            /// </summary>
            public byte[] nmwzUnused1 = new byte[1];
            public byte[] unUsed1_fixed = new byte[1];
            /// <summary>
            /// 单字旋转
            /// </summary>
            public byte[] nmwzCharRotate = new byte[1];
            public Dictionary<byte, string> charRotateDic = new Dictionary<byte, string>()
            {
                { 0x00, "不旋转" },{ 0x01, "单字旋转" },{ 0x02, "区域旋转" },
            };
            /// <summary>
            /// 挪威中文显示属性 7
            /// </summary>
            public byte[] nmwzAttr = new byte[1];
            public byte[] nmwzAttr_fixed = new byte[1] { 0x37 };
            /// <summary>
            /// 是否掉电保存
            /// </summary>
            public byte[] nmwzSave = new byte[1];
            public Dictionary<byte, string> saveDic = new Dictionary<byte, string>()
            {
                { 0x31, "掉电保存" },{ 0x32, "掉电不保存" },
            };
            /// <summary>
            /// 更新属性
            /// </summary>
            public byte[] nmwzUpdate = new byte[1];
            public Dictionary<byte, string> updateDic = new Dictionary<byte, string>()
            {
                { 0x31, "所有素材立即更新" },{ 0x32, "本素材立即更新" },{ 0x33, "本素材稍后更新" },
            };
            /// <summary>
            /// 发送的标示
            /// </summary>
            public byte[] nmwzSendFlag = new byte[1];
            public byte[] sendFlag_fixed = new byte[1] { 0x31 };
            /// <summary>
            /// 多媒体挪威屏显示基色显示控制帧  0x31 单基色  0x32 双基色 0x33 全彩色

            /// </summary>
            public byte[] nmwzLedColor = new byte[1];
            public Dictionary<byte, string> ledColorDic = new Dictionary<byte, string>()
            {
                { 0x31, "单基色" },{ 0x32, "双基色" },{ 0x33, "三基色" },
            };
            /// <summary>
            /// 编码格式,0x31：gb2312，0x32 gbk
            /// </summary>
            public byte[] nmwzEncode = new byte[1];
            public byte[] encode_fixed = new byte[1] { 0x31 };
            /// <summary>
            /// 备用，默认0
            /// </summary>
            public byte[] nmwzUnused2 = new byte[2];
            public byte[] unUsed2_fixed = new byte[2];
            /// <summary>
            /// 画布宽度
            /// </summary>
            public byte[] nmwzWidth = new byte[2];
            /// <summary>
            /// Little-endian value of nmwzWidth multiplied by 8. For example, {0x10, 0x00} gives 16
            /// * 8 = 128.
            /// </summary>
            public int nmwz_width = 0;
            /// <summary>
            /// 画布高度
            /// </summary>
            public byte[] nmwzHeight = new byte[2];
            /// <summary>
            /// Little-endian value of nmwzHeight with no scaling, unlike nmwz_width.
            /// </summary>
            public int nmwz_height = 0;
            /// <summary>
            /// 颜色
            /// </summary> 
            public byte[] nmwzColor = new byte[1];
            public Dictionary<byte, string> colorDic = new Dictionary<byte, string>()
            {
                { 0x01, "红色" },{ 0x02, "绿色" },{ 0x03, "黄色" },{ 0x04, "蓝色" },{ 0x05, "紫色" },{ 0x06, "青色" },{ 0x07, "白色" },{ 0xff, "跟随显示模板设置" },
            };
            /// <summary>
            /// 位大小
            /// </summary>
            public byte[] nmwzFont = new byte[1];
            /// <summary>
            /// High nibble of nmwzFont as a fontDic key, with nmwz_size taking the low nibble as a
            /// sizeDic key.
            /// </summary>
            public byte nmwz_font = 0;
            public byte nmwz_size = 0;
            public Dictionary<byte, string> fontDic = new Dictionary<byte, string>()
            {
                { 0x00, "自定义字库" },{ 0x01, "宋体" },{ 0x02, "楷体" },{ 0x03, "黑体" },{ 0x04, "隶书" },{ 0x05, "行书" },
            };
            public Dictionary<byte, string> sizeDic = new Dictionary<byte, string>()
            {
                { 0x00, "12号" },{ 0x01, "16号" },{ 0x02, "24号" },{ 0x03, "32号" },{ 0x04, "48号" },{ 0x05, "64号" },{ 0x06, "80号" },{ 0x07, "96号" },
            };
            /// <summary>
            /// 备用，默认0
            /// </summary>
            public byte[] nmwzUnused3 = new byte[1];
            public byte[] unUsed3_fixed = new byte[1];
            /// <summary>
            /// 内容长度
            /// </summary>
            public byte[] nmwzContentLen = new byte[4];
            /// <summary>
            /// Four-byte little-endian content length after the constructor's bounds rule. It
            /// covers the text plus the ten bytes of fields that follow it.
            /// </summary>
            public int nmwz_contentLen = 0;
            /// <summary>
            /// 显示的内容
            /// </summary>
            public List<byte[]> nmwzContent = new List<byte[]>();
            public string nmwz_content = "";
            /// <summary>
            /// 编码帧
            /// </summary>
            public byte[] nmwzCode1 = new byte[2];
            public byte[] code1_fixed = new byte[2] { 0xff, 0x00 };
            /// <summary>
            /// 写入灯板列数
            /// </summary>
            public byte[] nmwzCode2 = new byte[2];
            /// <summary>
            /// Little-endian value of the two nmwzCode2 bytes. The 4-byte nmwzCode3 gets no numeric
            /// form.
            /// </summary>
            public int nmwz_code2 = 0;
            /// <summary>
            /// 写入灯板行数
            /// </summary>
            public byte[] nmwzCode3 = new byte[4];
            public byte[] code3_fixed = new byte[4] { 0x01, 0x00, 0x01, 0x00 };
            /// <summary>
            /// 备用,默认填充0xff
            /// </summary>
            public byte[] nmwzUnused4 = new byte[2];
            public byte[] unUsed4_fixed = new byte[2];
            /// <summary>
            /// 剩余帧
            /// </summary>
            public List<byte[]> nmwzRemain = new List<byte[]>();

            public Body_nmwz(byte[] checkByte)
            {
                // The fixed fields ahead of the text take 52 bytes: 25 for the UID, separator,
                // display, speed, stop and time; 4 for the attribute length; 19 from nmwzStartFlag
                // through nmwzUnused3; and 4 for the content length. The text therefore starts at
                // offset 52.
                int indexStart = 0;
                int tempLen = 0;

                //素材自定义UID
                tempLen = nmwzUid.Length;
                nmwzUid = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                // Every UID byte is tested, and a single byte outside uidAry clears uidFlag. An
                // empty buffer runs the loop zero times and leaves the flag true, which is why the
                // length check below is also needed.
                for (int i = 0; i < nmwzUid.Length; i++)
                {
                    if (!uidAry.Contains(nmwzUid[i]))
                    {
                        uidFlag = false;
                    }
                }
                // Both conditions are required: a short slice could pass the byte test but would
                // not fill all nine UID bytes.
                if (nmwzUid.Length == tempLen && uidFlag==true)
                {
                    nmwz_uid = ComMethod.Gb2312ToString(nmwzUid);
                }
                indexStart += tempLen;
                //逗号分隔符
                tempLen = nmwzSep.Length;
                // nmwzSep is read only to move past it. It is not compared with nmwzSep_fixed.
                nmwzSep = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //显示方式
                tempLen = nmwzDisplay.Length;
                nmwzDisplay = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //运行速度
                tempLen = nmwzSpeed.Length;
                nmwzSpeed = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //停留时间
                tempLen = nmwzStop.Length;
                nmwzStop = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //显示的时间
                tempLen = nmwzTime.Length;
                nmwzTime = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                // As with the UID, one byte absent from timeAry clears timeFlag for the whole time
                // field.
                for (int i = 0; i < nmwzTime.Length; i++)
                {
                    if (!timeAry.Contains(nmwzTime[i]))
                    {
                        timeFlag = false;
                    }
                }
                if (nmwzTime.Length == tempLen && timeFlag==true)
                {
                    // The outer loop picks one of two six-byte halves, and the inner loop takes
                    // three two-byte pieces from each half. Each piece is followed by the suffix
                    // character from the switch below for j = 0, 1 and 2.
                    for (int i = 0; i < 2; i++)
                    {
                        for (int j = 0; j < 3; j++)
                        {
                            // Offsets visited: i=0 gives 0, 2, 4 and i=1 gives 6, 8, 10. The
                            // twelve bytes are used in order, two at a time, and the three-suffix
                            // sequence repeats for the second half.
                            int index = j * 2 + i * 6;
                            byte[] tempTime = nmwzTime.Skip(index).Take(2).ToArray();
                            nmwz_time += ComMethod.Gb2312ToString(tempTime);
                            switch (j)
                            {
                                case 0:
                                    nmwz_time += "年";
                                    break;
                                case 1:
                                    nmwz_time += "月";
                                    break;
                                case 2:
                                    nmwz_time += "日";
                                    break;
                            }
                        }
                    }
                }
                indexStart += tempLen;
                //挪威文字属性长度,
                tempLen = nmwzAttrLen.Length;
                // nmwzAttrLen is stored as received. The 19 bytes from nmwzStartFlag through
                // nmwzUnused3 equal the first byte of nmwzAttrLen_fixed read little-endian, but no
                // comparison is made.
                nmwzAttrLen = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //挪威文字帧头
                tempLen = nmwzStartFlag.Length;
                nmwzStartFlag = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //备用1
                tempLen = nmwzUnused1.Length;
                nmwzUnused1 = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //单字旋转
                tempLen = nmwzCharRotate.Length;
                nmwzCharRotate = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //显示属性
                tempLen = nmwzAttr.Length;
                nmwzAttr = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //实时保存
                tempLen = nmwzSave.Length;
                nmwzSave = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //更新属性
                tempLen = nmwzUpdate.Length;
                nmwzUpdate = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //发送标志
                tempLen = nmwzSendFlag.Length;
                nmwzSendFlag = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //基色控制
                tempLen = nmwzLedColor.Length;
                nmwzLedColor = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //编码格式
                tempLen = nmwzEncode.Length;
                nmwzEncode = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //备用2
                tempLen = nmwzUnused2.Length;
                nmwzUnused2 = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //画布宽度
                tempLen = nmwzWidth.Length;
                nmwzWidth = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                if (nmwzWidth.Length == tempLen)
                {
                    for (int i=0;i<nmwzWidth.Length;i++)
                    {
                        nmwz_width+=nmwzWidth[i]<<(8*i);
                    }
                    // The multiplication happens inside the length check, so a truncated width
                    // field leaves nmwz_width at 0 rather than at a partial sum times 8.
                    nmwz_width = nmwz_width * 8;
                }
                indexStart += tempLen;
                //画布高度
                tempLen = nmwzHeight.Length;
                nmwzHeight = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                if (nmwzHeight.Length == tempLen)
                {
                    for (int i = 0; i < nmwzHeight.Length; i++)
                    {
                        nmwz_height += nmwzHeight[i] << (8 * i);
                    }
                }
                indexStart += tempLen;
                //颜色
                tempLen = nmwzColor.Length;
                nmwzColor = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //位大小
                tempLen = nmwzFont.Length;
                nmwzFont = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                if(nmwzFont.Length == tempLen)
                {
                    nmwz_font = (byte)((nmwzFont[0] & 0xf0) >> 4);
                    nmwz_size = (byte)(nmwzFont[0] & 0x0f);
                }
                indexStart += tempLen;
                //备用3
                tempLen = nmwzUnused3.Length;
                nmwzUnused3 = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //内容长度
                tempLen = nmwzContentLen.Length;
                nmwzContentLen = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                if (nmwzContentLen.Length == tempLen)
                {
                    for (int i = 0; i < nmwzContentLen.Length; i++)
                    {
                        // Same little-endian fold as the other multi-byte fields. {0x19, 0x00,
                        // 0x00, 0x00} gives 25.
                        nmwz_contentLen += nmwzContentLen[i] << (8 * i);
                    }
                    // A length beyond the bytes left after the length field, or one negative
                    // because the top byte is 0x80 or above, is reset to 0.
                    if (nmwz_contentLen > checkByte.Length - indexStart - tempLen || nmwz_contentLen<0)
                    {
                        nmwz_contentLen = 0;
                    }
                }
                else
                {
                    nmwz_contentLen = 0;
                }
                indexStart += tempLen;
                //显示的内容
                tempLen = nmwz_contentLen >= 10 ? nmwz_contentLen - 10 : nmwz_contentLen;
                nmwzContent.Add(checkByte.Skip(indexStart).Take(tempLen).ToArray());
                // Text is decoded only when the slice filled the computed length and is non-empty.
                // Otherwise nmwz_content stays an empty string.
                if (nmwzContent[0].Length == tempLen && nmwzContent[0].Length != 0)
                {
                    nmwz_content = ComMethod.Gb2312ToString(nmwzContent[0]);
                }
                indexStart += tempLen;
                //编码帧
                tempLen = nmwzCode1.Length;
                // nmwzCode1 is kept raw. It is not compared with code1_fixed.
                nmwzCode1 = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //多媒体屏专用列数帧
                tempLen = nmwzCode2.Length;
                nmwzCode2 = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                if (nmwzCode2.Length == tempLen)
                {
                    for (int i = 0; i < nmwzCode2.Length; i++)
                    {
                        nmwz_code2 += nmwzCode2[i] << (8 * i);
                    }
                }
                indexStart += tempLen;
                //多媒体屏专用行数帧
                tempLen = nmwzCode3.Length;
                // The four nmwzCode3 bytes are kept raw, with no comparison against code3_fixed.
                nmwzCode3 = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //备用4
                tempLen = nmwzUnused4.Length;
                nmwzUnused4 = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                // Bytes after the 10 trailing code bytes, including none, go into nmwzRemain as a
                // single entry.
                indexStart += tempLen;
                //剩余
                nmwzRemain.Add(checkByte.Skip(indexStart).Take(checkByte.Length-indexStart).ToArray());
            }
        }
        /// <summary>
        /// 静态素材
        /// </summary>
        public class Body_mat
        {
            /// <summary>
            /// 区域索引
            /// </summary>
            public byte[] areaIndex = new byte[1];
            /// <summary>
            /// 素材索引
            /// </summary>
            public byte[] matIndex = new byte[2];
            /// <summary>
            /// Little-endian value of the two matIndex bytes. {0x02, 0x01} gives 0x02 + 0x100 =
            /// 258.
            /// </summary>
            public int mat_index = 0;
            /// <summary>
            /// 素材编号
            /// </summary>
            public byte[] matNum = new byte[2];
            /// <summary>
            /// Little-endian value of the two matNum bytes, set only when both are present.
            /// </summary>
            public int mat_num = 0;
            /// <summary>
            /// 显示方式
            /// </summary>
            public byte[] displayMode = new byte[1];
            public Dictionary<byte, string> displayDic = new Dictionary<byte, string>()
            {
                { 0x00, "跟随模板设置" },{ 0x01, "从右向左移动" },{ 0x02, "从左向右移动" },{ 0x03, "从下向上移动" },{ 0x04, "从上向下移动" },{ 0x05, "从右向左展开" },
                { 0x06, "从左向右展开" },{ 0x07, "从下向上展开" },{ 0x08, "从上向下展开" },{ 0x09, "静止显示" },{ 0x0a, "从中间向两边展开" },
                { 0x0b, "从两边向中间展开" },{ 0x0c, "从中间向上下展开" },{ 0x0d, "从上下向中间展开" },{ 0x0e, "闪烁" },{ 0x0f, "右百叶" },
                { 0x10, "下百叶" },
            };
            /// <summary>
            /// 运行速度  
            /// </summary>
            public byte[] moveSpeed = new byte[1];
            /// <summary>
            /// 停留时间 仅疏散模式下: 停留时间，单位120秒
            /// </summary>
            public byte[] stopTime = new byte[1];
            /// <summary>
            /// 剩余帧
            /// </summary>
            public List<byte[]> matRemain = new List<byte[]>();
            public Body_mat(byte[] checkByte)
            {
                // The body is 8 fixed bytes (1+2+2+1+1+1), and areaIndex, displayMode, moveSpeed
                // and stopTime stay raw single-byte arrays.
                int indexStart = 0;
                int tempLen = 0;

                //区域索引
                tempLen = areaIndex.Length;
                areaIndex = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //素材索引
                tempLen = matIndex.Length;
                matIndex = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                if (matIndex.Length == tempLen)
                {
                    for (int i = 0; i < matIndex.Length; i++)
                    {
                        mat_index += matIndex[i] << (8 * i);
                    }
                }
                indexStart += tempLen;
                //素材编号
                tempLen = matNum.Length;
                matNum = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                if (matNum.Length == tempLen)
                {
                    for (int i = 0; i < matNum.Length; i++)
                    {
                        mat_num += matNum[i] << (8 * i);
                    }
                }
                indexStart += tempLen;
                //显示方式
                tempLen = displayMode.Length;
                // displayMode is stored raw. displayDic, where 0x00 means follow the template, is
                // not used to check it.
                displayMode = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //运行速度 
                tempLen = moveSpeed.Length;
                moveSpeed = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //停留时间
                tempLen = stopTime.Length;
                stopTime = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                // After the eight fixed bytes, every remaining byte, possibly none, goes into
                // matRemain as one entry.
                indexStart += tempLen;
                //剩余
                matRemain.Add(checkByte.Skip(indexStart).Take(checkByte.Length - indexStart).ToArray());
            }
        }
        /// <summary>
        /// 实时时间二次开发
        /// </summary>
        public class Body_sscj2
        {
            /// <summary>
            /// 行距固定值
            /// </summary>
            public byte[] sscj2Sep = new byte[1];
            public byte[] sscj2_sepFixed = new byte[1] { 0x80 };
            /// <summary>
            /// 起始坐标X:每个像素占1bit
            /// </summary>
            public byte[] sscj2X = new byte[2];
            /// <summary>
            /// Little-endian value of the two sscj2X bytes. {0x40, 0x00} gives 64.
            /// </summary>
            public int sscj2_x = 0;
            /// <summary>
            /// 起始坐标Y:每个像素占1bit
            /// </summary>
            public byte[] sscj2Y = new byte[2];
            /// <summary>
            /// Little-endian value of the two sscj2Y bytes, computed only when both are present.
            /// </summary>
            public int sscj2_y = 0;
            /// <summary>
            /// 正反像显示控制
            /// </summary>
            public byte[] sscj2Display = new byte[1];
            public Dictionary<byte, string> displayDic = new Dictionary<byte, string>()
            {
                { 0x00, "正常显示" },{ 0x01, "反向显示" },
            };
            /// <summary>
            /// 颜色
            /// </summary>        
            public byte[] sscj2Color = new byte[1];
            public Dictionary<byte, string> colorDic = new Dictionary<byte, string>()
            {
                { 0x01, "红色" },{ 0x02, "绿色" },{ 0x03, "黄色" },{ 0x04, "蓝色" },{ 0x05, "紫色" },{ 0x06, "青色" },{ 0x07, "白色" },
            };
            /// <summary>
            /// 位大小
            /// </summary>
            public byte[] sscj2Font = new byte[1];
            /// <summary>
            /// High nibble of sscj2Font as a fontDic key, with sscj2_size taking the low nibble as
            /// a sizeDic key.
            /// </summary>
            public byte sscj2_font = 0;
            public byte sscj2_size = 0;
            public Dictionary<byte, string> fontDic = new Dictionary<byte, string>()
            {
                { 0x00, "自定义字库" },{ 0x01, "宋体" },{ 0x02, "楷体" },{ 0x03, "黑体" },{ 0x04, "隶书" },{ 0x05, "行书" },
            };
            public Dictionary<byte, string> sizeDic = new Dictionary<byte, string>()
            {
                { 0x00, "12号" },{ 0x01, "16号" },{ 0x02, "24号" },{ 0x03, "32号" },{ 0x04, "48号" },{ 0x05, "64号" },{ 0x06, "80号" },{ 0x07, "96号" },
            };
            /// <summary>
            /// 显示的内容长度
            /// </summary>
            public byte[] sscj2ContentLen = new byte[1];
            /// <summary>
            /// Length of the text after the constructor's bounds rule, 0 when the length byte is
            /// missing or too large.
            /// </summary>
            public int sscj2_contentLen = 0;
            /// <summary>
            /// 显示的内容
            /// </summary>
            public List<byte[]> sscj2Content = new List<byte[]>();
            public string sscj2_content = "";
            /// <summary>
            /// 剩余帧
            /// </summary>
            public List<byte[]> sscj2Remain = new List<byte[]>();
            public Body_sscj2(byte[] checkByte)
            {
                // The layout is 8 fixed bytes (1+2+2+1+1+1), a one-byte content length, the
                // content, and then the remainder.
                int indexStart = 0;
                int tempLen = 0;
                //行距固定
                tempLen = sscj2Sep.Length;
                // sscj2Sep is stored as received. It is not compared with sscj2_sepFixed.
                sscj2Sep = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //起始坐标X
                tempLen = sscj2X.Length;
                sscj2X = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                if (sscj2X.Length == tempLen)
                {
                    for (int i = 0; i < sscj2X.Length; i++)
                    {
                        sscj2_x += sscj2X[i] << (8 * i);
                    }
                }
                indexStart += tempLen;
                //起始坐标Y
                tempLen = sscj2Y.Length;
                sscj2Y = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                if (sscj2Y.Length == tempLen)
                {
                    for (int i = 0; i < sscj2Y.Length; i++)
                    {
                        sscj2_y += sscj2Y[i] << (8 * i);
                    }
                }
                indexStart += tempLen;
                //正反像显示控制
                tempLen = sscj2Display.Length;
                sscj2Display = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //颜色
                tempLen = sscj2Color.Length;
                sscj2Color = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //位大小
                tempLen = sscj2Font.Length;
                sscj2Font = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                if (sscj2Font.Length == tempLen)
                {
                    sscj2_font = (byte)((sscj2Font[0] & 0xf0) >> 4);
                    sscj2_size = (byte)(sscj2Font[0] & 0x0f);
                }
                indexStart += tempLen;
                //内容长度
                tempLen = sscj2ContentLen.Length;
                sscj2ContentLen = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                if (sscj2ContentLen.Length == tempLen)
                {
                    sscj2_contentLen = sscj2ContentLen[0];
                    // This uses the same bound as Body_sscj: a length above the bytes left after
                    // the length field is reset to 0.
                    sscj2_contentLen = sscj2_contentLen > (checkByte.Length - indexStart - tempLen) ? 0 : sscj2_contentLen;
                }
                indexStart += tempLen;
                //内容
                tempLen = sscj2_contentLen;
                // When the length was reset to 0 this takes nothing, and all bytes after the
                // length field end up in sscj2Remain.
                sscj2Content.Add(checkByte.Skip(indexStart).Take(tempLen).ToArray());
                // The decoder runs only for a complete, non-empty slice. Otherwise sscj2_content
                // stays an empty string.
                if (sscj2Content[0].Length == sscj2_contentLen && sscj2Content[0].Length != 0)
                {
                    sscj2_content = ComMethod.Gb2312ToString(sscj2Content[0]);
                }
                indexStart += tempLen;
                //剩余
                sscj2Remain.Add(checkByte.Skip(indexStart).Take(checkByte.Length - indexStart).ToArray());
            }
        }
        /// <summary>
        /// 继电器
        /// </summary>
        public class Body_relay
        {
            /// <summary>
            /// 继电器状态控制
            /// </summary>
            public byte[] ctrl = new byte[1];
            public Dictionary<byte, string> ctrlDic = new Dictionary<byte, string>()
            {
                { 0xff, "保持不变" },{ 0xfd, "立即释放" },{ 0xfc, "立即吸合" },{ 0xcf, "延时16s释放" },{ 0xce, "延时15.5s释放" },{ 0xcd, "延时15s释放" },
                { 0xcc, "延时14.5s释放" },{ 0xcb, "延时14s释放" },{ 0xca, "延时13.5s释放" },{ 0xc9, "延时13s释放" },{ 0xc8, "延时12.5s释放" },
                { 0xc7, "延时12s释放" },{ 0xc6, "延时11.5s释放" },{ 0xc5, "延时11s释放" },{ 0xc4, "延时10.5s释放" },{ 0xc3, "延时10s释放" },
                { 0xc2, "延时9.5s释放" },{ 0xc1, "延时9s释放" },{ 0xc0, "延时8.5s释放" },{ 0xbf, "延时8s释放" },{ 0xbe, "延时7.5s释放" },
                { 0xbd, "延时7s释放" },{ 0xbc, "延时6.5s释放" },{ 0xbb, "延时6s释放" },{ 0xba, "延时5.5s释放" },{ 0xb9, "延时5s释放" },{ 0xb8, "延时4.5s释放" },
                { 0xb7, "延时4s释放" },{ 0xb6, "延时3.5s释放" },{ 0xb5, "延时3s释放" },{ 0xb4, "延时2.5s释放" },{ 0xb3, "延时2s释放" },
                { 0xb2, "延时1.5s释放" },{ 0xb1, "延时1s释放" },{ 0xb0, "延时0.5s释放" },
            };
            /// <summary>
            /// 继电器状态控制ctrl按位取反
            /// </summary>
            public byte[] reCtrl = new byte[1];
            /// <summary>
            /// Holds 0xff minus ctrl[0], which for a byte equals its bitwise complement. Comparing
            /// this with reCtrl, read from the next byte, lets the pair be checked; this
            /// constructor does not compare them itself.
            /// </summary>
            public byte[] relay_rectrl = new byte[1];
            /// <summary>
            /// 剩余的帧
            /// </summary>
            public List<byte[]> relayRemain = new List<byte[]>();
            public Body_relay(byte[] checkByte)
            {
                // The body is two bytes, ctrl and its complement reCtrl, followed by any remaining
                // bytes, which go into relayRemain.
                int indexStart = 0;
                int tempLen = 0;
                //继电器状态控制
                tempLen = ctrl.Length;
                ctrl = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                if (ctrl.Length == tempLen)
                {
                    // Example: ctrl 0xFC gives 0xFF - 0xFC = 0x03. An empty buffer leaves
                    // relay_rectrl[0] at its initial 0.
                    relay_rectrl[0] = (byte)((0xff - ctrl[0]));
                }
                indexStart += tempLen;
                //继电器状态控制ctrl按位取反
                tempLen = reCtrl.Length;
                reCtrl = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //剩余的帧
                relayRemain.Add(checkByte.Skip(indexStart).Take(checkByte.Length - indexStart).ToArray());
            }
        }
        /// <summary>
        /// 语音设置
        /// </summary>
        public class Body_voice
        {
            /// <summary>
            /// 帧头固定值
            /// </summary>
            public byte[] header = new byte[1];
            public byte[] header_fixed = new byte[1] { 0xfd };
            /// <summary>
            /// 语音长度
            /// </summary>
            public byte[] voiceLen = new byte[2];
            /// <summary>
            /// Big-endian value of the two voiceLen bytes, or -1 when fewer than two bytes were
            /// present.
            /// </summary>
            public int voice_len = 0;
            /// <summary>
            /// 命令
            /// </summary>
            public byte[] command = new byte[1];
            public Dictionary<byte, string> commandDic = new Dictionary<byte, string>()
            {
                { 0x01, "开始合成语音" },{ 0x02, "停止合成语音" },{ 0x03, "暂停合成语音" },{ 0x04, "恢复合成语音" },
            };
            /// <summary>
            /// 数据类型
            /// </summary>
            public byte[] encode = new byte[1];
            public Dictionary<byte, string> encodeDic = new Dictionary<byte, string>()
            {
                { 0x00, "GB2312编码" },{ 0x01, "GBK编码" },{ 0x02, "BIG5编码" },{ 0x03, "UNICODE编码" },
            };
            /// <summary>
            /// 显示内容
            /// </summary>
            public List<byte[]> voiceContent = new List<byte[]>();
            public string voice_content = "";
            /// <summary>
            /// The layout is header (1), length (2), command (1) and encode (1), with all later
            /// bytes taken as content.
            /// </summary>
            public Body_voice(byte[] checkByte)
            {
                int indexStart = 0;
                int tempLen = 0;
                //帧头固定值
                tempLen = header.Length;
                // header is stored as received. It is not compared with header_fixed.
                header = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //语音长度
                tempLen = voiceLen.Length;
                voiceLen = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                if (voiceLen.Length == tempLen)
                {
                    for (int i = 0; i < tempLen; i++)
                    {
                        // The first byte is shifted by (2-0-1)*8 = 8 and the second by 0, making
                        // the value big-endian. {0x00, 0x12} gives 18, and {0x01, 0x00} gives 256.
                        voice_len += voiceLen[i] << ((tempLen - i - 1) * 8);
                    }
                }
                else
                {
                    // -1 marks a truncated length so that it cannot be mistaken for a real length
                    // of 0.
                    voice_len = -1;
                }
                indexStart += tempLen;
                //命令
                tempLen = command.Length;
                command = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //数据类型
                tempLen = encode.Length;
                // encode is stored raw. Decoding below goes through ComMethod.Gb2312ToString
                // whatever this byte holds.
                encode = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //显示的内容
                tempLen = checkByte.Length-indexStart;
                voiceContent.Add(checkByte.Skip(indexStart).Take(tempLen).ToArray());
                // Empty content leaves voice_content as an empty string without calling the
                // decoder.
                if (voiceContent[0].Length != 0)
                {
                    voice_content = ComMethod.Gb2312ToString(voiceContent[0]);
                }
            }
        }
        /// <summary>
        /// Tor计时器设置
        /// </summary>
        public class Body_timer
        {
            /// <summary>
            /// 计时方式
            /// </summary>
            public byte[] mode = new byte[1];
            public Dictionary<byte, string> modeDic = new Dictionary<byte, string>()
            {
                { 0x00, "倒计时" },{ 0x01, "正计时" },
            };
            /// <summary>
            /// 速度控制
            /// </summary>
            public byte[] control = new byte[1];
            public Dictionary<byte, string> controlDic = new Dictionary<byte, string>()
            {
                { 0x00, "不允许" },{ 0x01, "允许" },
            };
            /// <summary>
            /// 计时模式控制
            /// </summary>
            public byte[] action = new byte[1];
            public Dictionary<byte, string> actionDic = new Dictionary<byte, string>()
            {
                { 0x00, "计时清零" },{ 0x01, "启动计时" },{ 0x02, "暂停计时" },{ 0x03, "恢复计时" },
            };
            /// <summary>
            /// 计时为零是否显示
            /// </summary>
            public byte[] zeroDisplay = new byte[1];
            public Dictionary<byte, string> zeroDisplayDic = new Dictionary<byte, string>()
            {
                { 0x00, "不显示" },{ 0x01, "显示" },
            };
            /// <summary>
            /// 计时为零是否开启
            /// </summary>
            public byte[] zeroStart = new byte[1];
            public Dictionary<byte, string> zeroStartDic = new Dictionary<byte, string>()
            {
                { 0x00, "否" },{ 0x01, "是" },
            };
            /// <summary>
            /// 颜色
            /// </summary>
            public byte[] color = new byte[1];
            /// <summary>
            /// High nibble of color, with timer_charColor taking the low nibble. Both are colorDic
            /// keys.
            /// </summary>
            public byte timer_digitColor = 0;
            public byte timer_charColor = 0;
            public Dictionary<byte, string> colorDic = new Dictionary<byte, string>()
            {
                { 0x01, "红色" },{ 0x02, "绿色" },{ 0x03, "黄色" },{ 0x04, "蓝色" },{ 0x05, "紫色" },{ 0x06, "青色" },{ 0x07, "白色" },
            };
            /// <summary>
            /// 位大小
            /// </summary>
            public byte[] timerFont = new byte[1];
            /// <summary>
            /// High nibble of timerFont as a fontDic key, with timer_size taking the low nibble as
            /// a sizeDic key.
            /// </summary>
            public byte timer_font = 0;
            public byte timer_size = 0;
            public Dictionary<byte, string> fontDic = new Dictionary<byte, string>()
            {
                { 0x00, "自定义字库" },{ 0x01, "宋体" },{ 0x02, "楷体" },{ 0x03, "黑体" },{ 0x04, "隶书" },{ 0x05, "行书" },
            };
            public Dictionary<byte, string> sizeDic = new Dictionary<byte, string>()
            {
                { 0x00, "12号" },{ 0x01, "16号" },{ 0x02, "24号" },{ 0x03, "32号" },{ 0x04, "48号" },{ 0x05, "64号" },{ 0x06, "80号" },{ 0x07, "96号" },
            };
            /// <summary>
            /// 计时器起始时间
            /// </summary>
            public byte[] startTime = new byte[4];
            /// <summary>
            /// Little-endian value of the four startTime bytes. {0x3C, 0x00, 0x00, 0x00} gives 60.
            /// </summary>
            public int start_time = 0;
            /// <summary>
            /// 计时器最大时间_0
            /// </summary>
            public byte[] maxTime = new byte[4];
            /// <summary>
            /// Little-endian value of the four maxTime bytes. A last byte of 0x80 or more gives a
            /// negative value.
            /// </summary>
            public int max_time = 0;
            /// <summary>
            /// 备用
            /// </summary>
            public byte[] unUsed = new byte[4];
            public byte[] unUsed_fixed = new byte[4];

            public Body_timer(byte[] checkByte)
            {
                // The body is 19 fixed bytes: seven single-byte fields, then startTime, maxTime
                // and unUsed at four bytes each. Any bytes beyond offset 19 are not stored
                // anywhere.
                int indexStart = 0;
                int tempLen = 0;
                //计时方式
                tempLen = mode.Length;
                mode = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //速度控制
                tempLen = control.Length;
                control = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //计时模式控制
                tempLen = action.Length;
                action = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //计时为零是否显示
                tempLen = zeroDisplay.Length;
                zeroDisplay = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //计时为零是否开启
                tempLen = zeroStart.Length;
                zeroStart = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //颜色
                tempLen = color.Length;
                color = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                if (color.Length == tempLen)
                {
                    // Example: 0x12 gives digit colour 0x01 and character colour 0x02.
                    timer_digitColor = (byte)((color[0] & 0xf0) >> 4);
                    timer_charColor = (byte)(color[0] & 0x0f);
                }
                indexStart += tempLen;
                //位大小
                tempLen = timerFont.Length;
                timerFont = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                if (timerFont.Length == tempLen)
                {
                    timer_font = (byte)((timerFont[0] & 0xf0) >> 4);
                    timer_size = (byte)(timerFont[0] & 0x0f);
                }
                indexStart += tempLen;
                //计时器起始时间
                tempLen = startTime.Length;
                startTime = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                if (startTime.Length == tempLen)
                {
                    for (int i = 0; i < startTime.Length; i++)
                    {
                        start_time += startTime[i] << (8 * i);
                    }
                }
                indexStart += tempLen;
                //计时器最大时间_0
                tempLen = maxTime.Length;
                maxTime = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                if (maxTime.Length == tempLen)
                {
                    for (int i = 0; i < maxTime.Length; i++)
                    {
                        max_time += maxTime[i] << (8 * i);
                    }
                }
                indexStart += tempLen;
                //备用
                tempLen = unUsed.Length;
                // unUsed is read only to finish the offsets. It is not compared with unUsed_fixed.
                unUsed = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
            }
        }
        /// <summary>
        /// 二维码
        /// </summary>
        public class Body_QRcode
        {
            /// <summary>
            /// X坐标
            /// </summary>
            public byte[] xCoordinate = new byte[2];
            /// <summary>
            /// Little-endian value of the two xCoordinate bytes, set only when both are present.
            /// </summary>
            public int x_coordinate = 0;
            /// <summary>
            /// Y坐标
            /// </summary>
            public byte[] yCoordinate = new byte[2];
            /// <summary>
            /// Little-endian value of the two yCoordinate bytes, set only when both are present.
            /// </summary>
            public int y_coordinate = 0;
            /// <summary>
            /// 是否打折
            /// </summary>
            public byte[] decode = new byte[1];
            public Dictionary<byte, string> decodeDic = new Dictionary<byte, string>()
            {
                { 0x00, "不打折" },{ 0x01, "打折" },
            };
            /// <summary>
            /// 颜色
            /// </summary>
            public byte[] color = new byte[1];
            /// <summary>
            /// High nibble of color, with QRcode_inside taking the low nibble. Both are colorDic
            /// keys.
            /// </summary>
            public byte QRcode_border = 0;
            public byte QRcode_inside = 0;
            public Dictionary<byte, string> colorDic = new Dictionary<byte, string>()
            {
                { 0x01, "红色" },{ 0x02, "绿色" },{ 0x03, "黄色" },{ 0x04, "蓝色" },{ 0x05, "紫色" },{ 0x06, "青色" },{ 0x07, "白色" },//仅LED彩屏控制器支持
            };
            /// <summary>
            /// 版本（可选，一般不必设置）
            /// </summary>
            public byte[] version = new byte[1];
            /// <summary>
            /// The version byte as an int, or 0 when the byte is missing.
            /// </summary>
            public int QRcode_version = 0;
            /// <summary>
            /// 纠错等级
            /// </summary>
            public byte[] error = new byte[1];
            public Dictionary<byte, string> errorDic = new Dictionary<byte, string>()
            {
                { 0x00, "7%" },{ 0x01, "15%" },{ 0x02, "25%" },{ 0x03, "30%" },
            };
            /// <summary>
            /// 备用
            /// </summary>
            public byte[] unUsed = new byte[8];
            public byte[] unUsed_fixed = new byte[8];
            /// <summary>
            /// 二维码显示的内容
            /// </summary>
            public List<byte[]> QRcodeContent = new List<byte[]>();
            public string QRcode_content = "";
            public Body_QRcode(byte[] checkByte)
            {
                // The header is 16 bytes (2+2+1+1+1+1+8), and every byte after offset 16 is the
                // content.
                int indexStart = 0;
                int tempLen = 0;
                //X坐标
                tempLen = xCoordinate.Length;
                xCoordinate = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                if (xCoordinate.Length == tempLen)
                {
                    for (int i = 0; i < xCoordinate.Length; i++)
                    {
                        x_coordinate += xCoordinate[i] << (8 * i);
                    }
                }
                indexStart += tempLen;
                //Y坐标
                tempLen = yCoordinate.Length;
                yCoordinate = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                if (yCoordinate.Length == tempLen)
                {
                    for (int i = 0; i < yCoordinate.Length; i++)
                    {
                        y_coordinate += yCoordinate[i] << (8 * i);
                    }
                }
                indexStart += tempLen;
                //是否打折
                tempLen = decode.Length;
                decode = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //颜色
                tempLen = color.Length;
                color = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                if (color.Length == tempLen)
                {
                    QRcode_border = (byte)((color[0] & 0xf0) >> 4);
                    QRcode_inside = (byte)(color[0] & 0x0f);
                }
                indexStart += tempLen;
                //版本
                tempLen = version.Length;
                version = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                if (version.Length == tempLen)
                {
                    QRcode_version = version[0];
                }
                indexStart += tempLen;
                //纠错
                tempLen = error.Length;
                // error is stored as a raw byte for errorDic lookup. It is not validated here.
                error = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //备用
                tempLen = unUsed.Length;
                unUsed = checkByte.Skip(indexStart).Take(tempLen).ToArray();
                indexStart += tempLen;
                //显示的内容
                tempLen = checkByte.Length - indexStart;
                QRcodeContent.Add(checkByte.Skip(indexStart).Take(tempLen).ToArray());
                // Only non-empty content is decoded, so QRcode_content stays an empty string for a
                // header-only buffer.
                if (QRcodeContent[0].Length != 0)
                {
                    QRcode_content = ComMethod.Gb2312ToString(QRcodeContent[0]);
                }
            }
        }
        #endregion
    }
}
