/*
 * Sends the PM_Utility page's relay, power-on, harmonic phase and voltage dip/swell settings to a
 * power meter by SDO, and appends its readings to a CSV file on a timer. Every write goes to
 * MForm.API.NodeNo, the node currently chosen in the main form, while the cached states and
 * readings live in Module. The relay and power-on handlers flip one cached bit and send the byte
 * that packs both channels. If the write fails they undo the flip; only after a successful write
 * do they update the page. The log timer writes only while Module.NodeID is still the chosen node.
 */
namespace CPMUtility.PM_Utility
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// The relay, power-on, harmonic phase, dip/swell and data log handlers of PM_Utility's
    /// models (PM-3112/3114/3133/3033-CPS).
    /// </summary>
    public partial class PM_Utility : UserControl
    {
        /// <summary>
        /// Writes one row in the column order of saveLogFileHeader: for three-phase models the
        /// a, b, c and avg/tot groups (plus frequency while its panel shows); for the others the
        /// a group, then b for 3112 and 3114, then c and d for 3114.
        /// </summary>
        private void Timer_DataLog_Tick(object sender, EventArgs e)
        {
            // Logging stops once the selected node is no longer this module's.
            if (Module.NodeID != MForm.API.NodeNo)
            {
                // The timer turns itself off rather than waiting, so choosing this node again does
                // not by itself resume logging.
                Timer_DataLog.Enabled = false;
                return;
            }
            int groups;
            // PM-3133 and PM-3033 match any name that contains them, while 3114 and 3112 must
            // equal the exact -CPS names. Such a name gives 4 groups, PM-3112-CPS gives 2, and any
            // other name gives 1.
            if (Module.Name.Contains("PM-3133") || Module.Name.Contains("PM-3033") || Module.Name == "PM-3114-CPS")
                groups = 4;
            else if (Module.Name == "PM-3112-CPS")
                groups = 2;
            else
                groups = 1;

            // InvariantCulture keeps the slashes as '/', because '/' in a custom format otherwise
            // becomes the culture's date separator.
            string logData = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + ",";
            for (int i = 0; i < groups; i++)
            {
                // Each group adds nine fields, each with eight decimals and a trailing comma, so
                // 220.5 becomes 220.50000000. Four groups give 36 fields after the time, and Volt
                // through kVAh need at least groups entries each.
                logData += Module.Volt[i].ToString("#0.00000000") + "," + Module.Amp[i].ToString("#0.00000000") + "," +
                 Module.kW[i].ToString("#0.00000000") + "," + Module.kvar[i].ToString("#0.00000000") + "," + Module.kVA[i].ToString("#0.00000000") + "," + Module.PF[i].ToString("#0.00000000") + "," +
                 Module.kWh[i].ToString("#0.00000000") + "," + Module.kvarh[i].ToString("#0.00000000") + "," + Module.kVAh[i].ToString("#0.00000000") + ",";
            }
            // The four frequencies follow only for the three-phase names and only while
            // panel_grpCh4 shows, so the header must use the same test for the columns to line up.
            // Every row ends with a comma.
            if ((Module.Name.Contains("PM-3133") || Module.Name.Contains("PM-3033")) && panel_grpCh4.Visible)
            {
                for (int i = 0; i < 4; i++) logData += Module.Frequency[i].ToString("#0.00000000") + ",";
            }
            try
            {
                // The file is opened in append mode and closed again on every tick. Any exception,
                // such as a locked file, drops that row and the timer keeps running.
                using (var sw = new System.IO.StreamWriter(SavePath, true))
                {
                    sw.WriteLine(logData);
                }
            }
            catch
            {
            }
        }

        private void btn_DO1_Click(object sender, EventArgs e)
        {
            UInt16 Pindex = 0, getLen = 0;            
            byte sIndex;
            UInt16 Len;
            byte[] buffer = new byte[100];
            byte[] write_buffer = new byte[4];

            // On和Off狀態改變
            Module.DO1_val ^= 0x01;

            // Both relays share 0x6200 sub 1 as bits 0 and 1, so each click sends both states: DO1
            // on and DO2 off gives 0x01, and both on gives 0x03.
            Pindex = 0x6200; sIndex = 1; Len = 1;

            write_buffer[0] = (byte)((Module.DO1_val | (Module.DO2_val << 1)));
            write_buffer[1] = (byte)'\0';
            write_buffer[2] = (byte)'\0';
            write_buffer[3] = (byte)'\0';

            // Any nonzero return code counts as a failed write.
            int RST = MForm.API.SDOWriteData(MForm.API.NodeNo, Pindex, sIndex, Len, write_buffer, out getLen, buffer);
            if (RST != 0)
            {
                MessageBox.Show("DO Error!!");
                // Undoing the flip keeps DO1_val equal to the last state the module accepted, and
                // the page is left as it was.
                Module.DO1_val ^= 0x01;
                return;
            }

            textBox_DO1.Text = Module.DO1_val.ToString();

            // The button names the next action, so it reads OFF, with the green image, while the
            // relay is on.
            if (Module.DO1_val == 0x01)
            {
                btn_DO1.Text = "OFF";
                PB_DO1.Image = global::CPMUtility.Properties.Resources.green_button;
            }
            else
            {
                btn_DO1.Text = "ON";
                PB_DO1.Image = global::CPMUtility.Properties.Resources.red_button;
            }
        }

        private void btn_DO2_Click(object sender, EventArgs e)
        {
            UInt16 Pindex = 0, getLen = 0;
            byte sIndex;
            UInt16 Len;
            byte[] buffer = new byte[100];
            byte[] write_buffer = new byte[4];

            // On和Off狀態改變
            Module.DO2_val ^= 0x01;

            Pindex = 0x6200; sIndex = 1; Len = 1;

            // DO2 is bit 1 of the same byte, so DO1's cached state is sent again unchanged.
            write_buffer[0] = (byte)((Module.DO1_val | (Module.DO2_val << 1)));
            write_buffer[1] = (byte)'\0';
            write_buffer[2] = (byte)'\0';
            write_buffer[3] = (byte)'\0';

            int RST = MForm.API.SDOWriteData(MForm.API.NodeNo, Pindex, sIndex, Len, write_buffer, out getLen, buffer);
            if (RST != 0)
            {
                MessageBox.Show("DO Error!!");
                // As with DO1, a failed write undoes the flip before anything on the page changes.
                Module.DO2_val ^= 0x01;
                return;
            }

            textBox_DO2.Text = Module.DO2_val.ToString();
            if (Module.DO2_val == 0x01)
            {
                btn_DO2.Text = "OFF";
                PB_DO2.Image = global::CPMUtility.Properties.Resources.green_button;
            }
            else
            {
                btn_DO2.Text = "ON";
                PB_DO2.Image = global::CPMUtility.Properties.Resources.red_button;
            }
        }

        private void btn_PwrOn1_Click(object sender, EventArgs e)
        {
            UInt16 Pindex = 0, getLen = 0;
            byte sIndex;
            UInt16 Len;
            byte[] buffer = new byte[100];
            byte[] write_buffer = new byte[4];

            // On和Off狀態改變
            Module.PowerOn_DO1 ^= 0x01;

            // 0x2010 sub 1 holds the power-on states with the same packing as the relays: bit 0
            // for channel 1 and bit 1 for channel 2.
            Pindex = 0x2010; sIndex = 1; Len = 1;

            write_buffer[0] = (byte)((Module.PowerOn_DO1  | (Module.PowerOn_DO2 << 1)));
            write_buffer[1] = (byte)'\0';
            write_buffer[2] = (byte)'\0';
            write_buffer[3] = (byte)'\0';

            int RST = MForm.API.SDOWriteData(MForm.API.NodeNo, Pindex, sIndex, Len, write_buffer, out getLen, buffer);
            if (RST != 0)
            {
                MessageBox.Show("DO Error!!");
                Module.PowerOn_DO1 ^= 0x01;
                return;
            }

            textBox_PwrOn1.Text = Module.PowerOn_DO1.ToString();
            if (Module.PowerOn_DO1 == 0x01)
                btn_PwrOn1.Text = "OFF";
            else
                btn_PwrOn1.Text = "ON";

            //Save to Flash
            Pindex = 0x1010; sIndex = 1; Len = 4;

            // 0x1010 sub 1 is CANopen's store-parameters entry, which takes the four ASCII bytes
            // of save. This runs only after the power-on write succeeded, and a failed save leaves
            // the new state sent and shown.
            write_buffer[0] = (byte)'s';
            write_buffer[1] = (byte)'a';
            write_buffer[2] = (byte)'v';
            write_buffer[3] = (byte)'e';
            RST = MForm.API.SDOWriteData(MForm.API.NodeNo, Pindex, sIndex, Len, write_buffer, out getLen, buffer);
            if (RST != 0)
            {
                System.Windows.Forms.MessageBox.Show("Save Error!!");
            }

        }

        private void btn_PwrOn2_Click(object sender, EventArgs e)
        {
            UInt16 Pindex = 0, getLen = 0;
            byte sIndex;
            UInt16 Len;
            byte[] buffer = new byte[100];
            byte[] write_buffer = new byte[4];

            // On和Off狀態改變
            Module.PowerOn_DO2 ^= 0x01;

            Pindex = 0x2010; sIndex = 1; Len = 1;

            // Same packing as btn_PwrOn1_Click, with channel 2 in bit 1.
            write_buffer[0] = (byte)((Module.PowerOn_DO1 | (Module.PowerOn_DO2 << 1)));
            write_buffer[1] = (byte)'\0';
            write_buffer[2] = (byte)'\0';
            write_buffer[3] = (byte)'\0';

            int RST = MForm.API.SDOWriteData(MForm.API.NodeNo, Pindex, sIndex, Len, write_buffer, out getLen, buffer);
            if (RST != 0)
            {
                MessageBox.Show("DO Error!!");
                Module.PowerOn_DO2 ^= 0x01;
                return;
            }

            textBox_PwrOn2.Text = Module.PowerOn_DO2.ToString();
            if (Module.PowerOn_DO2 == 0x01)
                btn_PwrOn2.Text = "OFF";
            else
                btn_PwrOn2.Text = "ON";

            //Save to Flash
            Pindex = 0x1010; sIndex = 1; Len = 4;

            // Same save to 0x1010 as for channel 1, reached only after the power-on write
            // succeeded.
            write_buffer[0] = (byte)'s';
            write_buffer[1] = (byte)'a';
            write_buffer[2] = (byte)'v';
            write_buffer[3] = (byte)'e';
            RST = MForm.API.SDOWriteData(MForm.API.NodeNo, Pindex, sIndex, Len, write_buffer, out getLen, buffer);
            if (RST != 0)
            {
                System.Windows.Forms.MessageBox.Show("Save Error!!");
            }
            
        }

        private void buttonSelectModify_Click(object sender, EventArgs e)
        {
            UInt16 Pindex = 0;
            byte sIndex;
            UInt16 Len;
            UInt16 getLen;
            byte[] buffer = new byte[100];
            byte[] write_buffer = new byte[4];

            // HPhase takes the new index before the write and keeps it even when the write fails.
            Module.HPhase = (byte)comboBoxSelect.SelectedIndex;

            // PM_Utility's models keep the harmonic phase in 0x320B sub 5, where ChartInitial reads it.
            Pindex = 0x320B;
            sIndex = 5;
            Len = 1;
            // The selected index is sent in one byte as the phase code; with nothing selected, -1
            // would become 255.
            write_buffer[0] = (byte)comboBoxSelect.SelectedIndex;
            write_buffer[1] = (byte)'\0';
            write_buffer[2] = (byte)'\0';
            write_buffer[3] = (byte)'\0';
           
            int RST = MForm.API.SDOWriteData(MForm.API.NodeNo, Pindex, sIndex, Len, write_buffer, out getLen, buffer);
            if (RST != 0)
            {
                MessageBox.Show("Modify Fail!!");
                return;
            }
          
            // The second selector is set to match only after a successful write, so both selectors
            // show the same phase.
            comboBoxSelect2.SelectedIndex = Module.HPhase;
        }

        private void buttonSelectModify2_Click(object sender, EventArgs e)
        {
            UInt16 Pindex = 0;
            byte sIndex;
            UInt16 Len;
            UInt16 getLen;
            byte[] buffer = new byte[100];
            byte[] write_buffer = new byte[4];

            Module.HPhase = (byte)comboBoxSelect2.SelectedIndex;

            Pindex = 0x320B;
            sIndex = 5;
            Len = 1;
            write_buffer[0] = (byte)comboBoxSelect2.SelectedIndex;
            write_buffer[1] = (byte)'\0';
            write_buffer[2] = (byte)'\0';
            write_buffer[3] = (byte)'\0';
            int RST = MForm.API.SDOWriteData(MForm.API.NodeNo, Pindex, sIndex, Len, write_buffer, out getLen, buffer);
            if (RST != 0)
            {
                MessageBox.Show("Modify Fail!!");
                return;
            }

            // Mirror of buttonSelectModify_Click: on success the first selector is set to match.
            comboBoxSelect.SelectedIndex = Module.HPhase;
        }

        private void buttonModifyVoltageDipSwell_Click(object sender, EventArgs e)
        {
            UInt16 Pindex = 0;
            byte sIndex;
            UInt16 Len;
            UInt16 getLen;
            byte[] buffer = new byte[100];
            byte[] write_buffer = new byte[4];
            UInt16 voltemp;

            // Nothing is sent unless all three texts are numbers from 0 to 65535, so the limits
            // are never left partly applied.
            if (!UInt16.TryParse(textBoxVoltageDipLimit.Text, out voltemp) || !UInt16.TryParse(textBoxVoltageSwellLimit.Text, out voltemp) || !UInt16.TryParse(textBoxBaseVoltageDipSwell.Text, out voltemp))
            {
                MessageBox.Show("Modify Fail!!");
                return;
            }

            // Sub 1 takes the dip limit, sub 2 the swell limit and sub 3 the base voltage, each as
            // two bytes with the low byte first: 230 sends 0xE6 0x00 and 300 sends 0x2C 0x01.
            Pindex = 0x3217;
            sIndex = 1;
            Len = 2;
            // The three texts were checked above, so these parses cannot throw.
            voltemp = UInt16.Parse(textBoxVoltageDipLimit.Text);         
            write_buffer[0] = (byte)(voltemp & 0xff);
            write_buffer[1] = (byte)((voltemp>>8) & 0xff); 
            write_buffer[2] = (byte)'\0';
            write_buffer[3] = (byte)'\0';

            int RST = MForm.API.SDOWriteData(MForm.API.NodeNo, Pindex, sIndex, Len, write_buffer, out getLen, buffer);
            if (RST != 0)
            {
                // A failed write shows a message, and the next sub-index is still sent.
                MessageBox.Show("Modify Fail!!");
            }

            Pindex = 0x3217;
            sIndex = 2;
            Len = 2;
            voltemp = UInt16.Parse(textBoxVoltageSwellLimit.Text);
            write_buffer[0] = (byte)(voltemp & 0xff);
            write_buffer[1] = (byte)((voltemp >> 8) & 0xff);
            write_buffer[2] = (byte)'\0';
            write_buffer[3] = (byte)'\0';
            RST = MForm.API.SDOWriteData(MForm.API.NodeNo, Pindex, sIndex, Len, write_buffer, out getLen, buffer);
            if (RST != 0)
            {
                MessageBox.Show("Modify Fail!!");
            }

            Pindex = 0x3217;
            sIndex = 3;
            Len = 2;
            voltemp = UInt16.Parse(textBoxBaseVoltageDipSwell.Text);            
            write_buffer[0] = (byte)(voltemp & 0xff);
            write_buffer[1] = (byte)((voltemp >> 8) & 0xff);
            write_buffer[2] = (byte)'\0';
            write_buffer[3] = (byte)'\0';

            RST = MForm.API.SDOWriteData(MForm.API.NodeNo, Pindex, sIndex, Len, write_buffer, out getLen, buffer);
            if (RST != 0)
            {
                MessageBox.Show("Modify Fail!!");
            }            
        }

        private void buttonVolDipSwellDisable_Click(object sender, EventArgs e)
        {
            UInt16 Pindex = 0, getLen = 0;
            byte sIndex;
            UInt16 Len = 2;
            byte[] write_buffer = new byte[4];
            byte[] buffer = new byte[100];

            // The same zeroed bytes, with Len 2, go to sub 1, 2 and 3 in turn. This sets the dip
            // limit, swell limit and base voltage to 0.
            Pindex = 0x3217;
            sIndex = 1;
            write_buffer[0] = 0;
            write_buffer[1] = 0;
            write_buffer[2] = (byte)'\0';
            write_buffer[3] = (byte)'\0';
            int RST = MForm.API.SDOWriteData(MForm.API.NodeNo, Pindex, sIndex, Len, write_buffer, out getLen, buffer);            
            // Each failure shows its own message, and the remaining sub-indexes are still sent.
            if (RST != 0)
            {
                MessageBox.Show("Modify Fail!!");
            }

            Pindex = 0x3217;
            sIndex =2;
            RST = MForm.API.SDOWriteData(MForm.API.NodeNo, Pindex, sIndex, Len, write_buffer, out getLen, buffer);
            if (RST != 0)
            {
                MessageBox.Show("Modify Fail!!");
            }

            Pindex = 0x3217;
            sIndex = 3;
            RST = MForm.API.SDOWriteData(MForm.API.NodeNo, Pindex, sIndex, Len, write_buffer, out getLen, buffer);

            if (RST != 0)
            {
                MessageBox.Show("Modify Fail!!");
                return;
            }
        }

        private void buttonResetDipCounts_Click(object sender, EventArgs e)
        {
            UInt16 Pindex = 0, getLen = 0;
            byte sIndex;
            UInt16 Len = 2;
            byte[] write_buffer = new byte[4];
            byte[] buffer = new byte[100];

            // Sub 4 gets ASCII U followed by a zero byte, since Len is 2 and only the first two
            // buffer bytes are sent.
            Pindex = 0x3217;
            sIndex = 4;            
            write_buffer[0] = (byte)'U';
            write_buffer[1] = (byte)'\0';
            write_buffer[2] = (byte)'\0';
            write_buffer[3] = (byte)'\0';
            int RST = MForm.API.SDOWriteData(MForm.API.NodeNo, Pindex, sIndex, Len, write_buffer, out getLen, buffer);            

            if (RST != 0)
            {
                MessageBox.Show("Modify Fail!!");
                return;
            }
        }

        private void buttonResetSwellCounts_Click(object sender, EventArgs e)
        {
            UInt16 Pindex = 0, getLen = 0;
            byte sIndex;
            UInt16 Len = 2;
            byte[] write_buffer = new byte[4];
            byte[] buffer = new byte[100];

            // Sub 5 gets the same two bytes as the dip count reset.
            Pindex = 0x3217;
            sIndex = 5;
            write_buffer[0] = (byte)'U';
            write_buffer[1] = (byte)'\0';
            write_buffer[2] = (byte)'\0';
            write_buffer[3] = (byte)'\0';
            int RST = MForm.API.SDOWriteData(MForm.API.NodeNo, Pindex, sIndex, Len, write_buffer, out getLen, buffer);

            if (RST != 0)
            {
                MessageBox.Show("Modify Fail!!");
                return;
            }
        }
    }
}
