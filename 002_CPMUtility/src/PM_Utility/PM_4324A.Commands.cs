/*
 * Drives a power-meter control panel. Each command button fills a small little-endian buffer and
 * writes it to one index and subindex of the current node through MForm.API.SDOWriteData, and any
 * nonzero return counts as failure. The toggle buttons flip a cached bit in Module, write the
 * packed byte, and flip the bit back if the write fails, so Module keeps matching what was last
 * accepted. Logging goes in order: choosing a path creates the file, Start truncates it, writes
 * the CSV header and starts the timer, and each tick appends one row built from Module's cached
 * readings. The header and the rows add frequency columns under the same panel-visibility tests,
 * so the columns line up only while those panels keep their visibility.
 */
namespace CPMUtility.PM_Utility
{
    using System;
    using System.Reflection;
    using System.Windows.Forms;

    public partial class PM_4324A : UserControl
    {
        /// <summary>
        /// Sends a one-shot command and leaves the result to the device. Nothing cached in Module
        /// is cleared here, so the displayed energy values change only when new readings arrive.
        /// </summary>
        private void btnResetEnergy_Click(Object sender, EventArgs e)
        {
            UInt16 Pindex = 0;
            byte sIndex = 0;
            UInt16 Len = 0;
            UInt16 getLen;

            byte[] buffer = new byte[100];
            byte[] write_buffer = new byte[4];
            
            // Writing the single byte 'U' to 0x320D sub 1 triggers the energy-total reset (0x320C
            // holds the harmonic phase selectors). The padding bytes are not sent because Len is 1.
            Pindex = 0x320D; sIndex = 1; Len = 1;
            write_buffer[0] = (byte)'U';
            write_buffer[1] = (byte)'\0';
            write_buffer[2] = (byte)'\0';
            write_buffer[3] = (byte)'\0';

            // The 100-byte buffer and getLen are handed to the call for its reply, but they are
            // not read afterward here. Only the return code matters.
            int RST = MForm.API.SDOWriteData(MForm.API.NodeNo, Pindex, sIndex, Len, write_buffer, out getLen, buffer);
            if (RST != 0)
            {
                MessageBox.Show("Set Energy to 0 Error!!");
                return;
            }
        }

        #region SavePath
        /// <summary>
        /// Picks the CSV target and makes sure the file exists, which is what lets logging start.
        /// An open dialog is used with CheckFileExists off, so the user can type a new name as well
        /// as pick an existing file.
        /// </summary>
        private void btn_savePath_Click(object sender, EventArgs e)
        {
            OpenFileDialog saveDialog = new OpenFileDialog();
            saveDialog.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
            saveDialog.DefaultExt = "csv";
            saveDialog.Title = "Save Data File";
            saveDialog.CheckFileExists = false;
            saveDialog.InitialDirectory = System.Environment.CurrentDirectory;

            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                SavePath = saveDialog.FileName;
                try
                {

                    // Creating an empty file here matters because btn_StartLog_Click opens it with
                    // FileMode.Truncate, which fails on a missing file.
                    if (System.IO.File.Exists(SavePath) == false)
                    {
                        // File.Create returns an open FileStream. Closing it at once releases the
                        // handle so the later StreamWriter appends can open the file.
                        System.IO.File.Create(SavePath).Close();
                    }

                    tb_logFilePath.Text = SavePath;
                    // Start becomes clickable only after a path has been set, which keeps SavePath
                    // non-empty when logging begins. If an exception is thrown, SavePath has
                    // already changed but the text box and the button do not.
                    btn_StartLog.Enabled = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Save Path Error!!");
                }
            }
        }
        #endregion

        #region DataLog function
        /// <summary>
        /// Swaps the button states first, so a second Start cannot be pressed while logging runs.
        /// </summary>
        private void btn_StartLog_Click(object sender, EventArgs e)
        {
            btn_StartLog.Enabled = false;
            btn_StopLog.Enabled = true;
            System.IO.FileStream fs = null;
            try
            {               
                // Opening with Truncate cuts the old content to zero bytes, so the header written
                // next becomes the first line. If the open throws, the error is shown but the
                // header and the timer still go ahead.
                fs = new System.IO.FileStream(SavePath, System.IO.FileMode.Truncate, System.IO.FileAccess.ReadWrite);                  
            }
            catch (Exception err)
            {
                MessageBox.Show("清空檔案失敗：" + err.Message);
            }
            finally 
            {
                if (fs != null)
                    fs.Close(); 
            }

            //log file header
            saveLogFileHeader(SavePath);

            // The numeric box is read as seconds and turned into milliseconds. For example, 5
            // gives a 5000 ms tick. The box is locked so the interval cannot change during
            // logging, and Stop unlocks it again.
            Timer_DataLog.Interval = (int)numericSaveTime.Value * 1000;
            numericSaveTime.Enabled = false;
            Timer_DataLog.Enabled = true;
        }


