using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xunit;

namespace CalleVik.Tests
{
    public class ComMethodTests
    {
        [Fact]
        public void XorCheck_SkipsToStartAndTakesLenAsTheLastIndex()
        {
            Assert.Equal(0x06, ComMethod.XorCheck(new byte[] { 0xFF, 0x02, 0x04, 0x80 }, 1, 2));
        }

        [Fact]
        public void CRC16_CoversStartToLenExclusive_HighByteFirst()
        {
            byte[] data = Encoding.ASCII.GetBytes("x123456789x");
            Assert.Equal(new byte[] { 0x4B, 0x37 }, ComMethod.CRC16(data, 1, 10));
        }

        [Fact]
        public void ArrayToString_PadsHexAndHeadsSubPacketsOnlyWhenSeveral()
        {
            Assert.Equal("0A FF ", ComMethod.ArrayToString(new byte[] { 0x0A, 0xFF }));
            Assert.Equal("0A \r\n", ComMethod.ArrayToString(new List<byte[]> { new byte[] { 0x0A } }));
            Assert.Equal("子包1\r\n0A \r\n子包2\r\nFF \r\n", ComMethod.ArrayToString(new List<byte[]> { new byte[] { 0x0A }, new byte[] { 0xFF } }));
        }
    }

    public class QyPacketTests
    {
        static MaterialTemplate Template(int type, object parm)
        {
            MaterialTemplate template = new MaterialTemplate(type);
            ((System.Collections.IList)typeof(MaterialTemplate).GetField(parm.GetType().Name).GetValue(template)).Add(parm);
            return template;
        }

        [Fact]
        public void nmwzBuff_485_SplitsTheNetworkPacketInto256ByteFrames()
        {
            MaterialTemplate template = Template(1, new nmwzParm { textContent = new string('A', 300) });
            byte[] net = QyPacket.nmwzBuff_Net(template);
            List<byte[]> frames = QyPacket.nmwzBuff_485(template);

            Assert.Equal(381, net.Length);
            Assert.Equal(2, frames.Count);
            for (int p = 0; p < 2; p++)
            {
                Assert.Equal(Window.Nmwz485(net.Skip(p * 256).Take(256).ToArray(), 2, p + 1), frames[p]);
            }
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        public void timer_BothFormsPackDigitColourHighAndCharColourLow(int comm)
        {
            MaterialTemplate template = Template(6, new timerParm(1, 2, 0, 1, 2, 3, 4, 5, 100, 10));
            byte[] packet = comm == 0 ? QyPacket.timerBuff_Net(template) : QyPacket.timerBuff_485(template);
            Assert.Contains("数字颜色：黄色  字符颜色：绿色", string.Join("", QyCheck.PackageCheck(ComMethod.ArrayToString(packet), 6, comm)));
        }
    }

    public class QyCheckTests
    {
        static string Check(string hex, int type, int comm)
        {
            return string.Join("", QyCheck.PackageCheck(hex, type, comm));
        }

        const string relayNet = "FE 5C 4B 89 19 00 00 00 61 00 00 00 00 06 00 00 00 FC 03 FF 00 B5 4A FF FF";
        const string relay485 = "FE 98 00 14 97 32 00 00 00 00 00 00 00 00 00 FC 03 FF 00 B5 4A D6";

        [Fact]
        public void PackageCheck_StripsSpacesTabsAndLineBreaks()
        {
            Assert.Equal("继电器1：\r\n继电器动作：立即吸合  \r\n继电器2：\r\n继电器动作：保持不变  \r\n继电器3：\r\n继电器动作：延时3s释放  \r\n",
                Check(relayNet.Replace(" 19 ", "\t19\r\n").Replace(" 61 ", "\n61"), 4, 0));
        }

        [Theory]
        [InlineData("FE 5G", "协议内容错误：存在非法字符\r\n")]
        [InlineData("FE5", "协议内容错误：字符数不为偶数\r\n")]
        [InlineData("0xFE5", "协议内容错误：存在非法字符\r\n协议内容错误：字符数不为偶数\r\n")]
        public void PackageCheck_ReportsIllegalTextAlone(string text, string expected)
        {
            Assert.Equal(expected, Check(text, 0, 0));
        }

