/*
 * Runs a one-window front end for a CPM100 master board through static CPMUtility.APIClass calls.
 * Choosing a board and baud rate and pressing Initial Master starts the master in mode 1 and
 * starts Timer1, whose 500 ms ticks call UpdateList to show the selected node's NMT state, last
 * emergency bytes and last Rx/Tx PDO data. A node is registered either by Add Node, which also
 * installs an emergency ID and four Rx and four Tx PDOs, or by loading an EDS file. ISADD records
 * the registered node IDs and decides which buttons show. BOARD and BAUD are locked between
 * Initial Master and Shutdown.
 */
using System;
using System.Windows.Forms;
using CPM100 = CPMUtility.APIClass;

namespace Listen_Mode
{
public partial class Form1 : Form
{
    /// <summary>
	/// Fields
	/// </summary>
    private byte BOARD;
    /// <summary>
    /// Index into Combo_Baud, from 0 (10 kbps) to 7 (1000 kbps). It is passed unchanged to
    /// CPM100_InitMaster.
    /// </summary>
    private byte BAUD;
    private byte NODE;
    /// <summary>
    /// Registration flag per node: 1 after a successful AddNode or EDS load, 0 after removal or
    /// shutdown. It is indexed directly by node ID 1..127.
    /// </summary>
    private byte[] ISADD = new byte[129];
    /// <summary>
    /// Passed as the last argument of every API call and never changed.
    /// </summary>
    private byte BlockMode = 1;
    /// <summary>
    /// Derived from the baud index in Combo_Baud_SelectedIndexChanged and passed to CPM100_AddNode
    /// and CPM100_EDS_Load.
    /// </summary>
    private UInt16 DelayTime;
    /// <summary>
    /// Shared by every handler, including UpdateList on the timer; each API call overwrites it.
    /// </summary>
    private UInt16 ret;
    private string errstr;

    public Form1()
    {
        // Load runs after InitializeComponent has created the controls, so Form1_Load can set
        // their state.
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
        this.Load += new System.EventHandler(this.Form1_Load);
        InitializeComponent();
    }    

    private void Form1_Load(object sender, EventArgs e)
    {
        BOARD = 0;
        BAUD = 0;
        NODE = 1;
        Combo_Board.Enabled = true;
        Combo_Baud.Enabled = true;
        Combo_Node.Enabled = false;
        // Setting these indexes raises the combo handlers, which first set BOARD, NODE and
        // DelayTime (15 for baud index 0); otherwise DelayTime would stay 0.
        Combo_Board.SelectedIndex = 0;
        Combo_Baud.SelectedIndex = 0;
        Combo_Node.SelectedIndex = 0;
        Btn_Initial.Enabled = true;
        Btn_Shutdown.Enabled = false;
        // These lines must stay after Combo_Node.SelectedIndex = 0: that handler sees ISADD[1] ==
        // 0 and enables Add Node and Load EDS, and these lines disable them again until the master
        // is initialised.
        Btn_AddNode.Enabled = false;
        Btn_LoadEDS.Enabled = false;
        Btn_Remove.Enabled = false;
        List_EntryData.Items.Clear();

        // Clears all 129 slots, indexes 0 to 128.
        short i = 0;
        do
        {
            ISADD[i] = 0;
            i++;
        }
        while (i <= 128);
    }

    private void Form1_FormClosed(object sender, FormClosedEventArgs e)
    {
        // Runs on every close, whether or not the master was initialised.
        CPM100.CPM100_ShutdownMaster(BOARD);
    }

    private void Combo_Board_SelectedIndexChanged(object sender, EventArgs e)
    {
        BOARD = Convert.ToByte(Combo_Board.SelectedIndex);
    }

    private void Combo_Baud_SelectedIndexChanged(object sender, EventArgs e)
    {
        BAUD = Convert.ToByte(Combo_Baud.SelectedIndex);
        // Slower rates get larger values: index 0 gives 15, 2 (50 kbps) gives 3, 3 and 4 give 1,
        // and 5 to 7 give 0.
        switch (BAUD)
        {
            case 0:      //10kbps
                DelayTime = 15;
                break;
            case 1:      //20kbps
                DelayTime = 7;
                break;
            case 2:      //50kbps
                DelayTime = 3;
                break;
            case 3:      //125kbps
                DelayTime = 1;
                break;
            case 4:     //250kbps
                DelayTime = 1;
                break;
            case 5:     //500kbps
                DelayTime = 0;
                break;
            case 6:     //800kbps
                DelayTime = 0;
                break;
            case 7:     //1Mbps
                DelayTime = 0;
                break;
        }
    }