        /// <summary>
        /// Appends one header line that names every column a tick row writes. Any write error is
        /// swallowed, so a missing header shows no message.
        /// </summary>
        private void saveLogFileHeader(String filePath)
        {
            //Log header
            String headerLog = "DateTime,";
            // Indices 0, 1 and 2 of each Module array map to the _a, _b and _c columns, and index
            // 3 maps to _avg or _tot. Each group has nine quantities in a fixed order that the
            // tick row repeats exactly.
            headerLog += "V_a,I_a,kW_a,kVAR_a,kVA_a,PF_a,kWh_a,kVARh_a,kVAh_a,V_b,I_b,kW_b,kVAR_b,kVA_b,PF_b,kWh_b,kVARh_b,kVAh_b,V_c,I_c,kW_c,kVAR_c,kVA_c,PF_c,kWh_c,kVARh_c,kVAh_c,V_avg,I_avg,kW_tot,kVAR_tot,kVA_tot,PF_tot,kWh_tot,kVARh_tot,kVAh_tot,";
            //Freq.
            if (panel_grpCh5.Visible)
                headerLog += "Freq_a,Freq_b,";
            // The frequency columns are added in two pairs, each tied to a panel's Visible flag.
            // Frequency[0] and [1] go with panel_grpCh5, and [2] and [3] go with panel_grpCh4,
            // just as in Timer_DataLog_Tick.
            if (panel_grpCh4.Visible)
                headerLog += "Freq_c,Freq_Max,";
                  
            // The writer is opened in append mode and disposed right after, so the file is not
            // held open between ticks.
            try
            {
                using (var sw = new System.IO.StreamWriter(filePath, true))
                {
                    sw.WriteLine(headerLog);
                }
            }
            catch
            {

            }
            
        }

        /// <summary>
        /// Reverses the Start button's changes. The file is left as it is, so a later Start
        /// truncates it again and writes a fresh header.
        /// </summary>
        private void btn_StopLog_Click(object sender, EventArgs e)
        {
            Timer_DataLog.Enabled = false;
            btn_StartLog.Enabled = true;
            btn_StopLog.Enabled = false;
            numericSaveTime.Enabled = true;
        }

