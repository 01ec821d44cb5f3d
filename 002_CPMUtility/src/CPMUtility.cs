/*
 * Runs the CAN master setup form and owns the single APIClass that every demo page reaches through
 * the API field. Choosing a driver fills the board list with texts that Init hands to GetBoard and
 * GetPort before InitMaster. SetRunning then locks the setup controls until Shutdown succeeds.
 * Scan lists the nodes found. Choosing a node sets API.NodeNo, the current node that pages compare
 * with, then opens or reselects a tab page tagged with that node number.
 */
using System;
using System.Text;
using System.Windows.Forms;
using PISOCM100_Net;

namespace CPMUtility
{
    /// <summary>
    /// Main form: driver, board or port and baud choice, Init and Shutdown of the master, a
    /// node scan, and a demo page for the node chosen.
    /// </summary>
    public partial class CPMUtility : Form
    {
        /// <summary>
        /// Public so that pages holding this form can call SDOReadData and SDOWriteData and read
        /// NodeNo, the node chosen in List_Node.
        /// </summary>
        public APIClass API = new APIClass();

        public CPMUtility()
        {
            InitializeComponent();
            // InitializeComponent has already attached the handler, so this fills Combo_Board for
            // the first driver; Combo_Baud index 7 is 1000 kbps.
            Combo_Driver.SelectedIndex = 0;
            Combo_Baud.SelectedIndex = 7;
        }

        private void CPMUtility_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs whether or not Init succeeded, and its return value is not checked.
            API.ShutdownMaster();
        }

        /// <summary>
        /// Lists the chosen driver's boards or ports in the texts that GetBoard and GetPort parse.
        /// </summary>
        private void Combo_Driver_SelectedIndexChanged(object sender, EventArgs e)
        {
            API.DriverName = Combo_Driver.Text;
            Combo_Board.Items.Clear();
            switch (API.DriverName)
            {
                case "CPM100":
                    byte switchNo;
                    for (byte i = 0; i < PISOCM100.CM100_TotalCPM100Board(); i++)
                    {
                        if (PISOCM100.CM100_GetCPM100BoardSwitchNo(i, out switchNo) == 0)
                            Combo_Board.Items.Add("Board " + switchNo + ":");
                    }
                    break;
                case "I-7565-CPM":
                    foreach (string port in new WMIClass().ScanComPort())
                        Combo_Board.Items.Add(port + ":");
                    break;
                case "PISO-CAN":
                    byte ports;
                    // There is one entry per port, with ports counted from 1: board 0 with 2 ports
                    // gives Board 0-1 and Board 0-2. A board whose port count cannot be read is
                    // left out.
                    for (byte i = 0; i < APIClass.CPM_TotalBoard(); i++)
                    {
                        if (APIClass.CPM_GetCardPortNum(i, out ports) != 0) continue;
                        for (int p = 1; p <= ports; p++)
                            Combo_Board.Items.Add("Board " + i + "-" + p);
                    }
                    break;
            }
            if (Combo_Board.Items.Count > 0) Combo_Board.SelectedIndex = 0;
            // With no entries, nothing is selected and Init stays disabled.
            Btn_Initial.Enabled = Combo_Board.Items.Count > 0;
        }

        private void Btn_Initial_Click(object sender, EventArgs e)
        {
            API.BoardNo = API.GetBoard(Combo_Board.Text);
            API.Port = API.GetPort(Combo_Board.Text);
            // The baud code is the list position, 0 for 10 kbps up to 7 for 1000 kbps.
            ushort ret = API.InitMaster(0, (byte)Combo_Baud.SelectedIndex);
            if (ret != 0)
            {
                MessageBox.Show("Initial Error, = " + ret.ToString("D"));
                return;
            }
            SetRunning(true);
        }

        private void Btn_Shutdown_Click(object sender, EventArgs e)
        {
            ushort ret = API.ShutdownMaster();
            if (ret != 0)
            {
                MessageBox.Show("Shutdown Error, = " + ret.ToString("D"));
                return;
            }
            // Open tab pages stay; only the node list is emptied.
            List_Node.Items.Clear();
            SetRunning(false);
        }

        private void SetRunning(bool running)
        {
            Combo_Driver.Enabled = !running;
            Combo_Board.Enabled = !running;
            Combo_Baud.Enabled = !running;
            Btn_Initial.Enabled = !running;
            Btn_Shutdown.Enabled = running;
            Btn_Scan.Enabled = running;
        }

        private void Btn_Scan_Click(object sender, EventArgs e)
        {
            byte[] nodeList = new byte[128];
            List_Node.Items.Clear();
            // nodeList is indexed by node number, so 128 entries cover nodes 1 to 127; node 5
            // marked 1 appears as Node: 005.
            ushort ret = API.ScanNode(1, 127, nodeList);
            if (ret != 0)
            {
                MessageBox.Show("ScanNode Error, = " + ret.ToString("D"));
                return;
            }
            for (int i = 1; i < 128; i++)
            {
                if (nodeList[i] == 1) List_Node.Items.Add("Node: " + i.ToString("D3"));
            }
        }

        /// <summary>
        /// Adds the chosen node, reads its device name (0x1008) and shows its demo page, or the
        /// Not_support page where Demo knows no such name; a node chosen again gets its page back.
        /// </summary>
        private void List_Node_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (List_Node.SelectedItem == null) return;
            // NodeNo changes before the open-page check, so reselecting a node's tab still makes
            // it the current node for pages that compare with NodeNo.
            API.NodeNo = API.GetNode(List_Node.SelectedItem.ToString());
            foreach (TabPage open in Tab_Demo.TabPages)
            {
                // This cast needs every tab's Tag to be a boxed byte, as it is set below.
                if ((byte)open.Tag == API.NodeNo)
                {
                    Tab_Demo.SelectedTab = open;
                    return;
                }
            }
            ushort ret = API.AddNode(API.NodeNo, 0);
            // A node the master already holds counts as added.
            if (ret != 0 && ret != APIClass._10_CPM_NodeExist)
            {
                MessageBox.Show("AddNode Error, = " + ret.ToString("D"));
                return;
            }
            // A node without a readable name gets the Not_support page, like an unknown name.
            byte[] name = new byte[100];
            uint len;
            if (API.SDOReadData(API.NodeNo, 0x1008, 0, out len, name) != 0) len = 0;
            TabPage page = new Demo(this, Encoding.ASCII.GetString(name, 0, (int)len).TrimEnd('\0'));
            // Demo marks a name it does not know with the page Name None.
            if (page.Name == "None") page = new Not_support(this);
            page.Tag = API.NodeNo;
            Tab_Demo.TabPages.Add(page);
            Tab_Demo.SelectedTab = page;
        }
    }
}