    private void Combo_Node_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The combo lists nodes 1..127 in order, so index 0 is node 1 and index 126 is node 127.
        NODE = Convert.ToByte(Combo_Node.SelectedIndex + 1);
        if (ISADD[NODE] == 1)
        {
            Btn_AddNode.Enabled = false;
            // Add Node and Load EDS lie over Btn_Remove in the layout, so hiding them uncovers
            // Remove.
            Btn_AddNode.Visible = false;
            Btn_LoadEDS.Enabled = false;
            Btn_LoadEDS.Visible = false;
            Btn_Remove.Enabled = true;
            // Refreshes at once instead of waiting for the next timer tick.
            UpdateList();
        }
        else if (ISADD[NODE] == 0)
        {
            Btn_AddNode.Enabled = true;
            Btn_AddNode.Visible = true;
            Btn_LoadEDS.Enabled = true;
            Btn_LoadEDS.Visible = true;
            Btn_Remove.Enabled = false;
            List_EntryData.Items.Clear();
        }
    }

    private void Btn_Initial_Click(object sender, EventArgs e)
    {
        // The second argument is fixed at 0. BAUD is the combo index, not a rate in kbps.
        ret = CPM100.CPM100_InitMaster(BOARD, 0, BAUD, BlockMode); 
        if (ret != 0)
        {
            errstr = "Initial Error, = " + ret.ToString("D");
            MessageBox.Show(errstr);
        }
        else
        {
            Combo_Board.Enabled = false;
            Combo_Baud.Enabled = false;
            Combo_Node.Enabled = true;
            Btn_Initial.Enabled = false;
            // Btn_Initial and Btn_Shutdown sit at almost the same spot, so hiding Initial reveals
            // Shutdown.
            Btn_Initial.Visible = false;
            Btn_Shutdown.Enabled = true;
            Btn_AddNode.Enabled = true;
            Btn_AddNode.Visible = true;
            Btn_LoadEDS.Enabled = true;
            Btn_LoadEDS.Visible = true;
            CPM100.CPM100_SetMasterMode(BOARD,1, BlockMode); //Install Listen Mode
            // From here on, every 500 ms tick refreshes the list for the selected node.
            Timer1.Enabled = true; //enable timer
        }
    }

    private void Btn_Shutdown_Click(object sender, EventArgs e)
    {
        ret = CPM100.CPM100_ShutdownMaster(BOARD);
        if (ret != 0)
        {
            errstr = "Shutdown Error, = " + ret.ToString("D");
            MessageBox.Show(errstr);
        }
        else
        {
            Combo_Board.Enabled = true;
            Combo_Baud.Enabled = true;
            Combo_Node.Enabled = false;
            // Changing the index raises Combo_Baud_SelectedIndexChanged, which puts BAUD back to 0
            // and DelayTime back to 15.
            Combo_Baud.SelectedIndex = 0;
            Btn_Initial.Enabled = true;
            Btn_Initial.Visible = true;
            Btn_Shutdown.Enabled = false;
            Btn_AddNode.Enabled = false;
            // Visible is restored, but Enabled stays false until the next successful Initial
            // Master.
            Btn_AddNode.Visible = true;
            Btn_LoadEDS.Enabled = false;
            Btn_LoadEDS.Visible = true;
            Btn_Remove.Enabled = false;

            // All registrations are dropped, so after a restart every node must be added again.
            short i = 0;
            do
            {
                ISADD[i] = 0;
                i++;
            }
            while (i <= 128);
            List_EntryData.Items.Clear();
            Timer1.Enabled = false; 
        }
    }

