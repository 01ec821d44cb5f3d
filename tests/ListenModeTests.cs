/*
 * Drives the Listen_Mode program's Form1 by its private controls and checks the results by calling
 * the CPM100 functions of that program's own APIClass directly. The extern alias keeps that
 * APIClass apart from the CPMUtility class of the same name, which the other tests use. Each test
 * gets a new form, shown in the constructor and closed in Dispose. Every test starts with Initial,
 * and node actions come after it.
 */
extern alias ListenMode;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ListenMode::Listen_Mode;
using Xunit;
using APIClass = ListenMode::CPMUtility.APIClass;

namespace Tests
{
    /// <summary>
    /// ListenMode through Form1, on the device stand-in with tests/bus.txt (board 0,
    /// node 5 with entries and an EMCY message, node 7; no node 9, no board 9).
    /// </summary>
    public class ListenModeTests : IDisposable
    {
        readonly Form1 form = new Form1();

        public ListenModeTests()
        {
            form.Show();
        }

        public void Dispose()
        {
            form.Close();
        }

        string[] List()
        {
            // The items are cast to string, so the list must hold only strings.
            return Dialogs.Field<ListBox>(form, "List_EntryData").Items.Cast<string>().ToArray();
        }

        void Initial(int board = 0)
        {
            // The board is picked by list index, and Initial(9) picks an entry for which the bus
            // has no board.
            Dialogs.Field<ComboBox>(form, "Combo_Board").SelectedIndex = board;
            Dialogs.Click(form, "Btn_Initial");
        }

        void ChooseNode(int node)
        {
            var combo = Dialogs.Field<ComboBox>(form, "Combo_Node");
            // Clearing the selection first makes choosing the same node again raise a selection
            // change, which makes the form refill List_EntryData.
            combo.SelectedIndex = -1;
            combo.SelectedIndex = node - 1;
        }

        [Fact]
        public void InitialMasterStartsListenModeAndShutdownStopsIt()
        {
            Initial();
            byte mode;
            Assert.Equal(0, APIClass.CPM100_GetMasterMode(0, out mode, 1));
            // Mode 1 is the listen mode that Initial starts the master in.
            Assert.Equal(1, mode);
            Assert.True(Dialogs.Field<Timer>(form, "Timer1").Enabled);

            Dialogs.Click(form, "Btn_Shutdown");
            Assert.Equal(APIClass._07_CPM_MasterNotInit, APIClass.CPM100_GetMasterMode(0, out mode, 1));
            Assert.False(Dialogs.Field<Timer>(form, "Timer1").Enabled);
            Assert.True(Dialogs.Field<Button>(form, "Btn_Initial").Enabled);
        }

        [Fact]
        public void InitialMasterOnABoardTheBusLacksShowsTheError()
        {
            var messages = Dialogs.Run(() => Initial(9));
            Assert.Equal(new[] { "Initial Error, = 3" }, messages);
            Assert.False(Dialogs.Field<Timer>(form, "Timer1").Enabled);
        }

        [Fact]
        public void AddNodeRegistersEmcyAndDefaultPdos()
        {
            Initial();
            ChooseNode(5);
            Dialogs.Click(form, "Btn_AddNode");

            ushort emcy;
            Assert.Equal(0, APIClass.CPM100_GetEMCYID(0, 5, out emcy, 1));
            // The EMCY ID is 0x80 plus the node. The four RxPDO and four TxPDO IDs follow the
            // default pattern, so node 5 gives 0x205 to 0x505 and 0x185 to 0x485.
            Assert.Equal(0x85, emcy);
            var ids = new ushort[10];
            byte count;
            APIClass.CPM100_GetRxPDOID(0, 5, out count, ids, 1);
            Assert.Equal(new ushort[] { 0x205, 0x305, 0x405, 0x505 }, ids.Take(count));
            APIClass.CPM100_GetTxPDOID(0, 5, out count, ids, 1);
            Assert.Equal(new ushort[] { 0x185, 0x285, 0x385, 0x485 }, ids.Take(count));
            Assert.True(Dialogs.Field<Button>(form, "Btn_Remove").Enabled);
        }

