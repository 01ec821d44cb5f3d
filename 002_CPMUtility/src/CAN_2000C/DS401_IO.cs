using System;
using System.Windows.Forms;

namespace CPMUtility.CAN_2000C
{
    /// <summary>
    /// The CANopen DS401 I/O of one module, read and written through SDO: digital inputs 0x6000,
    /// digital outputs 0x6200 (8 channels per sub-index), analog inputs 0x6401 and analog outputs
    /// 0x6411 (one 16-bit channel per sub-index). Each object's sub-index 0 gives its count; an
    /// object the module lacks shows nothing. Inputs are refreshed while the node this page was
    /// opened for is still the chosen one; outputs are written back when changed.
    /// </summary>
    public partial class DS401_IO : UserControl
    {
        public const ushort DigitalInput = 0x6000;
        public const ushort DigitalOutput = 0x6200;
        public const ushort AnalogInput = 0x6401;
        public const ushort AnalogOutput = 0x6411;

        private CPMUtility MForm;
        private byte NodeID;
        private CheckBox[] DI_Box = new CheckBox[0];
        private CheckBox[] DO_Box = new CheckBox[0];
        private Label[] AI_Label = new Label[0];
        private NumericUpDown[] AO_Value = new NumericUpDown[0];
        private int NextTop = 3;

        public DS401_IO(CPMUtility main_form)
        {
            InitializeComponent();
            MForm = main_form;
        }

        /// <summary>
        /// The number of sub-indexes of an object (its sub-index 0), or 0 where the module lacks
        /// the object.
        /// </summary>
        private byte ReadCount(ushort index)
        {
            int count;
            ReadValue(index, 0, out count);
            return (byte)count;
        }

        /// <summary>
        /// Reads one sub-index as an unsigned value of up to 4 bytes; false where the read fails.
        /// </summary>
        private bool ReadValue(ushort index, byte subIndex, out int value)
        {
            byte[] buffer = new byte[100];
            uint len;
            value = 0;
            if (MForm.API.SDOReadData(NodeID, index, subIndex, out len, buffer) != 0) return false;
            for (int i = 0; i < len && i < 4; i++) value |= buffer[i] << (8 * i);
            return true;
        }

        private void WriteValue(ushort index, byte subIndex, int value, ushort len)
        {
            byte[] buffer = BitConverter.GetBytes(value);
            byte[] reply = new byte[100];
            ushort replyLen;
            ushort ret = MForm.API.SDOWriteData(NodeID, index, subIndex, len, buffer, out replyLen, reply);
            if (ret != 0) MessageBox.Show("SDOWriteData Error, = " + ret.ToString("D"));
        }

        /// <summary>
        /// Digital channel n is bit n % 8 of sub-index n / 8 + 1.
        /// </summary>
        public static byte SubIndexOf(int channel) { return (byte)(channel / 8 + 1); }
        public static int BitOf(int channel) { return channel % 8; }

        private void DS401_IO_Load(object sender, EventArgs e)
        {
            NodeID = MForm.API.NodeNo;
            DI_Box = AddChannels(groupBoxDI, ReadCount(DigitalInput) * 8, 8, i => new CheckBox { Text = i.ToString(), Enabled = false });
            DO_Box = AddChannels(groupBoxDO, ReadCount(DigitalOutput) * 8, 8, i => new CheckBox { Text = i.ToString() });
            AI_Label = AddChannels(groupBoxAI, ReadCount(AnalogInput), 3, i => new Label());
            AO_Value = AddChannels(groupBoxAO, ReadCount(AnalogOutput), 3, i => new NumericUpDown { Minimum = 0, Maximum = 65535 });
            RefreshInputs();
            RefreshOutputs();
            foreach (CheckBox box in DO_Box) box.CheckedChanged += new EventHandler(DO_CheckedChanged);
            foreach (NumericUpDown value in AO_Value) value.ValueChanged += new EventHandler(AO_ValueChanged);
            Timer_Refresh.Enabled = true;
        }

        /// <summary>
        /// Lays the channels out in rows of perRow inside the group, and stacks the groups that
        /// have channels one below the other.
        /// </summary>
        private T[] AddChannels<T>(GroupBox group, int count, int perRow, Func<int, T> create) where T : Control
        {
            T[] controls = new T[count];
            int width = (group.Width - 16) / perRow;
            for (int i = 0; i < count; i++)
            {
                controls[i] = create(i);
                controls[i].SetBounds(8 + (i % perRow) * width, 20 + (i / perRow) * 26, width - 4, 22);
                group.Controls.Add(controls[i]);
            }
            group.Visible = count > 0;
            group.Height = 28 + (count + perRow - 1) / perRow * 26;
            group.Top = NextTop;
            if (count > 0) NextTop += group.Height + 6;
            return controls;
        }

        /// <summary>
        /// Sets each box from its channel's bit, reading each sub-index once for its 8 channels.
        /// </summary>
        private void ReadDigital(ushort index, CheckBox[] boxes)
        {
            int value = 0;
            for (int i = 0; i < boxes.Length; i++)
            {
                if (BitOf(i) == 0) ReadValue(index, SubIndexOf(i), out value);
                boxes[i].Checked = ((value >> BitOf(i)) & 1) == 1;
            }
        }

        private void RefreshInputs()
        {
            int value;
            ReadDigital(DigitalInput, DI_Box);
            for (int i = 0; i < AI_Label.Length; i++)
            {
                if (ReadValue(AnalogInput, (byte)(i + 1), out value))
                    AI_Label[i].Text = "AI" + i + ": " + (short)value + " (0x" + value.ToString("X4") + ")";
            }
        }

        private void RefreshOutputs()
        {
            int value;
            ReadDigital(DigitalOutput, DO_Box);
            for (int i = 0; i < AO_Value.Length; i++)
            {
                if (ReadValue(AnalogOutput, (byte)(i + 1), out value)) AO_Value[i].Value = value & 0xFFFF;
            }
        }

        /// <summary>
        /// Writes back the whole byte of the changed channel's sub-index.
        /// </summary>
        private void DO_CheckedChanged(object sender, EventArgs e)
        {
            int channel = Array.IndexOf(DO_Box, (CheckBox)sender);
            byte subIndex = SubIndexOf(channel);
            int value = 0;
            for (int bit = 0; bit < 8; bit++)
            {
                int i = (subIndex - 1) * 8 + bit;
                if (DO_Box[i].Checked) value |= 1 << bit;
            }
            WriteValue(DigitalOutput, subIndex, value, 1);
        }

        private void AO_ValueChanged(object sender, EventArgs e)
        {
            int channel = Array.IndexOf(AO_Value, (NumericUpDown)sender);
            WriteValue(AnalogOutput, (byte)(channel + 1), (int)AO_Value[channel].Value, 2);
        }

        private void Timer_Refresh_Tick(object sender, EventArgs e)
        {
            if (NodeID == MForm.API.NodeNo) RefreshInputs();
        }
    }
}