    private void Btn_AddNode_Click(object sender, EventArgs e)
    {
        ret = CPM100.CPM100_AddNode(BOARD, NODE, 2, DelayTime, 200, BlockMode);     

        if (ret != 0)
        {
            errstr = "AddNode Error, = " + ret.ToString("D");
            MessageBox.Show(errstr);
        }
        else
        {
            // Sized for up to 8 mapping entries. Later PDOs reuse the array and rewrite only their
            // first entrybyte slots.
            UInt32[] entry = new UInt32[9];
            ISADD[NODE] = 1;        
            Btn_AddNode.Enabled = false;
            Btn_AddNode.Visible = false;
            Btn_LoadEDS.Enabled = false;
            Btn_LoadEDS.Visible = false;
            Btn_Remove.Enabled = true;      
            // The ID is 0x80 plus the node ID; for example, node 5 gives 0x85.
            CPM100.CPM100_SetEMCY_List(BOARD, NODE, (UInt16)(0x80 + NODE), BlockMode);//Install EMCY_List() 
            
            //RxPDO default
            byte entrybyte;
            UInt16 Count;
            UInt16 i,j;
            for (Count = 0; Count <= 3; Count++)
            {
                // IDs step by 0x100 from 0x200 + NODE. Node 5 gives 0x205, 0x305, 0x405 and 0x505
                // for PDOs 1 to 4.
                j = (UInt16)(0x200 + NODE + 0x100 * Count);
                if (Count == 0)
                {
                    entrybyte = 8;                   
                }
                else
                {
                    entrybyte = 4;                   
                }
                for (i = 0; i <= (entrybyte - 1); i++)
                {
                    if (Count == 0)
                    {
                        // First PDO: eight entries stepping by 0x100, from 0x62000108 to
                        // 0x62000808.
                        entry[i] = (UInt32)((0x62000108 + (0x100 * i)));
                    }
                    else
                    {
                        // The three later PDOs share one running offset, i + (Count-1)*4, which
                        // runs 0 to 11. For example, Count 2 and i 1 give 0x64110110 + 0x500 =
                        // 0x64110610.
                        entry[i] = (UInt32)((0x64110110 + (0x100 * (i + (Count - 1) * entrybyte))));
                    }
                } 
                // The fourth argument is 0 in this Rx loop and 1 in the Tx loop below. Count + 1
                // numbers the PDOs 1 to 4.
                CPM100.CPM100_InstallPDO_List(BOARD, NODE, j, 0, (UInt16)(Count + 1),
                                              0xFF, 0, entrybyte, entry, BlockMode); 
            }

            //TxPDO default
            for (Count = 0; Count <= 3; Count++)
            {
                // Same scheme starting from 0x180 + NODE: node 5 gives 0x185, 0x285, 0x385 and
                // 0x485. Entries start at 0x60000108 and 0x64010110.
                j = (UInt16)(0x180 + NODE + 0x100 * Count);
                if (Count == 0)
                {
                    entrybyte = 8;                    
                }
                else
                {
                    entrybyte = 4;                
                }
                for (i = 0; i <= (entrybyte - 1); i++)
                {
                    if (Count == 0)
                    {
                        entry[i] = (UInt32)(0x60000108 + (0x100 * i));
                    }
                    else
                    {
                        entry[i] = (UInt32)((0x64010110) + (0x100 * (i + (Count - 1) * entrybyte)));
                    }
                }  
                CPM100.CPM100_InstallPDO_List(BOARD, NODE, j, 1, (UInt16)(Count + 1), 
                                              0xFF, 0, entrybyte, entry,BlockMode); 
            }
        }
    }

    private void Btn_LoadEDS_Click(object sender, EventArgs e)
    {
        OpenFileDialog OpenFileDialog1 = new OpenFileDialog();
        OpenFileDialog1.Filter = "EDS files (*.eds)|*.eds";
        OpenFileDialog1.FilterIndex = 1;
        if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
        {
            // DelayTime and 200 are passed as in AddNode. No emergency ID or default PDO lists are
            // installed on this path.
            ret = CPM100.CPM100_EDS_Load(BOARD, NODE, OpenFileDialog1.FileName, 
                                         DelayTime, 200, BlockMode);               
            if (ret != 0)
            {
                MessageBox.Show("EDS File Load Error = " + ret.ToString("D"));
            }
            else
            {
                // Marked as registered just as after Add Node, so Remove Node treats both paths
                // alike.
                ISADD[NODE] = 1;
                Btn_AddNode.Enabled = false;
                Btn_AddNode.Visible = false;
                Btn_LoadEDS.Enabled = false;
                Btn_LoadEDS.Visible = false;
                Btn_Remove.Enabled = true;
            }
        }
    }

    private void Btn_Remove_Click(object sender, EventArgs e)
    {
        ret = CPM100.CPM100_RemoveNode(BOARD, NODE, BlockMode);   
        if (ret != 0)
        {
            errstr = "RemoveNode Error, = " + ret.ToString("D");
            MessageBox.Show(errstr);
        }
        else
        {
            // Clearing the flag lets Combo_Node_SelectedIndexChanged offer Add Node and Load EDS
            // again for this ID.
            ISADD[NODE] = 0;
            Btn_AddNode.Enabled = true;
            Btn_AddNode.Visible = true;
            Btn_LoadEDS.Enabled = true;
            Btn_LoadEDS.Visible = true;
            Btn_Remove.Enabled = false;
            List_EntryData.Items.Clear();
        }
    }