        [Fact]
        public void AddNodeTheBusLacksShowsTheError()
        {
            Initial();
            ChooseNode(9);
            var messages = Dialogs.Run(() => Dialogs.Click(form, "Btn_AddNode"));
            // Node 9 is not on the bus, so AddNode answers 35 and the button stays enabled.
            Assert.Equal(new[] { "AddNode Error, = 35" }, messages);
            Assert.True(Dialogs.Field<Button>(form, "Btn_AddNode").Enabled);
        }

        [Fact]
        public void LoadEdsListsTheFilesPdos()
        {
            Initial();
            ChooseNode(7);
            // The file dialog is answered with test.eds from the working directory. No message box
            // means the load succeeded.
            var messages = Dialogs.Run(() => Dialogs.Click(form, "Btn_LoadEDS"), Path.GetFullPath("test.eds"));
            Assert.Empty(messages);
            // Choosing node 7 again refills the list, now with the PDOs from the file.
            ChooseNode(7);
            var list = List();
            Assert.Contains("RxPDO 207 : 00 00 00 00 00 00 00 00 ", list);
            Assert.Contains("TxPDO 187 : 5A 00 00 00 00 00 00 00 ", list);
            Assert.Equal(2, list.Count(l => l.Contains("PDO")));
        }

        [Fact]
        public void LoadEdsOfAFileThatIsNoEdsShowsTheError()
        {
            Initial();
            ChooseNode(7);
            string path = Path.GetFullPath("bus.txt");
            // bus.txt is not an EDS, so loading it reports status 51.
            var messages = Dialogs.Run(() => Dialogs.Click(form, "Btn_LoadEDS"), path);
            Assert.Equal(new[] { "EDS File Load Error = 51" }, messages);
        }

        [Fact]
        public void NodeListShowsStateEmcyAndMappedPdoData()
        {
            Initial();
            ChooseNode(5);
            Dialogs.Click(form, "Btn_AddNode");
            ChooseNode(5);
            var list = List();
            Assert.Equal("NMT State: Pre-operation mode", list[0]);
            // Each entry prints its COB-ID in hex, then each of the eight data bytes as two hex
            // digits followed by a space.
            Assert.Equal("EMCY 85 : 10 81 00 00 00 00 00 02 ", list[1]);
            Assert.Equal("RxPDO 205 : 11 22 00 00 00 00 00 00 ", list[2]);
            Assert.Equal("RxPDO 305 : 34 12 00 00 00 00 00 00 ", list[3]);
            // Indexes 4 and 5 hold the other two RxPDOs, so TxPDOs start at index 6. The state
            // line, the EMCY line and four PDOs of each kind make ten lines in all.
            Assert.Equal("TxPDO 185 : A1 00 00 00 00 00 00 00 ", list[6]);
            Assert.Equal(10, list.Length);

            // The state is changed through the API, not the form, so the node has to be chosen
            // again before the first line shows it.
            APIClass.CPM100_NMTChangeState(0, 5, 1, 1);
            ChooseNode(5);
            Assert.Equal("NMT State: Operation mode", List()[0]);
        }

        [Fact]
        public void RemoveNodeUnregistersIt()
        {
            Initial();
            ChooseNode(5);
            Dialogs.Click(form, "Btn_AddNode");
            Dialogs.Click(form, "Btn_Remove");

            byte state;
            // After removal the master no longer knows node 5, so its state query returns
            // _09_CPM_NodeErr and the list is emptied.
            Assert.Equal(APIClass._09_CPM_NodeErr, APIClass.CPM100_NMTGetState(0, 5, out state, 1));
            Assert.Empty(List());
            Assert.True(Dialogs.Field<Button>(form, "Btn_AddNode").Enabled);
        }
    }
}