        /// <summary>
        /// Appends one CSV row per tick from the values already cached in Module. The device is not
        /// queried here.
        /// </summary>
        private void Timer_DataLog_Tick(object sender, EventArgs e)
        {
            
            // If the selected node is no longer the one this panel shows, logging stops. Only the
            // timer is disabled, and the buttons and the interval box keep their logging state.
            if (Module.NodeID != MForm.API.NodeNo)
            {
                Timer_DataLog.Enabled = false;
            }
            else
            {
                String logData = String.Empty;
                String sPath = "";

                //log time
                if (System.IO.File.Exists(SavePath))
                    sPath = SavePath;

                // The timestamp is added only when the file exists. Its invariant format, for
                // example "2024/01/31 13:05:09", keeps the separators the same under any system
                // culture.
                if (sPath.Length > 0)
                    logData = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + ",";

                //回應資料
                logData += Module.Volt[0].ToString("#0.00000000") + "," + Module.Amp[0].ToString("#0.00000000") + "," +
                 Module.kW[0].ToString("#0.00000000") + "," + Module.kvar[0].ToString("#0.00000000") + "," + Module.kVA[0].ToString("#0.00000000") + "," + Module.PF[0].ToString("#0.00000000") + "," +
                 Module.kWh[0].ToString("#0.00000000") + "," + Module.kvarh[0].ToString("#0.00000000") + "," + Module.kVAh[0].ToString("#0.00000000") + "," +

                 Module.Volt[1].ToString("#0.00000000") + "," + Module.Amp[1].ToString("#0.00000000") + "," +
                 Module.kW[1].ToString("#0.00000000") + "," + Module.kvar[1].ToString("#0.00000000") + "," + Module.kVA[1].ToString("#0.00000000") + "," + Module.PF[1].ToString("#0.00000000") + "," +
                 Module.kWh[1].ToString("#0.00000000") + "," + Module.kvarh[1].ToString("#0.00000000") + "," + Module.kVAh[1].ToString("#0.00000000") + "," +

                 Module.Volt[2].ToString("#0.00000000") + "," + Module.Amp[2].ToString("#0.00000000") + "," +
                 Module.kW[2].ToString("#0.00000000") + "," + Module.kvar[2].ToString("#0.00000000") + "," + Module.kVA[2].ToString("#0.00000000") + "," + Module.PF[2].ToString("#0.00000000") + "," +
                 Module.kWh[2].ToString("#0.00000000") + "," + Module.kvarh[2].ToString("#0.00000000") + "," + Module.kVAh[2].ToString("#0.00000000") + "," +

                 Module.Volt[3].ToString("#0.00000000") + "," + Module.Amp[3].ToString("#0.00000000") + "," + Module.kW[3].ToString("#0.00000000") + "," +
                 Module.kvar[3].ToString("#0.00000000") + "," + Module.kVA[3].ToString("#0.00000000") + "," + Module.PF[3].ToString("#0.00000000") + "," +
                 Module.kWh[3].ToString("#0.00000000") + "," + Module.kvarh[3].ToString("#0.00000000") + "," + Module.kVAh[3].ToString("#0.00000000") + ","
                 ;

                //Freq.
                if (panel_grpCh5.Visible)
                    logData += Module.Frequency[0].ToString("#0.00000000") + "," + Module.Frequency[1].ToString("#0.00000000") + ",";
                

                // This uses the same visibility tests as saveLogFileHeader, so the row has as many
                // fields as the header. Every value uses "#0.00000000", so 230.5 becomes
                // "230.50000000" and 0.25 becomes "0.25000000", and each row ends with a trailing
                // comma.
                if (panel_grpCh4.Visible)
                    logData += Module.Frequency[2].ToString("#0.00000000") + "," + Module.Frequency[3].ToString("#0.00000000") + ",";


                // Write errors are ignored. A failed tick only drops that row, and the timer keeps
                // running.
                try
                {
                    using (var sw = new System.IO.StreamWriter(SavePath, true))
                    {
                        sw.WriteLine(logData);
                    }
                }
                catch
                {
                    
                }
            }

        }
        #endregion

