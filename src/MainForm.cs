using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace CalleVik
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// 协议类型对应的参数类，下标即协议类型；MaterialTemplate 的列表与参数类同名
        /// </summary>
        private static readonly Type[] parmTypes =
        {
            typeof(sscjParm), typeof(nmwzParm), typeof(matParm), typeof(sscj2Parm),
            typeof(relayParm), typeof(voiceParm), typeof(timerParm), typeof(QRcodeParm),
        };

        public MainForm()
        {
            InitializeComponent();
            cmbProtocolType.SelectedIndex = 0;
            cmbCommType.SelectedIndex = 0;
        }

        /// <summary>
        /// 切换协议类型：按参数类的公共字段重建列，并添加一行默认值
        /// </summary>
        private void cmbProtocolType_SelectedIndexChanged(object sender, EventArgs e)
        {
            Type type = parmTypes[cmbProtocolType.SelectedIndex];
            object parm = Activator.CreateInstance(type);
            List<object> defaults = new List<object>();
            dgvParm.Rows.Clear();
            dgvParm.Columns.Clear();
            foreach (FieldInfo field in type.GetFields())
            {
                int index = dgvParm.Columns.Add(field.Name, field.Name);
                dgvParm.Columns[index].ValueType = field.FieldType;
                defaults.Add(field.GetValue(parm));
            }
            dgvParm.Rows.Add(defaults.ToArray());
        }

        /// <summary>
        /// 生成：由表格各行组成素材模板，按协议类型和通讯类型组包。
        /// 每个条目从参数类的默认值开始，用户新增行中未填写的单元格保留默认值
        /// </summary>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            GroupTMPL group = new GroupTMPL(cmbProtocolType.SelectedIndex, cmbCommType.SelectedIndex);
            group.material.Add(new MaterialTemplate(group.protocolType));
            MaterialTemplate template = group.material[group.matIndex];
            Type type = parmTypes[group.protocolType];
            IList entries = (IList)typeof(MaterialTemplate).GetField(type.Name).GetValue(template);
            foreach (DataGridViewRow row in dgvParm.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }
                object parm = Activator.CreateInstance(type);
                foreach (DataGridViewColumn column in dgvParm.Columns)
                {
                    // 编辑过的单元格可能以文本保存，按字段类型转换
                    object value = row.Cells[column.Index].Value;
                    if (value != null)
                    {
                        FieldInfo field = type.GetField(column.Name);
                        field.SetValue(parm, Convert.ChangeType(value, field.FieldType));
                    }
                }
                entries.Add(parm);
            }

            // 通讯类型 0 为网络，其余为485
            bool net = group.commType == 0;
            byte[] packet = null;
            switch (group.protocolType)
            {
                case 0:
                    packet = net ? QyPacket.sscjBuff_Net(template) : QyPacket.sscjBuff_485(template);
                    break;
                case 1:
                    txtPacket.Text = net ? ComMethod.ArrayToString(QyPacket.nmwzBuff_Net(template)) : ComMethod.ArrayToString(QyPacket.nmwzBuff_485(template));
                    return;
                case 2:
                    packet = net ? QyPacket.matBuff_Net(template) : QyPacket.matBuff_485(template);
                    break;
                case 3:
                    packet = net ? QyPacket.sscj2Buff_Net(template) : QyPacket.sscj2Buff_485(template);
                    break;
                case 4:
                    packet = net ? QyPacket.relayBuff_Net(template) : QyPacket.relayBuff_485(template);
                    break;
                case 5:
                    packet = net ? QyPacket.voiceBuff_Net(template) : QyPacket.voiceBuff_485(template);
                    break;
                case 6:
                    packet = net ? QyPacket.timerBuff_Net(template) : QyPacket.timerBuff_485(template);
                    break;
                case 7:
                    packet = net ? QyPacket.QRcodeBuff_Net(template) : QyPacket.QRcodeBuff_485(template);
                    break;
            }
            txtPacket.Text = ComMethod.ArrayToString(packet);
        }

        /// <summary>
        /// 校验：按所选协议类型和通讯类型校验报文框内容
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            txtResult.Text = string.Join("", QyCheck.PackageCheck(txtPacket.Text, cmbProtocolType.SelectedIndex, cmbCommType.SelectedIndex));
        }
    }
}
