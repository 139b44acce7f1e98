using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalleVik.Tests
{
    /// <summary>
    /// The main window as the user drives it, and the frame layouts its packets must have.
    /// </summary>
    sealed class Window : IDisposable
    {
        readonly MainForm form = new MainForm();

        public Window()
        {
            form.Show();
        }

        public T Find<T>(string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public string Packet
        {
            get { return Find<TextBox>("txtPacket").Text; }
            set { Find<TextBox>("txtPacket").Text = value; }
        }

        void Select(int type, int comm)
        {
            Find<ComboBox>("cmbProtocolType").SelectedIndex = type;
            Find<ComboBox>("cmbCommType").SelectedIndex = comm;
        }

        public byte[] Build(int type, int comm, params object[][] rows)
        {
            Select(type, comm);
            DataGridView grid = Find<DataGridView>("dgvParm");
            grid.Rows.Clear();
            foreach (object[] row in rows)
            {
                grid.Rows.Add(row);
            }
            Find<Button>("btnCreate").PerformClick();
            return Hex(Packet);
        }

        public string Check(int type, int comm)
        {
            Select(type, comm);
            Find<Button>("btnCheck").PerformClick();
            return Find<TextBox>("txtResult").Text;
        }

        public void Dispose()
        {
            form.Dispose();
        }

        public static byte[] Hex(string text)
        {
            return text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Select(b => Convert.ToByte(b, 16)).ToArray();
        }

        /// <summary>FE 5C 4B 89, total length (LE 4), type, send ID (4), body length (LE 4), body, FF FF.</summary>
        public static byte[] Net(byte type, string body, byte sendId = 0)
        {
            byte[] data = Hex(body);
            int total = data.Length + 19;
            return new byte[] { 0xFE, 0x5C, 0x4B, 0x89, (byte)total, (byte)(total >> 8), 0, 0, type, sendId, 0, 0, 0, (byte)data.Length, (byte)(data.Length >> 8), 0, 0 }
                .Concat(data).Concat(new byte[] { 0xFF, 0xFF }).ToArray();
        }

        /// <summary>FE 98, length (BE 2, all but FE and the XOR), 97, type, 00, address (8), body, XOR.</summary>
        public static byte[] Rs485(byte type, string body)
        {
            byte[] data = Hex(body);
            int len = data.Length + 14;
            return WithXor(new byte[] { 0xFE, 0x98, (byte)(len >> 8), (byte)len, 0x97, type, 0, 0, 0, 0, 0, 0, 0, 0, 0 }.Concat(data));
        }

        /// <summary>485 内码文字 frame: FE 98, length, 97 54 00, address (8), 01 count index, chunk, CRC16 (low byte first), XOR.</summary>
        public static byte[] Nmwz485(byte[] chunk, int count, int index)
        {
            int len = chunk.Length + 19;
            byte[] data = new byte[] { 0xFE, 0x98, (byte)(len >> 8), (byte)len, 0x97, 0x54, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1, (byte)count, (byte)index }.Concat(chunk).ToArray();
            byte[] crc = ComMethod.CRC16(data, 1, data.Length);
            return WithXor(data.Concat(new[] { crc[1], crc[0] }));
        }

        /// <summary>Builds the rows in the network form and in the 485 form and compares each with its frame around body.</summary>
        public static void AssertBothForms(int type, byte netType, byte rs485Type, string body, object[][] rows)
        {
            using (Window w = new Window())
            {
                Assert.Equal(Net(netType, body), w.Build(type, 0, rows));
                Assert.Equal(Rs485(rs485Type, body), w.Build(type, 1, rows));
            }
        }

        /// <summary>Appends the XOR of every byte after the leading FE.</summary>
        public static byte[] WithXor(IEnumerable<byte> frame)
        {
            List<byte> bytes = frame.ToList();
            byte xor = 0;
            for (int i = 1; i < bytes.Count; i++)
            {
                xor ^= bytes[i];
            }
            bytes.Add(xor);
            return bytes.ToArray();
        }
    }

    public class WindowTests
    {
        [Fact]
        public void Start_ShowsTypesGridButtonsAndTextBoxes()
        {
            using (Window w = new Window())
            {
                Assert.Equal(8, w.Find<ComboBox>("cmbProtocolType").Items.Count);
                Assert.Equal(new object[] { "网络", "485", "485[射频]" }, w.Find<ComboBox>("cmbCommType").Items.Cast<object>());
                Assert.Equal("生成", w.Find<Button>("btnCreate").Text);
                Assert.Equal("校验", w.Find<Button>("btnCheck").Text);
                Assert.True(w.Find<TextBox>("txtResult").ReadOnly);
                Assert.False(w.Find<TextBox>("txtPacket").ReadOnly);

                // The grid is laid from the selected type's fields, with one row of its defaults.
                w.Find<ComboBox>("cmbProtocolType").SelectedIndex = 4;
                DataGridView grid = w.Find<DataGridView>("dgvParm");
                Assert.Equal(new[] { "index", "action", "delayTime" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
                Assert.Equal(new object[] { 0, 2, 1 }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            }
        }

        [Fact]
        public void Build_sscj()
        {
            object[][] rows = { new object[] { 7, 2, 3, 4, 5, 1, 0, "AB" }, new object[] { 9, 1, 1, 1, 2, 0, 1, "C" } };
            // id, save (high nibble) / flicker (low nibble) as 5 or 0, colours, font, text length, text.
            const string body = "07 50 45 23 02 41 42  09 05 12 11 01 43";
            Window.AssertBothForms(0, 0x65, 0x37, body, rows);
        }

        [Fact]
        public void Build_nmwz()
        {
            object[][] rows =
            {
                new object[] { 12, 1, 128, 16, 2, 1, 3, 9, 4, 0, 1, 1, 2, "A" },
                new object[] { 3, 0, 64, 32, 1, 1, 1, 1, 1, 1, 0, 9, 0, "B" },
            };
            const string period = "30 31 30 31 30 31 39 39 31 32 33 31 13 00 00 00 55 AA 00";
            string body =
                "30 30 30 30 30 30 30 31 32 2C 01 04 FF " + period + " 01 37 31 33 31 32 31 00 00 10 00 10 00 03 21 00 0B 00 00 00 41 FF 00 01 00 01 00 01 00 00 00 " +
                "30 30 30 30 30 30 30 30 33 2C 09 01 01 " + period + " 00 37 32 31 31 31 31 00 00 08 00 20 00 01 11 00 0B 00 00 00 42 FF 00 02 00 01 00 01 00 00 00 " +
                "2D 31 2C";
            byte[] net = Window.Net(0x31, body);
            using (Window w = new Window())
            {
                Assert.Equal(net, w.Build(1, 0, rows));

                // One sub-packet, so no 子包 header: the whole network packet in one 485 frame.
                Assert.Equal(Window.Nmwz485(net, 1, 1), w.Build(1, 2, rows));
                Assert.DoesNotContain("子包", w.Packet);
            }
        }

        [Fact]
        public void Build_mat()
        {
            object[][] rows = { new object[] { 1, 261, 2, 9, 3, 4 }, new object[] { 2, 7, 1, 0, 0, 255 } };
            // count, its complement, update time, 2 reserved, then 8 bytes an area.
            const string body = "02 FD 00 00 00  01 05 01 02 00 09 03 04  02 07 00 01 00 00 00 FF";
            Window.AssertBothForms(2, 0x67, 0x35, body, rows);
        }

        [Fact]
        public void Build_sscj2()
        {
            object[][] rows = { new object[] { 300, 16, 1, 3, 2, 2, "ab" }, new object[] { 0, 0, 0, 1, 1, 1, "C" } };
            const string body = "80 2C 01 10 00 01 02 32 02 61 62  80 00 00 00 00 00 01 11 01 43";
            Window.AssertBothForms(3, 0x60, 0x31, body, rows);
        }

        [Fact]
        public void Build_relay()
        {
            // The last row gives only the index: a row the user adds starts from relayParm's defaults (吸合).
            object[][] rows = { new object[] { 2, 3, 5 }, new object[] { 0, 1, 1 }, new object[] { 1 } };
            // Slots 0..2, each with its complement: 释放, 吸合, delay index 5.
            const string body = "FD 02 FC 03 B5 4A";
            Window.AssertBothForms(4, 0x61, 0x32, body, rows);
        }

        [Fact]
        public void Build_voice_SendsTheFirstEntry()
        {
            object[][] rows = { new object[] { "你好" }, new object[] { "x" } };
            const string body = "FD 00 06 01 00 C4 E3 BA C3";
            using (Window w = new Window())
            {
                Assert.Equal(Window.Net(0x68, body, 2), w.Build(5, 0, rows));
                Assert.Equal(Window.WithXor(Window.Hex("FE 00 00 0E 99 73 " + body)), w.Build(5, 1, rows));
            }
        }

        [Fact]
        public void Build_timer_SendsTheFirstEntry()
        {
            object[][] rows = { new object[] { 1, 2, 0, 1, 2, 3, 4, 5, 100, 10 }, new object[] { 0, 1, 1, 0, 1, 1, 1, 1, 0, 0 } };
            // mode, 1, action, zero display, zero action, digit/char colour, font, interval, max, 4 reserved.
            const string body = "01 01 02 00 01 32 45 0A 00 00 00 64 00 00 00 00 00 00 00";
            Window.AssertBothForms(6, 0x6A, 0x33, body, rows);
        }

        [Fact]
        public void Build_QRcode_SendsTheFirstEntry()
        {
            object[][] rows = { new object[] { 10, 300, 2, 3, 1, 2, "hi" }, new object[] { 0, 0, 1, 0, 0, 0, "x" } };
            const string body = "0A 00 2C 01 01 22 03 02 00 00 00 00 00 00 00 00 68 69";
            Window.AssertBothForms(7, 0x50, 0x50, body, rows);
        }

        [Fact]
        public void Check_DecodesABuiltPacketAndRejectsIllegalText()
        {
            using (Window w = new Window())
            {
                w.Build(0, 1, new object[] { 7, 2, 3, 4, 5, 1, 0, "AB" }, new object[] { 9, 1, 1, 1, 2, 0, 1, "C" });
                Assert.Equal(
                    "素材1：\r\n种类编号：7  掉电：数据保存  闪烁：数据不闪烁  字符颜色：蓝色  字体：楷体  字号：32号  显示内容长度：2  显示内容：AB  \r\n" +
                    "素材2：\r\n种类编号：9  掉电：数据不保存  闪烁：数据闪烁  字符颜色：红色  字体：宋体  字号：16号  显示内容长度：1  显示内容：C  \r\n",
                    w.Check(0, 1));

                w.Packet = "FE 5G";
                Assert.Equal("协议内容错误：存在非法字符\r\n", w.Check(0, 0));
            }
        }
    }
}