        /// <summary>
        /// Toggles digital output 1. Both outputs share one byte at 0x6200 sub 1, so the write also
        /// resends output 2's cached state.
        /// </summary>
        private void btn_DO1_Click(object sender, EventArgs e)
        {
            UInt16 Pindex = 0, getLen = 0;            
            byte sIndex;
            UInt16 Len;
            byte[] buffer = new byte[100];
            byte[] write_buffer = new byte[4];

            // On和Off狀態改變
            Module.DO1_val ^= 0x01;

            // Len 1 sends only write_buffer[0]. The zero padding bytes are never transmitted.
            Pindex = 0x6200; sIndex = 1; Len = 1;

            // Bit 0 holds output 1 and bit 1 holds output 2. For example, DO1_val 1 and DO2_val 1
            // give 0x03, and DO1_val 0 and DO2_val 1 give 0x02. The values are expected to be 0 or
            // 1, so each one fills just its own bit.
            write_buffer[0] = (byte)((Module.DO1_val | (Module.DO2_val << 1)));
            write_buffer[1] = (byte)'\0';
            write_buffer[2] = (byte)'\0';
            write_buffer[3] = (byte)'\0';

            int RST = MForm.API.SDOWriteData(MForm.API.NodeNo, Pindex, sIndex, Len, write_buffer, out getLen, buffer);
            if (RST != 0)
            {
                MessageBox.Show("DO Error!!");
                // Flipping the bit again undoes the early toggle, so the cache matches the
                // device's last accepted state and the display is not updated.
                Module.DO1_val ^= 0x01;
                return;
            }

            textBox_DO1.Text = Module.DO1_val.ToString();

            // The button caption names the action the next click performs. When the output is on
            // (1), it reads "OFF" and the indicator is green.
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

            write_buffer[0] = (byte)((Module.DO1_val | (Module.DO2_val << 1)));
            write_buffer[1] = (byte)'\0';
            write_buffer[2] = (byte)'\0';
            write_buffer[3] = (byte)'\0';

            int RST = MForm.API.SDOWriteData(MForm.API.NodeNo, Pindex, sIndex, Len, write_buffer, out getLen, buffer);
            if (RST != 0)
            {
                MessageBox.Show("DO Error!!");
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



        /// <summary>
        /// Toggles power-on output 1, packed with power-on output 2 in the same two-bit layout as
        /// the DO byte, and sends it to 0x2010 sub 1. On success it asks the device to store its
        /// parameters.
        /// </summary>
        private void btn_PwrOn1_Click(object sender, EventArgs e)
        {
            UInt16 Pindex = 0, getLen = 0;
            byte sIndex;
            UInt16 Len;
            byte[] buffer = new byte[100];
            byte[] write_buffer = new byte[4];

            // On和Off狀態改變
            Module.PowerOn_DO1 ^= 0x01;

            Pindex = 0x2010; sIndex = 1; Len = 1;

            write_buffer[0] = (byte)((Module.PowerOn_DO1  | (Module.PowerOn_DO2 << 1)));
            write_buffer[1] = (byte)'\0';
            write_buffer[2] = (byte)'\0';
            write_buffer[3] = (byte)'\0';

            int RST = MForm.API.SDOWriteData(MForm.API.NodeNo, Pindex, sIndex, Len, write_buffer, out getLen, buffer);
            if (RST != 0)
            {
                MessageBox.Show("DO Error!!");
                // This rollback applies only to the first write. If the later save fails, the new
                // power-on value stays sent, cached and displayed.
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

            // These are the four ASCII bytes "save", sent with Len 4 to 0x1010 sub 1. That is the
            // CANopen store-parameters entry, which acts only on this signature.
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

        /// <summary>
        /// This mirrors btn_PwrOn1_Click for bit 1. Both handlers write the full byte, so the two
        /// settings must stay in step in Module.
        /// </summary>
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

        /// <summary>
        /// Sends the chosen combo entry to 0x320C as a one-byte value. The device subindex is one
        /// above Sub_Meter, so Sub_Meter 0 writes sub 1.
        /// </summary>
        private void buttonSelectModify_Click(object sender, EventArgs e)
        {
            UInt16 Pindex = 0;
            byte sIndex;
            UInt16 Len;
            UInt16 getLen;
            byte[] buffer = new byte[100];
            byte[] write_buffer = new byte[4];

            // HPhase is cached before the write and is not restored if the write fails. It then
            // holds the new choice even though the device may not.
            Module.HPhase = (byte)comboBoxSelect.SelectedIndex;

            Pindex = 0x320C;
            sIndex = (byte)(Sub_Meter+1);
            Len = 1;
            // SelectedIndex is cast to a byte unchecked. If nothing is selected, the -1 becomes
            // 255 and that is the value sent.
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
          
            // After a successful write, the other combo box is set to the same index so both
            // selectors show the value the device now holds.
            comboBoxSelect2.SelectedIndex = Module.HPhase;
        }

        /// <summary>
        /// This is the twin of buttonSelectModify_Click, driven by comboBoxSelect2, and it updates
        /// comboBoxSelect on success.
        /// </summary>
        private void buttonSelectModify2_Click(object sender, EventArgs e)
        {
            UInt16 Pindex = 0;
            byte sIndex;
            UInt16 Len;
            UInt16 getLen;
            byte[] buffer = new byte[100];
            byte[] write_buffer = new byte[4];

            Module.HPhase = (byte)comboBoxSelect2.SelectedIndex;

            Pindex = 0x320C;
            sIndex = (byte)(Sub_Meter + 1);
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

            comboBoxSelect.SelectedIndex = Module.HPhase;
        }

        /// <summary>
        /// Writes three 16-bit settings to 0x3217: sub 1 from the dip-limit box, sub 2 from the
        /// swell-limit box and sub 3 from the base-voltage box.
        /// </summary>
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

            Pindex = 0x3217;
            sIndex = 1;
            Len = 2;
            // The three texts were checked above, so these parses cannot throw.
            voltemp = UInt16.Parse(textBoxVoltageDipLimit.Text);         
            // Each value is split low byte first. For example, 230 becomes 0xE6, 0x00 and 300
            // becomes 0x2C, 0x01. Len 2 sends just these two bytes.
            write_buffer[0] = (byte)(voltemp & 0xff);
            write_buffer[1] = (byte)((voltemp>>8) & 0xff); 
            write_buffer[2] = (byte)'\0';
            write_buffer[3] = (byte)'\0';

            // A failed write shows a message but does not return. The writes for the remaining
            // subindices still run, so some subindices can end up updated while others are not.
            int RST = MForm.API.SDOWriteData(MForm.API.NodeNo, Pindex, sIndex, Len, write_buffer, out getLen, buffer);
            if (RST != 0)
            {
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

            // The last value goes to sub 3, which is the subindex buttonVolDipSwellDisable_Click
            // also clears.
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

        /// <summary>
        /// Clears the same three subindices of 0x3217 with a 16-bit zero, reusing one buffer and
        /// one Len of 2 for all three writes.
        /// </summary>
        private void buttonVolDipSwellDisable_Click(object sender, EventArgs e)
        {
            UInt16 Pindex = 0, getLen = 0;
            byte sIndex;
            UInt16 Len = 2;
            byte[] write_buffer = new byte[4];
            byte[] buffer = new byte[100];

            Pindex = 0x3217;
            sIndex = 1;
            // Both sent bytes are zero, so each of subs 1 to 3 receives the value 0.
            write_buffer[0] = 0;
            write_buffer[1] = 0;
            write_buffer[2] = (byte)'\0';
            write_buffer[3] = (byte)'\0';
            int RST = MForm.API.SDOWriteData(MForm.API.NodeNo, Pindex, sIndex, Len, write_buffer, out getLen, buffer);            
            if (RST != 0)
            {
                MessageBox.Show("Modify Fail!!");
            }

            // The buffer is not touched between writes, so subs 2 and 3 receive the same zero
            // value. As with the modify button, a failure does not stop the next write.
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

        /// <summary>
        /// Sends a reset command to 0x3217 sub 4. It uses the same 'U' byte as the energy reset,
        /// but here it is sent as two bytes.
        /// </summary>
        private void buttonResetDipCounts_Click(object sender, EventArgs e)
        {
            UInt16 Pindex = 0, getLen = 0;
            byte sIndex;
            UInt16 Len = 2;
            byte[] write_buffer = new byte[4];
            byte[] buffer = new byte[100];

            Pindex = 0x3217;
            sIndex = 4;            
            // With Len 2, the device receives 0x55 followed by 0x00.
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

        /// <summary>
        /// This is the same command as buttonResetDipCounts_Click, sent to sub 5 instead of sub 4.
        /// </summary>
        private void buttonResetSwellCounts_Click(object sender, EventArgs e)
        {
            UInt16 Pindex = 0, getLen = 0;
            byte sIndex;
            UInt16 Len = 2;
            byte[] write_buffer = new byte[4];
            byte[] buffer = new byte[100];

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

        /// <summary>
        /// Holds one module's cached settings and readings, which the panel reads when it builds
        /// log rows and fills the displays.
        /// </summary>
        public class Module_Info
        {
            public byte NodeID;
            public float Version;
            public byte HPhase;
            public float VTHD;
            public float ITHD;
            public UInt16 PT;
            public UInt16 CT;
            public byte Wire_mode;
            public byte EAA;
            public byte HPS;
            public byte DV;
            public byte Def_Freq;
            public byte Wire_Type;
            public byte Phase_Seq;
            public byte Mode_Type;
            /// <summary>
            /// The toggle handlers change DO1_val, DO2_val, PowerOn_DO1 and PowerOn_DO2 with XOR 1
            /// and pack them into bits 0 and 1. Each one is meant to hold only 0 or 1.
            /// </summary>
            public byte DO1_val;
            public byte DO2_val;
            public byte PowerOn_DO1;
            public byte PowerOn_DO2;
            /// <summary>
            /// Name starts as an empty string rather than null.
            /// </summary>
            public string Name = "";
            /// <summary>
            /// Each four-element array uses indices 0 to 2 for phases a to c and index 3 for the
            /// average or total, matching the log columns. Frequency's four slots map to Freq_a,
            /// Freq_b, Freq_c and Freq_Max.
            /// </summary>
            public float[] kW = new float[4];
            public float[] kWh = new float[4];
            public float[] Volt = new float[4];
            public float[] Amp = new float[4];
            public float[] kvar = new float[4];
            public float[] kVA = new float[4];
            public float[] PF = new float[4];
            public float[] kVAh = new float[4];
            public float[] kvarh = new float[4];
            public float[] Frequency = new float[4];
            public float[] VAngle = new float[3];
            public float[] IAngle = new float[3];
            public float[] PAngle = new float[3];
            /// <summary>
            /// VHDx and IHDx hold 30 entries each.
            /// </summary>
            public float[] VHDx = new float[30];
            public float[] IHDx = new float[30];
            public float[] nowDIP = new float[3];
            public float[] nowSwell = new float[3];
            public float[] totDIP = new float[3];
            public float[] totSwell = new float[3];
        }
}
