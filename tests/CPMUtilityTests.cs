/*
 * Drives the CPMUtility main form through its controls as a user would, reading its private fields
 * by name through Dialogs.Field. xUnit makes a new MainForm for each test, which shows a fresh
 * form and closes it in Dispose. OpenNode chains the usual path: pick the CPM100 driver, Init,
 * Scan, then select a node so that its page becomes the selected tab. The tests check the driver
 * and board lists, Init and Shutdown, a failing Init, the node scan with page reuse, and the
 * Not_support page.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CPMUtility;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The main form as the program shows it, on the stand-in with tests/bus.txt.
    /// </summary>
    public abstract class MainForm : IDisposable
    {
        protected readonly CPMUtility.CPMUtility form = new CPMUtility.CPMUtility();

        protected MainForm()
        {
            form.Show();
        }

        public void Dispose()
        {
            form.Close();
        }

        protected T Control<T>(string name)
        {
            return Dialogs.Field<T>(form, name);
        }

        protected string[] Items(string name)
        {
            // The field is read first as the common base class, so the same helper serves both the
            // board ComboBox and the node ListBox.
            return Control<ListControl>(name) is ComboBox combo
                ? combo.Items.Cast<object>().Select(o => o.ToString()).ToArray()
                : Control<ListBox>(name).Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        protected void Driver(string driver)
        {
            // Picking a driver refills Combo_Board, and for the I-7565-CPM that means scanning COM
            // ports, which are only visible from the serial folder.
            Dialogs.InSerialFolder(() => Control<ComboBox>("Combo_Driver").SelectedItem = driver);
        }

        protected TabPage OpenNode(int node)
        {
            Driver("CPM100");
            Dialogs.Click(form, "Btn_Initial");
            Dialogs.Click(form, "Btn_Scan");
            Control<ListBox>("List_Node").SelectedItem = "Node: " + node.ToString("D3");
            return Control<TabControl>("Tab_Demo").SelectedTab;
        }
    }

    /// <summary>
    /// The main form: driver, boards and Init, the node scan and a node's page, the Not_support
    /// page.
    /// </summary>
    public class CPMUtilityTests : MainForm
    {
        [Fact]
        public void EachDriverListsItsBoardsAndInitStartsTheMaster()
        {
            Driver("CPM100");
            Assert.Equal(new[] { "Board 0:" }, Items("Combo_Board"));
            Driver("I-7565-CPM");
            // The COM ports come in no fixed order, so they are sorted.
            Assert.Equal(new[] { "COM16:", "COM3:" }, Items("Combo_Board").OrderBy(port => port));
            Driver("PISO-CAN");
            Assert.Equal(new[] { "Board 0-1", "Board 0-2" }, Items("Combo_Board"));

            Control<ComboBox>("Combo_Board").SelectedIndex = 1;
            Control<ComboBox>("Combo_Baud").SelectedIndex = 0;
            Dialogs.Click(form, "Btn_Initial");
            byte mode;
            // Index 1 of the PISO-CAN list is "Board 0-2", so Init runs on board 0, port 2, and
            // baud index 0 gives a delay of 15.
            Assert.Equal(new byte[] { 0, 2 }, new[] { form.API.BoardNo, form.API.Port });
            Assert.Equal(0, form.API.GetMasterMode(out mode));
            Assert.Equal(15, form.API.DelayTime[0]);

            Dialogs.Click(form, "Btn_Shutdown");
            Assert.Equal(APIClass._07_CPM_MasterNotInit, form.API.GetMasterMode(out mode));
            Assert.True(Control<Button>("Btn_Initial").Enabled);
        }

        [Fact]
        public void InitOnABoardTheBusLacksShowsTheError()
        {
            Driver("CPM100");
            // Board 9 is added by hand because the bus has no such board. Init then reports status
            // 3 and leaves Scan disabled.
            Control<ComboBox>("Combo_Board").Items.Add("Board 9:");
            Control<ComboBox>("Combo_Board").SelectedIndex = 1;
            var messages = Dialogs.Run(() => Dialogs.Click(form, "Btn_Initial"));
            Assert.Equal(new[] { "Initial Error, = 3" }, messages);
            Assert.False(Control<Button>("Btn_Scan").Enabled);
        }

        [Fact]
        public void ScanListsTheNodesAndChoosingOneOpensItsPage()
        {
            TabPage page = OpenNode(6);
            Assert.Equal(new[] { "Node: 005", "Node: 006", "Node: 007", "Node: 008", "Node: 010", "Node: 011", "Node: 012", "Node: 013", "Node: 020" }, Items("List_Node"));
            byte state;
            Assert.Equal(6, form.API.NodeNo);
            Assert.Equal(0, form.API.NMTGetState(6, out state));
            Assert.Equal("Demopage", page.Name);
            Assert.Equal("CAN-2053C", page.Text);
            Assert.IsType<CPMUtility.CAN_2000C.CAN_2053C>(page.Controls[0]);

            Control<ListBox>("List_Node").SelectedItem = "Node: 005";
            // Going to node 5 and back to node 6 leaves the same TabPage selected and two tabs in
            // all, so switching nodes adds no pages.
            Control<ListBox>("List_Node").SelectedItem = "Node: 006";
            Assert.Same(page, Control<TabControl>("Tab_Demo").SelectedTab);
            Assert.Equal(2, Control<TabControl>("Tab_Demo").TabPages.Count);
        }

        [Fact]
        public void AModuleNoPageKnowsOpensNotSupport()
        {
            // Node 20's module has no page, and neither has node 7's, so both open Not_support.
            Assert.Equal("Not_support", OpenNode(20).Name);
            Control<ListBox>("List_Node").SelectedItem = "Node: 007";
            Assert.Equal("Not_support", Control<TabControl>("Tab_Demo").SelectedTab.Name);
        }
    }
}
