using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The CAN-2000C DS401 I/O pages through Demo with the main form: channel counts from
    /// each object's sub-index 0, channel n as bit n % 8 of sub-index n / 8 + 1.
    /// </summary>
    public class CAN2000CTests : MainForm
    {
        [Fact]
        public void OutputPageShowsTheBitsAndWritesAChangedOneBack()
        {
            var page = OpenNode(5).Controls[0];
            var outputs = Dialogs.Field<CheckBox[]>(page, "DO_Box");
            Assert.Equal(16, outputs.Length);
            Assert.Equal(new[] { 0, 4, 9, 13 }, Enumerable.Range(0, 16).Where(i => outputs[i].Checked));
            Assert.False(Dialogs.Field<GroupBox>(page, "groupBoxDI").Visible);

            outputs[9].Checked = false;
            outputs[15].Checked = true;
            var data = new byte[100];
            uint len;
            Assert.Equal(0, form.API.SDOReadData(5, 0x6200, 2, out len, data));
            // Clearing channel 9 (bit 1) and setting channel 15 (bit 7) turns sub-index 2 from
            // 0x22 into 0xA0, while sub-index 1 keeps 0x11.
            Assert.Equal(0xA0, data[0]);
            Assert.Equal(0x11, form.API.SDOReadData(5, 0x6200, 1, out len, data) == 0 ? data[0] : -1);

            outputs[9].Checked = true;
            outputs[15].Checked = false;
            form.API.SDOReadData(5, 0x6200, 2, out len, data);
            Assert.Equal(0x22, data[0]);
        }

        [Fact]
        public void InputPagesShowTheModulesInputsAndAnAnalogOutputIsWrittenBack()
        {
            var page = OpenNode(6).Controls[0];
            var inputs = Dialogs.Field<CheckBox[]>(page, "DI_Box");
            Assert.Equal(new[] { true, false, false, false, false, false, false, true }, inputs.Select(box => box.Checked));
            // Input boxes cannot be changed from the page.
            Assert.False(inputs[0].Enabled);

            Control<ListBox>("List_Node").SelectedItem = "Node: 008";
            var analog = Control<TabControl>("Tab_Demo").SelectedTab.Controls[0];
            // The second input shows as -1 with raw value 0xFFFF, so it is read as a signed 16-bit
            // number.
            Assert.Equal(new[] { "AI0: 100 (0x0064)", "AI1: -1 (0xFFFF)" }, Dialogs.Field<Label[]>(analog, "AI_Label").Select(label => label.Text));
            Assert.Empty(Dialogs.Field<CheckBox[]>(analog, "DO_Box"));

            var output = Dialogs.Field<NumericUpDown[]>(analog, "AO_Value").Single();
            Assert.Equal(0x10, output.Value);
            output.Value = 500;
            var data = new byte[100];
            uint len;
            form.API.SDOReadData(8, 0x6411, 1, out len, data);
            // Setting the NumericUpDown alone writes 500 into 0x6411 sub-index 1 as a 16-bit
            // value.
            Assert.Equal(500, System.BitConverter.ToUInt16(data, 0));
        }
    }
}