        [Theory]
        [InlineData(relayNet, "89 19", "88 19", 4, 0, "协议封装错误：包头字段 (0xfe 0x5c 0x4b 0x88 >> 0xfe 0x5c 0x4b 0x89)")]
        [InlineData(relayNet, "89 19", "89 1A", 4, 0, "协议封装错误：报文总长度字段 (0x1a 0x00 0x00 0x00 >> 0x19 0x00 0x00 0x00)")]
        [InlineData(relayNet, "", "", 0, 0, "协议封装错误：消息类型字段 (0x61 >> 0x65)")]
        [InlineData(relayNet, "19 00 00 00 61 00 00 00 00 06 00 00 00 FC 03 FF 00 B5 4A FF FF", "19", 4, 0, "协议封装错误：无消息类型字段")]
        [InlineData(relay485, "FE 98", "FD 98", 4, 1, "协议封装错误：包头字段(0xfd >> 0xfe)")]
        [InlineData(relay485, "00 14", "00 15", 4, 1, "协议封装错误：报文总长度字段(0x00 0x15 >> 0x00 0x14)")]
        [InlineData(relay485, "", "", 0, 2, "协议封装错误：消息类型字段(0x32 >> 0x37)")]
        [InlineData(relay485, "4A D6", "4A D7", 4, 1, "协议封装错误：异或和校验码字段(0xd7 >> 0xd6)")]
        [InlineData(relay485, "00 14 97 32 00 00 00 00 00 00 00 00 00 FC 03 FF 00 B5 4A D6", "00", 4, 1, "协议封装错误：无源设备标识字段")]
        public void PackageCheck_ReportsEachHeaderFieldWithReceivedAndExpectedBytes(string packet, string from, string to, int type, int comm, string expected)
        {
            string result = Check(from.Length == 0 ? packet : packet.Replace(from, to), type, comm);
            Assert.Contains(expected, result);
            Assert.DoesNotContain("继电器1", result);
        }

        [Fact]
        public void PackageCheck_ReportsAWrongCrc16In485Text()
        {
            byte[] frame = QyPacket.nmwzBuff_485(new MaterialTemplate(1) { nmwzParm = { new nmwzParm() } })[0];
            int at = frame.Length - 3;
            byte low = frame[at];
            frame[at] ^= 0xFF;
            Assert.Equal(string.Format("协议封装错误：CRC16校验码字段(0x{0:x2} 0x{1:x2} >> 0x{2:x2} 0x{1:x2})\r\n", frame[at], frame[at + 1], low),
                Check(ComMethod.ArrayToString(frame), 1, 1));
        }

        [Theory]
        [InlineData("FE 5C 4B 89 28 00 00 00 67 00 00 00 00 15 00 00 00 02 FC 00 00 00 01 05 01 02 00 09 03 04 02 07 00 01 00 00 00 FF FF FF", 2,
            "控制指令错误：区域点播数量反码字段错误(0xfc >> 0xfd)\r\n")]
        [InlineData("FE 5C 4B 89 28 00 00 00 67 00 00 00 00 15 00 00 00 02 FD 00 00 00 01 05 01 02 00 11 03 04 02 07 00 01 00 00 00 FF FF FF", 2,
            "区域点播数量:2\r\n素材1：\r\n控制指令错误：显示方式字段(0x11)\r\n素材2：\r\n区域序号：2  点播素材序号：7  点播素材数量：1  显示方式：跟随模板设置  移动速度：跟随模板设置  停留时间：永久停留  \r\n")]
        [InlineData("FE 5C 4B 89 19 00 00 00 61 00 00 00 00 06 00 00 00 FC 04 FF 00 B5 4A FF FF", 4,
            "继电器1：\r\n控制指令错误：控制码反码字段(0x04 >> 0x03)\r\n继电器2：\r\n继电器动作：保持不变  \r\n继电器3：\r\n继电器动作：延时3s释放  \r\n")]
        public void PackageCheck_BodyErrorsListOnlyTheFaultyEntrysErrors(string packet, int type, string expected)
        {
            Assert.Equal(expected, Check(packet, type, 0));
        }

        [Theory]
        [InlineData("FE 98 00 15 97 37 00 00 00 00 00 00 00 00 00 07 05 45 23 03 41 42 49", 0, "控制指令错误：显示内容长度字段(0x03)")]
        [InlineData("FE 98 00 19 97 31 00 00 00 00 00 00 00 00 00 80 0A 00 2C 01 01 05 34 03 61 62 B0", 3, "控制指令错误：素材内容长度字段(0x03)")]
        public void PackageCheck_RejectsAContentLengthOneTooLong(string packet, int type, string expected)
        {
            Assert.Contains(expected, Check(packet, type, 1));
        }

        [Fact]
        public void PackageCheck_RejectsAnnmwzContentLengthOneTooLong()
        {
            byte[] packet = QyPacket.nmwzBuff_Net(new MaterialTemplate(1) { nmwzParm = { new nmwzParm { textContent = "A" } } });
            packet[17 + 48] = 0x0C;
            Assert.Contains("控制指令错误：素材内容长度字段(0x0c 0x00 0x00 0x00)", Check(ComMethod.ArrayToString(packet), 1, 0));
        }

        [Fact]
        public void PackageCheck_RejectsVoiceAddress0xF0()
        {
            Assert.Equal("协议封装错误：485通讯地址字段应小于0xF0(0xf0)\r\n", Check("FE F0 00 0E 99 73 FD 00 06 01 00 BB B6 D3 AD 9D", 5, 1));
        }
    }
}