    private void UpdateList()
    {
        UInt16 emcy_id;
        // Holds up to 11 IDs. It is reused by the Tx query, which overwrites the Rx IDs once they
        // have been displayed.
        UInt16[] PDO_ID_Array = new UInt16[11];
        List_EntryData.Items.Clear();
        UInt16 i;
        byte state;
        ret = CPM100.CPM100_NMTGetState(BOARD, NODE, out state, BlockMode); 
        if (ret == 0)
        {
            string buffer = "NMT State:";
            // Only 0x04, 0x05 and 0x7F get a name. Any other state shows just "NMT State:".
            switch (state)
            {
                case 0x04:
                    buffer = buffer + " Stop mode";
                    break;
                case 0x05:
                    buffer = buffer + " Operation mode";
                    break;
                case 0x7F:
                    buffer = buffer + " Pre-operation mode";
                    break;  
            }
            List_EntryData.Items.Add(buffer);
        }
       
        ret = CPM100.CPM100_GetEMCYID(BOARD, NODE, out emcy_id, BlockMode); 
        // The emergency line is skipped when the query fails or reports ID 0.
        if (ret == 0 && emcy_id != 0)
        {
            byte[] emcy_data = new byte[9];
            byte emcy_dataleng;
            ret = CPM100.CPM100_ReadLastEMCY(BOARD, NODE,
                                           out emcy_dataleng,
                                           emcy_data, BlockMode);
            // An empty buffer (_15_CPM_DataEmpty) is treated like 0, and the data is still shown.
            if (ret == 0 | ret == CPM100._15_CPM_DataEmpty)
            {
                string buffer = "EMCY " + emcy_id.ToString("X") + " : ";
                // Always prints eight bytes, whatever emcy_dataleng reports.
                for (i = 0; i <= 7; i++)
                {
                    buffer = buffer + emcy_data[i].ToString("X2") + " ";
                }
                List_EntryData.Items.Add(buffer);
            }
        }

        //RxPDO
        byte RxPDOLeng;
        ret = CPM100.CPM100_GetRxPDOID(BOARD, NODE,out RxPDOLeng, PDO_ID_Array, BlockMode); 
        if (ret == 0)
        {          
            byte[] RxPDO_data = new byte[9];
            byte RxPDO_flag;
            byte RxPDO_dataleng;
            // RxPDOLeng - 1 is computed as int, so a count of 0 gives -1 and the loop does not run
            // instead of wrapping around.
            for (i = 0; i <= RxPDOLeng - 1; i++)
            {
                UInt16 j;
                // Zeroed before each read so a line starts from zeros, not from the previous PDO's
                // bytes.
                for (j = 0; j <= 7; j++)
                {
                    RxPDO_data[j] = 0;
                }

                ret = CPM100.CPM100_GetPDOLastData(BOARD, PDO_ID_Array[i],
                                                  out RxPDO_flag,
                                                  out RxPDO_dataleng,
                                                  RxPDO_data, BlockMode);
                if (ret == 0 | ret == CPM100._15_CPM_DataEmpty)
                {
                    string buffer = "RxPDO " + PDO_ID_Array[i].ToString("X") + " : ";
                    for (j = 0; j <= 7; j++)
                    {
                        buffer = buffer + RxPDO_data[j].ToString("X2") + " ";
                    }
                    List_EntryData.Items.Add(buffer);
                }
            }
        }

        //TxPDO
        byte TxPDOLeng;
        byte TxPDO_flag;
        byte TxPDO_datalen;
        // Same display as the Rx block, with lines prefixed "TxPDO".
        ret = CPM100.CPM100_GetTxPDOID(BOARD, NODE, out TxPDOLeng, PDO_ID_Array, BlockMode); 
        if (ret == 0)
        {         
            byte[] TxPDO_data = new byte[9];
            for (i = 0; i <= TxPDOLeng - 1; i++)
            {
                UInt16 j;
                for (j = 0; j <= 7; j++)
                {
                    TxPDO_data[j] = 0;
                }

                ret = CPM100.CPM100_GetPDOLastData(BOARD, PDO_ID_Array[i], out TxPDO_flag, out TxPDO_datalen, TxPDO_data, BlockMode);              

                if (ret == 0 | ret == CPM100._15_CPM_DataEmpty)
                {
                    string buffer = "TxPDO " + PDO_ID_Array[i].ToString("X") + " : ";
                    for (j = 0; j <= 7; j++)
                    {
                        buffer = buffer + TxPDO_data[j].ToString("X2") + " ";
                    }
                    List_EntryData.Items.Add(buffer);
                }
            }
        }
    }
    private void Timer1_Tick(object sender, EventArgs e)
    {
        // Runs on the UI thread every 500 ms while Timer1 is enabled, that is between Initial
        // Master and Shutdown, for whichever NODE is selected.
        UpdateList();
    }
}                  
}
