/*
 * A Windows Forms control that shows and configures one meter module, talking to it through the
 * SDO read and write calls and the node number that the main form's API exposes. The constructor
 * strips the optional tab pages. Load reads the node number, adds back the pages that the module
 * name supports, and fills the wiring, relay, firmware and phase fields from single SDO reads. The
 * START button toggles a thread-pool timer: each 500 ms tick looks up the selected tab on the UI
 * thread and then refreshes only that page. Modify writes the ratio and wiring settings, then
 * polls until the meter reports the new wiring type. All handlers share the Module object, and
 * START depends on Load having created the timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Management;
using System.Reflection;

namespace CPMUtility.PM_Utility
{
    public partial class PM_Utility : UserControl
    {
        /// <summary>
        /// Per-module state shared by every handler: name, node number, wiring type, relay and
        /// power-on bits, firmware version and the ratios last written. Load and Modify fill it,
        /// and the tick reads NodeID from it.
        /// </summary>
        private Module_Info Module = new Module_Info();
        /// <summary>
        /// Owning form. Every SDO call goes through its API object and targets its current NodeNo,
        /// so the control always talks to whichever node the main form has selected.
        /// </summary>
        private CPMUtility MForm;
        //---------------
        private bool start_flag = false;
        private string SavePath;
        //---------------
        private System.Threading.Timer Timer_GetData = null;
        /// <summary>
        /// Takes the owning form and the module name that later decides which pages and controls
        /// apply. Device I/O waits until Load.
        /// </summary>
        public PM_Utility(CPMUtility main_form, string mname)
        {
            // Must run first, because the tab pages removed below are created here.
            InitializeComponent();
            MForm = main_form;
            this.Module.Name = mname;

            //tabControl2
            if (this.tabControl2.TabPages.Contains(tabPageDoRelay))
            {
                // Each optional page is removed so that Load can add back only the pages the
                // module name supports. The Contains checks make each removal a no-op if the
                // designer left a page out.
                this.tabControl2.TabPages.Remove(this.tabPageDoRelay);
            }
            if (this.tabControl2.TabPages.Contains(tabPageAnalysisInformation))
            {
                this.tabControl2.TabPages.Remove(this.tabPageAnalysisInformation);
            }
            if (this.tabControl2.TabPages.Contains(tabPageHarmonics))
            {
                this.tabControl2.TabPages.Remove(this.tabPageHarmonics);
            }
            if (this.tabControl2.TabPages.Contains(tabPageVoltageDipSwell))
            {
                this.tabControl2.TabPages.Remove(this.tabPageVoltageDipSwell);
            }
            if (this.tabControl2.TabPages.Contains(this.tabPageExpertMode))
            {
                // The expert page is removed and never added back in this code.
                this.tabControl2.TabPages.Remove(this.tabPageExpertMode);
            }
            // The logging and energy-reset buttons stay disabled until START turns polling on;
            // START enables the log group and the reset button.
            btn_StartLog.Enabled = false;
            btn_StopLog.Enabled = false;
            btnResetEnergy.Enabled = false;
        }
        /// <summary>
        /// Toggles polling, using start_flag as the only record of the current state. Each branch
        /// swaps the button image, the status lamp and the text, and enables either the live-data
        /// controls or the settings group, never both. Timer_GetData is created in Load, so Load
        /// must run before the first click.
        /// </summary>
        private void Btn_START_Click(object sender, EventArgs e)
        {
            if (start_flag == true)
            {
                this.Btn_START.BackgroundImage = global::CPMUtility.Properties.Resources.start;
                this.start_flag = false;
                this.pictureBoxStatus.Image = global::CPMUtility.Properties.Resources.red_button;
                this.labelConnStatusStr.Text = "Disconnected";
                this.btnResetEnergy.Enabled = false;
                this.gb_dataLog.Enabled = false;
                this.groupBoxPMInfoWrite.Enabled = true;
                // An infinite due time parks the timer without disposing it, so the next click can
                // restart it. The settings group is re-enabled here, which allows Modify's SDO
                // writes again.
                Timer_GetData.Change(System.Threading.Timeout.Infinite, 0);
            }
            else
            {
                this.Btn_START.BackgroundImage = global::CPMUtility.Properties.Resources.stop;
                this.start_flag = true;
                this.pictureBoxStatus.Image = global::CPMUtility.Properties.Resources.green_button;
                this.labelConnStatusStr.Text = "Connected";
                this.btnResetEnergy.Enabled = true;
                this.gb_dataLog.Enabled = true;
                // Settings are locked while polling, so Modify's blocking writes and wait loop
                // cannot run alongside the timer's reads.
                this.groupBoxPMInfoWrite.Enabled = false;
                // The first tick fires at once and then every 500 ms on a thread-pool thread.
                // System.Threading.Timer does not wait for a running callback to finish, so a tick
                // that takes longer than 500 ms can overlap the next one.
                Timer_GetData.Change(0, 500);
            }
        }

        /// <summary>
        /// Runs once, when the control first loads. It adapts the pages and labels to the module
        /// name and reads the static device information with one SDO read per value.
        /// </summary>
        private void PM_Utility_Load(object sender, EventArgs e)
        {
            // Records the node that was current at load. The tick polls only while the main form's
            // NodeNo still equals this value.
            this.Module.NodeID = MForm.API.NodeNo;
            this.pictureBoxStatus.Image = global::CPMUtility.Properties.Resources.red_button;
            // Created with no due time, so no tick fires until START calls Change.
            this.Timer_GetData = new System.Threading.Timer(this.Timer_GetData_Tick);
            // The first pair of names gets the relay page and hides channel panels 4 and 5. The
            // first name of the pair additionally hides panels 1 and 2 and the channel 3 and 4
            // labels.
            if (this.Module.Name == "PM-3112-CPS" || this.Module.Name == "PM-3114-CPS")
            {
                if(this.Module.Name == "PM-3112-CPS")
                {
                    this.panel_grpCh1.Visible = false;
                    this.panel_grpCh2.Visible = false;
                    this.labelCh3.Visible = false;
                    this.labelCh4.Visible = false;
                }
                if (!this.tabControl2.TabPages.Contains(this.tabPageDoRelay))
                {
                    this.tabControl2.TabPages.Add(tabPageDoRelay);
                }

                this.panel_grpCh4.Visible = false;
                this.panel_grpCh5.Visible = false;
            }
            else if (this.Module.Name == "PM-3133-CPS" || this.Module.Name == "PM-3033-CPS")
            {
                
                // Of the second pair, only the first name gets the relay page. Both names get the
                // analysis page.
                if (!this.tabControl2.TabPages.Contains(this.tabPageDoRelay) && this.Module.Name == "PM-3133-CPS")
                {
                    this.tabControl2.TabPages.Add(tabPageDoRelay);
                }
                if (!this.tabControl2.TabPages.Contains(this.tabPageAnalysisInformation))
                {
                    this.tabControl2.TabPages.Add(tabPageAnalysisInformation);
                }
                // CheckMCU returns the status of an SDO read. The harmonics and dip/swell pages
                // appear only when that read returns 0, and because it is called once per page,
                // two separate device reads happen here.
                if (!this.tabControl2.TabPages.Contains(this.tabPageHarmonics) && (this.CheckMCU() == 0))
                {
                    this.tabControl2.TabPages.Add(tabPageHarmonics);
                }
                if (!this.tabControl2.TabPages.Contains(this.tabPageVoltageDipSwell) && (this.CheckMCU() == 0))
                {
                    this.tabControl2.TabPages.Add(this.tabPageVoltageDipSwell);
                }
                // For the second pair, the four channel rows are relabelled as the three phases
                // plus an average or total.
                this.labelCh1.Text = "Channel A:";
                this.labelCh2.Text = "Channel B:";
                this.labelCh3.Text = "Channel C:";
                this.labelCh4.Text = "AvgTotal:";

                // Selecting index 0 gives the harmonic, phase and THD selectors a defined choice
                // before any tick reads them.
                comboBoxHarmonicUnit.SelectedIndex = 0;
                comboBoxHarmonicUnit2.SelectedIndex = 0;

                comboBoxSelect.SelectedIndex = 0;
                comboBoxSelect2.SelectedIndex = 0;
                comboBoxIVTHD.SelectedIndex = 0;

                // Sets up the chart. This runs only for the second pair of names.
                this.ChartInitial(); //initial chart
            }

            ushort index;
            byte subindex;
            uint pErrorCode;
            // One 100-byte buffer is reused for every read in Load. The return value and
            // pErrorCode are not checked, so each decode works on whatever the buffer holds after
            // the call.
            byte[] dataReaded = new byte[100];

            textBoxMeterType.Enabled = true;
            textBoxMeterType.Text = Module.Name;

            if (this.Module.Name == "PM-3112-CPS" || this.Module.Name == "PM-3114-CPS")
            {
                this.textBoxWiringType.Text = "N/A";
            }
            else if (this.Module.Name == "PM-3133-CPS" || this.Module.Name == "PM-3033-CPS")
            {
                // Object 0x320D, subindex 1 holds the wiring type code. It is read only for the
                // second pair; the first pair shows "N/A".
                index = 0x320D;
                subindex = 0x01;
                MForm.API.SDOReadData(MForm.API.NodeNo, index, subindex, out pErrorCode, dataReaded);
                this.Module.Wire_Type = dataReaded[0];
                this.textBoxWiringType.Enabled = true;
                // Codes 9 to 16 map to wiring names, for example 13 gives "3P4W" and 15 gives
                // "3P3W3CT(HW)". Any other value shows the first two buffer bytes in hex, so bytes
                // 0x11 and 0x00 display as "11 00".
                switch (this.Module.Wire_Type)
                {
                    case 9:
                        this.textBoxWiringType.Text = "1P2W";
                        break;
                    case 10:
                        this.textBoxWiringType.Text = "1P3W";
                        break;
                    case 11:
                        this.textBoxWiringType.Text = "3P3W2CT";
                        break;
                    case 12:
                        this.textBoxWiringType.Text = "3P3W3CT";
                        break;
                    case 13:
                        this.textBoxWiringType.Text = "3P4W";
                        break;
                    case 14:
                        this.textBoxWiringType.Text = "3P3W2CT(HW)";
                        break;
                    case 15:
                        this.textBoxWiringType.Text = "3P3W3CT(HW)";
                        break;
                    case 16:
                        this.textBoxWiringType.Text = "3P4W(HW)";
                        break;
                    default:
                        this.textBoxWiringType.Text = dataReaded[0].ToString("X2") + " " + dataReaded[1].ToString("X2");
                        break;
                }
            }

            // Relay state is read for both names of the first pair and the first name of the
            // second pair, which are the names that get the relay page.
            if (this.Module.Name == "PM-3112-CPS" || this.Module.Name == "PM-3114-CPS" || this.Module.Name == "PM-3133-CPS")
            {
                index = 0x6200;
                subindex = 0x01;
                MForm.API.SDOReadData(MForm.API.NodeNo, index, subindex, out pErrorCode, dataReaded);
                // Object 0x6200, subindex 1 packs both outputs into one byte: bit 0 is DO1 and bit
                // 1 is DO2. For example, 0x02 gives DO1 = 0 and DO2 = 1.
                this.Module.DO1_val = (byte)(dataReaded[0] & 0x1);
                this.Module.DO2_val = (byte)((dataReaded[0] >> 1) & 0x1);

                index = 0x2010;
                subindex = 0x01;
                MForm.API.SDOReadData(MForm.API.NodeNo, index, subindex, out pErrorCode, dataReaded);
                // Object 0x2010, subindex 1 holds the power-on states with the same bit layout as
                // the live outputs.
                this.Module.PowerOn_DO1 = (byte)(dataReaded[0] & 0x1);
                this.Module.PowerOn_DO2 = (byte)((dataReaded[0] >> 1) & 0x1);

                this.textBox_DO1.Text = this.Module.DO1_val.ToString();
                this.textBox_DO2.Text = this.Module.DO2_val.ToString();
                this.textBox_PwrOn1.Text = this.Module.PowerOn_DO1.ToString();
                this.textBox_PwrOn2.Text = this.Module.PowerOn_DO2.ToString();

                // Each button is labelled with the action it would take, so an output that is on
                // shows "OFF" next to a green lamp.
                if (this.Module.DO1_val == 1)
                {
                    this.btn_DO1.Text = "OFF";
                    this.PB_DO1.Image = global::CPMUtility.Properties.Resources.green_button;
                }
                else
                {
                    this.btn_DO1.Text = "ON";
                    this.PB_DO1.Image = global::CPMUtility.Properties.Resources.red_button;
                }

                if (this.Module.DO2_val == 1)
                {
                    this.btn_DO2.Text = "OFF";
                    this.PB_DO2.Image = global::CPMUtility.Properties.Resources.green_button;
                }
                else
                {
                    this.btn_DO2.Text = "ON";
                    this.PB_DO2.Image = global::CPMUtility.Properties.Resources.red_button;
                }

                // The power-on buttons follow the same inverted labelling, without lamps.
                if (this.Module.PowerOn_DO1 == 1)
                {
                    this.btn_PwrOn1.Text = "OFF";
                }
                else
                {
                    this.btn_PwrOn1.Text = "ON";
                }

                if (this.Module.PowerOn_DO2 == 1)
                {
                    this.btn_PwrOn2.Text = "OFF";
                }
                else
                {
                    this.btn_PwrOn2.Text = "ON";
                }
            }

            //get FW info
            index = 0x100A;
            // Object 0x100A, subindex 0 is read for every module name.
            subindex = 0x00;
            MForm.API.SDOReadData(MForm.API.NodeNo, index, subindex, out pErrorCode, dataReaded);
            // The whole 100-byte buffer is decoded with the system's default code page, so the
            // string also carries whatever bytes follow the version text.
            string strVer = System.Text.Encoding.Default.GetString(dataReaded);            
            this.textBoxFirmwareVer.Enabled = true;
            // The firmware version is read as text and only its first four characters are parsed
            // as a number, with a dot as the decimal separator whatever the culture. A failed read
            // or a reply that is no number leaves it 0.
            float.TryParse(strVer.Substring(0, 4), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out this.Module.Version);
            // The float is formatted with the current culture, so a version parsed as 1.02 may
            // display with a comma on some systems.
            this.textBoxFirmwareVer.Text = this.Module.Version.ToString();
            // Clears the buffer after the version read, so leftover version text cannot reach the
            // phase-sequence decode.
            Array.Clear(dataReaded, 0, dataReaded.Length);

            if (this.Module.Name == "PM-3112-CPS" || this.Module.Name == "PM-3114-CPS")
            {
                this.textBoxPhaseSequence.Text = "N/A";
            }
            else if (this.Module.Name == "PM-3133-CPS" || this.Module.Name == "PM-3033-CPS")
            {
                // Object 0x320D, subindex 2 holds the phase sequence: 0 shows "Negative", 1 shows
                // "Positive", and any other value leaves the box empty.
                index = 0x320D;
                subindex = 0x02;
                MForm.API.SDOReadData(MForm.API.NodeNo, index, subindex, out pErrorCode, dataReaded);
                this.Module.Phase_Seq = dataReaded[0];
                this.textBoxPhaseSequence.Enabled = true;
                switch (this.Module.Phase_Seq)
                {
                    case 0:
                        this.textBoxPhaseSequence.Text = "Negative";
                        break;
                    case 1:
                        this.textBoxPhaseSequence.Text = "Positive";
                        break;
                    default:
                        this.textBoxPhaseSequence.Text = "";
                        break;
                }
            }

            // The displayed-voltage and wiring-mode selectors are disabled for the first pair. For
            // the second pair they start at index 0, which is what Modify writes if the user
            // changes nothing.
            if (this.Module.Name == "PM-3112-CPS" || this.Module.Name == "PM-3114-CPS")
            {
                this.comboBoxDisplayedVolt.Enabled = false;
                this.comboBoxWiringMode.Enabled = false;
            }
            else if (this.Module.Name == "PM-3133-CPS" || this.Module.Name == "PM-3033-CPS")
            {
                this.comboBoxDisplayedVolt.SelectedIndex = 0;
                this.comboBoxWiringMode.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Reads object 0x3211, subindex 0 and returns the API status code, discarding the data.
        /// Load treats 0 as the condition for adding the harmonics and dip/swell pages.
        /// </summary>
        private int CheckMCU()
        {
            ushort index;
            byte subindex;
            uint pErrorCode;
            byte[] obj_Data = new byte[100];
            index = 0x3211;
            subindex = 0x00;
            int chk = MForm.API.SDOReadData(MForm.API.NodeNo, index, subindex, out pErrorCode, obj_Data);
            return chk;
        }

        /// <summary>
        /// Writes the ratio settings and, for the second pair, the displayed-voltage and wiring
        /// settings, all synchronously on the UI thread. It then waits for and shows the wiring
        /// type the meter reports. Every write failure shows a message box and the remaining writes
        /// still go ahead.
        /// </summary>
        private void buttonModify_Click(object sender, EventArgs e)
        {
            ushort index;
            byte subindex;
            ushort Length;
            ushort pAbortCode;
            uint errorCode;
            byte[] DataWrite = new byte[4];
            byte[] dataReaded = new byte[100];

            // Refresh repaints at once, so the busy image is visible before the blocking SDO calls
            // start.
            this.pictureModify.Image = global::CPMUtility.Properties.Resources.loadinfo_net;
            this.Refresh();

            // The PT ratio is sent as a fixed-point value scaled by 100, so 1.5 is sent as 150.
            // The cast to ushort truncates, so 2.345 becomes 234; the product is taken in decimal,
            // so 1.15 becomes 115, not 114.
            this.Module.PT = (ushort)(this.numericUpDownPTRatio.Value * 100);
            // The CT ratio is truncated to a whole number, so 12.7 is sent as 12. A decimal value
            // outside the ushort range makes either cast throw OverflowException, so a PT ratio
            // above 655.35 cannot be sent.
            this.Module.CT = (ushort)this.numericUpDownCTRatio.Value;
            if (this.Module.Name == "PM-3112-CPS" || this.Module.Name == "PM-3114-CPS")
            {
                // The first pair takes the ratios at object 0x3209: subindex 1 for PT and subindex
                // 2 for CT, each as a 2-byte value.
                index = 0x3209;
                subindex = 0x01;
                Length = 0x02;
                // The value goes low byte first. PT 150 becomes 0x96 0x00, and 1000 becomes 0xE8
                // 0x03. Length 2 means the two zero bytes that follow are not part of the value.
                DataWrite[0] = (byte)(this.Module.PT % 256);
                DataWrite[1] = (byte)(this.Module.PT / 256);
                DataWrite[2] = 0;
                DataWrite[3] = 0;
                int chk = MForm.API.SDOWriteData(MForm.API.NodeNo, index, subindex, Length, DataWrite, out pAbortCode, dataReaded);
                if (chk != 0)
                {
                    MessageBox.Show("Setting Error!!");
                }

                index = 0x3209;
                subindex = 0x02;
                Length = 0x02;
                DataWrite[0] = (byte)(this.Module.CT % 256);
                DataWrite[1] = (byte)(this.Module.CT / 256);
                DataWrite[2] = 0;
                DataWrite[3] = 0;
                chk = MForm.API.SDOWriteData(MForm.API.NodeNo, index, subindex, Length, DataWrite, out pAbortCode, dataReaded);
                if (chk != 0)
                {
                    MessageBox.Show("Setting Error!!");
                }
            }
            else if (this.Module.Name == "PM-3133-CPS" || this.Module.Name == "PM-3033-CPS")
            {
                // The second pair takes the same two ratios at object 0x320B, subindices 1 and 2,
                // with the same little-endian layout.
                index = 0x320B;
                subindex = 0x01;
                Length = 0x02;
                DataWrite[0] = (byte)(this.Module.PT % 256);
                DataWrite[1] = (byte)(this.Module.PT / 256);
                DataWrite[2] = 0;
                DataWrite[3] = 0;
                int chk = MForm.API.SDOWriteData(MForm.API.NodeNo, index, subindex, Length, DataWrite, out pAbortCode, dataReaded);
                if (chk != 0)
                {
                    MessageBox.Show("PT ratio Setting Error!!");
                }

                index = 0x320B;
                subindex = 0x02;
                Length = 0x02;
                DataWrite[0] = (byte)(this.Module.CT % 256);
                DataWrite[1] = (byte)(this.Module.CT / 256);
                DataWrite[2] = 0;
                DataWrite[3] = 0;
                chk = MForm.API.SDOWriteData(MForm.API.NodeNo, index, subindex, Length, DataWrite, out pAbortCode, dataReaded);
                if (chk != 0)
                {
                    MessageBox.Show("CT ratio Setting Error!!");
                }
            }

            if (this.Module.Name == "PM-3133-CPS" || this.Module.Name == "PM-3033-CPS")
            {
                // Subindex 6 takes the displayed-voltage choice as a one-byte value: the
                // selector's index sent unchanged.
                index = 0x320B;
                subindex = 0x06;
                Length = 0x01;
                DataWrite[0] = (byte)this.comboBoxDisplayedVolt.SelectedIndex;
                DataWrite[1] = 0;
                DataWrite[2] = 0;
                DataWrite[3] = 0;
                int chk = MForm.API.SDOWriteData(MForm.API.NodeNo, index, subindex, Length, DataWrite, out pAbortCode, dataReaded);
                if (chk != 0)
                {
                    MessageBox.Show("Voltage displayed Setting Error!!");
                }

                index = 0x320B;
                subindex = 0x03;
                Length = 0x01;
                // The wiring mode is sent as the selector index plus one, so index 2 is written as
                // 3. The meter then reports it at 0x320D as index plus 9, here 11, which the wait
                // loop below checks for.
                DataWrite[0] = (byte)(this.comboBoxWiringMode.SelectedIndex + 1);
                DataWrite[1] = 0;
                DataWrite[2] = 0;
                DataWrite[3] = 0;
                chk = MForm.API.SDOWriteData(MForm.API.NodeNo, index, subindex, Length, DataWrite, out pAbortCode, dataReaded);
                if (chk != 0)
                {
                    MessageBox.Show("Voltage displayed Setting Error!!");
                }

                index = 0x320D;
                subindex = 0x01;


                // Polls every 10 ms until the meter reports the new wiring type, for at most three
                // seconds. Application.DoEvents keeps the window painting while this runs on the
                // UI thread. The loop exits through the two breaks below or at the timeout.
                System.Diagnostics.Stopwatch wait = System.Diagnostics.Stopwatch.StartNew();
                while (wait.ElapsedMilliseconds < 3000)
                {
                    MForm.API.SDOReadData(MForm.API.NodeNo, index, subindex, out errorCode, dataReaded);
                    // Ends the wait once the reported code minus 9 equals the selected index. For
                    // example, index 0 matches a reported 9.
                    if (this.comboBoxWiringMode.SelectedIndex == (dataReaded[0] - 9))
                    {
                        break;
                    }
                    else if (dataReaded[0] >= 14) //HW setting only read
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(10);
                    Application.DoEvents();
                }

                // Reads once more after the loop, so the box shows the meter's current code even
                // if the three seconds ran out without a match.
                MForm.API.SDOReadData(MForm.API.NodeNo, index, subindex, out errorCode, dataReaded);
                
                this.Module.Wire_Type = dataReaded[0];
                this.textBoxWiringType.Enabled = true;
                // Uses the same code-to-name mapping as Load, including the two-byte hex fallback
                // for unknown codes.
                switch (this.Module.Wire_Type)
                {
                    case 9:
                        this.textBoxWiringType.Text = "1P2W";
                        break;
                    case 10:
                        this.textBoxWiringType.Text = "1P3W";
                        break;
                    case 11:
                        this.textBoxWiringType.Text = "3P3W2CT";
                        break;
                    case 12:
                        this.textBoxWiringType.Text = "3P3W3CT";
                        break;
                    case 13:
                        this.textBoxWiringType.Text = "3P4W";
                        break;
                    case 14:
                        this.textBoxWiringType.Text = "3P3W2CT(HW)";
                        break;
                    case 15:
                        this.textBoxWiringType.Text = "3P3W3CT(HW)";
                        break;
                    case 16:
                        this.textBoxWiringType.Text = "3P4W(HW)";
                        break;
                    default:
                        this.textBoxWiringType.Text = dataReaded[0].ToString("X2") + " " + dataReaded[1].ToString("X2");
                        break;
                }

                
            }

            // Clears the busy image once all writes and reads are done, whatever their outcome.
            this.pictureModify.Image = null;
            this.pictureModify.Refresh();
        }

        #region Timer_GetData_Tick void Timer_GetData_Tick(object sender)
        /// <summary>
        /// Runs on a thread-pool thread every 500 ms while polling is on. It does nothing once the
        /// main form's node differs from the node recorded at Load. Otherwise it finds the selected
        /// page on the UI thread, then calls that page's update method from the timer thread.
        /// </summary>
        private void Timer_GetData_Tick(Object sender)
        {
            // A local that the delegate captures and sets. Pages not in the list below, such as
            // the expert page, leave it at 0 and get the real-time update.
            int PageNo = 0;
            if (Module.NodeID == MForm.API.NodeNo)
            {
                // Invoke blocks until the delegate has run on the UI thread, so PageNo is set
                // before the switch reads it. Reading SelectedTab directly from this thread would
                // cross threads.
                this.Invoke((EventHandler)delegate { 
                        if (this.tabControl2.SelectedTab == this.tabPageRealtimeMeasure)
                        {
                            PageNo = 0;
                        }
                        else if (this.tabControl2.SelectedTab == this.tabPageDoRelay)
                        {
                            PageNo = 1;
                        }
                        else if (this.tabControl2.SelectedTab == this.tabPageAnalysisInformation)
                        {
                            PageNo = 2;
                        }
                        else if (this.tabControl2.SelectedTab == this.tabPageHarmonics)
                        {
                            PageNo = 3;
                        }
                        else if (this.tabControl2.SelectedTab == this.tabPageVoltageDipSwell)
                        {
                            PageNo = 4;
                        }
                        // Whenever the start-log button is disabled, each tick enables the
                        // data-log timer. Being a Windows Forms timer, it is set inside the
                        // Invoke, on the UI thread.
                        if (this.btn_StartLog.Enabled == false)
                        {
                            this.Timer_DataLog.Enabled = true;
                        }
                });

                // Only the visible page is refreshed, so each tick reads data for one page. These
                // calls run outside Invoke, on the timer thread.
                switch (PageNo)
                {
                    case 0:
                        this.updateUI();
                        break;
                    case 1:
                        this.updateUI_DO();
                        break;
                    case 2:
                        this.updateUI_Chart();
                        break;
                    case 3:
                        this.updateUI_Harmonics();
                        break;
                    case 4:
                        this.updateUI_DipSwell();
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion        

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelStatusBar;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label labelStatusbarTitle;
        private System.Windows.Forms.Label labelConnStatusStr;
        private System.Windows.Forms.Label sepLabel4;
        private System.Windows.Forms.Label labelRtuReadTime;
        private System.Windows.Forms.PictureBox pictureBoxStatus;
        private System.Windows.Forms.Label labelMessage;
        /// <summary>
        /// Toggles polling; its background image shows start or stop to match start_flag.
        /// </summary>
        private System.Windows.Forms.Button Btn_START;
        /// <summary>
        /// The selected page of this control decides which update method each tick calls.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPageRealtimeMeasure;
        private System.Windows.Forms.Panel panelPowerMesurements;
        private System.Windows.Forms.Panel panel_grpCh5;
        private System.Windows.Forms.Label FreqLabel;
        private System.Windows.Forms.TextBox TB_Freq_b;
        private System.Windows.Forms.TextBox TB_Freq_a;
        private System.Windows.Forms.Panel panel_grpCh3;
        private System.Windows.Forms.Label kvahLabel;
        private System.Windows.Forms.Label kvarhLabel;
        private System.Windows.Forms.TextBox TB_kWh_b;
        private System.Windows.Forms.TextBox TB_kVAh_a;
        private System.Windows.Forms.TextBox TB_kWh_a;
        private System.Windows.Forms.TextBox TB_kVAh_b;
        private System.Windows.Forms.TextBox TB_kvarh_b;
        private System.Windows.Forms.TextBox TB_kvarh_a;
        private System.Windows.Forms.Label kwhLabel;
        private System.Windows.Forms.Label labelCh1;
        private System.Windows.Forms.Label labelCh2;
        private System.Windows.Forms.Label labelCT1;
        private System.Windows.Forms.Label labelCT2;
        private System.Windows.Forms.Panel panel_grpCh4;
        private System.Windows.Forms.TextBox TB_Freq_avg;
        private System.Windows.Forms.TextBox TB_Freq_c;
        /// <summary>
        /// Enabled only while polling is on.
        /// </summary>
        private System.Windows.Forms.GroupBox gb_dataLog;
        private System.Windows.Forms.Label lbLogRateSec;
        private System.Windows.Forms.Label lbLogRate;
        private System.Windows.Forms.Button btn_StopLog;
        private System.Windows.Forms.Button btn_StartLog;
        private System.Windows.Forms.Button btn_savePath;
        private System.Windows.Forms.TextBox tb_logFilePath;
        private System.Windows.Forms.Label label_LogPath;
        private System.Windows.Forms.Panel panel_grpCh2;
        private System.Windows.Forms.TextBox TB_kWh_tot;
        private System.Windows.Forms.TextBox TB_kWh_c;
        private System.Windows.Forms.TextBox TB_kvarh_tot;
        private System.Windows.Forms.TextBox TB_kvarh_c;
        private System.Windows.Forms.TextBox TB_kVAh_c;
        private System.Windows.Forms.TextBox TB_kVAh_tot;
        private System.Windows.Forms.Label sepLabel3;
        private System.Windows.Forms.Label voltageLabel;
        private System.Windows.Forms.Label pfLabel;
        private System.Windows.Forms.Label currentLabel;
        private System.Windows.Forms.Label kwLabel;
        private System.Windows.Forms.Label kVALabel;
        private System.Windows.Forms.TextBox TB_PF_a;
        private System.Windows.Forms.Label kvarLabel;
        private System.Windows.Forms.TextBox TB_kVA_a;
        private System.Windows.Forms.TextBox TB_PF_b;
        private System.Windows.Forms.TextBox TB_kVA_b;
        private System.Windows.Forms.TextBox TB_kvar_a;
        private System.Windows.Forms.TextBox TB_V_b;
        private System.Windows.Forms.TextBox TB_kvar_b;
        private System.Windows.Forms.TextBox TB_V_a;
        private System.Windows.Forms.TextBox TB_kW_a;
        private System.Windows.Forms.TextBox TB_I_b;
        private System.Windows.Forms.TextBox TB_kW_b;
        private System.Windows.Forms.TextBox TB_I_a;
        private System.Windows.Forms.Panel panel_grpCh1;
        private System.Windows.Forms.Label labelCh4;
        private System.Windows.Forms.Label labelCh3;
        private System.Windows.Forms.TextBox TB_V_avg;
        private System.Windows.Forms.TextBox TB_V_c;
        private System.Windows.Forms.TextBox TB_PF_c;
        private System.Windows.Forms.TextBox TB_kVA_c;
        private System.Windows.Forms.TextBox TB_PF_tot;
        private System.Windows.Forms.TextBox TB_kvar_c;
        private System.Windows.Forms.TextBox TB_I_avg;
        private System.Windows.Forms.TextBox TB_I_c;
        private System.Windows.Forms.TextBox TB_kVA_tot;
        private System.Windows.Forms.TextBox TB_kvar_tot;
        private System.Windows.Forms.TextBox TB_kW_c;
        private System.Windows.Forms.TextBox TB_kW_tot;
        private System.Windows.Forms.Label labelCT3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnResetEnergy;
        private System.Windows.Forms.TabPage tabPageAnalysisInformation;
        private System.Windows.Forms.GroupBox groupBoxHarmonic;
        private System.Windows.Forms.ComboBox comboBoxHarmonicUnit2;
        private System.Windows.Forms.Button buttonSelectModify;
        private System.Windows.Forms.TextBox textBoxVTHD;
        private System.Windows.Forms.Label labelVTHD;
        private System.Windows.Forms.ComboBox comboBoxSelect;
        private System.Windows.Forms.TextBox textBoxITHD;
        private System.Windows.Forms.Label labelITHD;
        private System.Windows.Forms.Label labelPhaseSelect;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label labelPAngleC;
        private System.Windows.Forms.Label labelPAngleB;
        private System.Windows.Forms.Label labelPAngleA;
        private System.Windows.Forms.TextBox textBoxPAngleC;
        private System.Windows.Forms.TextBox textBoxPAngleB;
        private System.Windows.Forms.TextBox textBoxPAngleA;
        private System.Windows.Forms.Label labelIAngleAC;
        private System.Windows.Forms.Label labelIAngleBC;
        private System.Windows.Forms.Label labelIAngleAB;
        private System.Windows.Forms.TextBox textBoxIAngleAC;
        private System.Windows.Forms.TextBox textBoxIAngleBC;
        private System.Windows.Forms.TextBox textBoxIAngleAB;
        private System.Windows.Forms.Label labelVAngleAC;
        private System.Windows.Forms.Label labelVAngleBC;
        private System.Windows.Forms.Label labelVAngleAB;
        private System.Windows.Forms.TextBox textBoxVAngleAC;
        private System.Windows.Forms.TextBox textBoxVAngleBC;
        private System.Windows.Forms.TextBox textBoxVAngleAB;
        /// <summary>
        /// Set up by ChartInitial in Load for the second pair of names only.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart chartAngle;
        private System.Windows.Forms.TabPage tabPageDoRelay;
        private System.Windows.Forms.Panel panelDORelay;
        private System.Windows.Forms.Button btn_DO2;
        private System.Windows.Forms.Button btn_PwrOn2;
        private System.Windows.Forms.Button btn_PwrOn1;
        private System.Windows.Forms.Button btn_DO1;
        private System.Windows.Forms.TextBox textBox_PwrOn2;
        private System.Windows.Forms.TextBox textBox_PwrOn1;
        private System.Windows.Forms.TextBox textBox_DO2;
        private System.Windows.Forms.TextBox textBox_PwrOnValue;
        private System.Windows.Forms.TextBox textBox_DoCh2;
        private System.Windows.Forms.TextBox textBox_DoCh1;
        private System.Windows.Forms.TextBox textBox_DoValue;
        private System.Windows.Forms.TextBox textBox_DO1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabPage tabPageHarmonics;
        private System.Windows.Forms.Panel panelHarmonics;
        private System.Windows.Forms.ComboBox comboBoxHarmonicUnit;
        private System.Windows.Forms.Label labelDistortion;
        private System.Windows.Forms.DataVisualization.Charting.Chart HarmonicChart;
        private System.Windows.Forms.Button buttonSelectModify2;
        private System.Windows.Forms.TextBox textBoxTHD;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox comboBoxIVTHD;
        private System.Windows.Forms.ComboBox comboBoxSelect2;
        private System.Windows.Forms.Label labelPhaseSelect2;
        private System.Windows.Forms.TabPage tabPageVoltageDipSwell;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.GroupBox groupBoxDip;
        private System.Windows.Forms.Label labelDipC_AccumValue;
        private System.Windows.Forms.Label labelDipB_nowValue;
        private System.Windows.Forms.Label labelDipB_now;
        private System.Windows.Forms.Label labelDipA_now;
        private System.Windows.Forms.Label labelDipC_now;
        private System.Windows.Forms.Label labelDipA_nowValue;
        private System.Windows.Forms.Label labelDipC_nowValue;
        private System.Windows.Forms.Label labelDipA_Accum;
        private System.Windows.Forms.Label labelDipB_Accum;
        private System.Windows.Forms.Label labelDipC_Accum;
        private System.Windows.Forms.Label labelDipA_AccumValue;
        private System.Windows.Forms.Label labelDipB_AccumValue;
        private System.Windows.Forms.GroupBox groupBoxSwell;
        private System.Windows.Forms.Label labelSwellB_now;
        private System.Windows.Forms.Label labelSwellC_nowValue;
        private System.Windows.Forms.Label labelSwellA_now;
        private System.Windows.Forms.Label labelSwellB_nowValue;
        private System.Windows.Forms.Label labelSwellC_now;
        private System.Windows.Forms.Label labelSwellA_nowValue;
        private System.Windows.Forms.Label labelSwellA_AccumValue;
        private System.Windows.Forms.Label labelSwellC_Accum;
        private System.Windows.Forms.Label labelSwellA_Accum;
        private System.Windows.Forms.Label labelSwellB_AccumValue;
        private System.Windows.Forms.Label labelSwellC_AccumValue;
        private System.Windows.Forms.Label labelSwellB_Accum;
        private System.Windows.Forms.Panel panelDipSwellSet;
        private System.Windows.Forms.Button buttonVolDipSwellDisable;
        private System.Windows.Forms.Button buttonResetSwellCounts;
        private System.Windows.Forms.Button buttonResetDipCounts;
        private System.Windows.Forms.Button buttonModifyVoltageDipSwell;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBoxBaseVoltageDipSwell;
        private System.Windows.Forms.TextBox textBoxVoltageSwellLimit;
        private System.Windows.Forms.TextBox textBoxVoltageDipLimit;
        private System.Windows.Forms.Label labelBaseVoltageDipSwell;
        private System.Windows.Forms.Label labelVoltageSwellOVLimit;
        private System.Windows.Forms.Label labelVoltageDipLimit;
        private System.Windows.Forms.TabPage tabPageExpertMode;
        private System.Windows.Forms.Panel panelExpert3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btSetSalveTO;
        private System.Windows.Forms.Button btSetSlavePort;
        private System.Windows.Forms.TextBox tBSlaveTO;
        private System.Windows.Forms.Label lbExpTabSlaveTO;
        private System.Windows.Forms.TextBox tbSlavePort;
        private System.Windows.Forms.Label lbExpTabSlavePort;
        private System.Windows.Forms.Panel panelExpert2;
        private System.Windows.Forms.CheckBox cBEnDiagnostic;
        private System.Windows.Forms.TextBox tBBuildDate;
        private System.Windows.Forms.Label lbExpTabBuildDate;
        private System.Windows.Forms.TextBox tBSubVer;
        private System.Windows.Forms.Label lbExpTabSubVer;
        private System.Windows.Forms.TextBox tBLoopVer;
        private System.Windows.Forms.Label lbExpTabLoopVer;
        private System.Windows.Forms.Button btSetFreq;
        private System.Windows.Forms.TextBox tBDiagMsg;
        private System.Windows.Forms.Button btnDefaultFactory;
        private System.Windows.Forms.TextBox tBReadedFreq;
        private System.Windows.Forms.ComboBox comboBoxSetFreq;
        private System.Windows.Forms.Label lbExpTabFreq;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelExpert1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox groupBoxPMInfo;
        private System.Windows.Forms.TextBox textBoxPhaseSequence;
        private System.Windows.Forms.Label labelPhaseSequence;
        private System.Windows.Forms.TextBox textBoxFirmwareVer;
        private System.Windows.Forms.TextBox textBoxMeterType;
        private System.Windows.Forms.Label labelFirmwareVer;
        private System.Windows.Forms.TextBox textBoxWiringType;
        private System.Windows.Forms.Label labelWiringType;
        /// <summary>
        /// Holds the write settings. Disabled while polling so that Modify cannot run during ticks.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxPMInfoWrite;
        /// <summary>
        /// Its selected index is written unchanged to 0x320B, subindex 6.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxDisplayedVolt;
        private System.Windows.Forms.Label labelDisplayVolt;
        /// <summary>
        /// Its selected index plus one is written to 0x320B, subindex 3, and the index plus 9 is
        /// the wiring code Modify waits for.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxWiringMode;
        private System.Windows.Forms.Label labelWiringMode;
        /// <summary>
        /// Multiplied by 100 and truncated before it is sent.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownPTRatio;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Truncated to a whole ushort before it is sent.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownCTRatio;
        private System.Windows.Forms.Label labelCTRatio;
        private System.Windows.Forms.Label labelPTRatio;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelMeterType;
        private System.Windows.Forms.Button buttonModify;
        private System.Windows.Forms.Button buttonReset;
        /// <summary>
        /// Shows the busy image only while Modify runs.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureModify;
        /// <summary>
        /// The log timer. Each tick enables it while the start-log button is disabled; it is never
        /// disabled in the code shown.
        /// </summary>
        private System.Windows.Forms.Timer Timer_DataLog;
        private System.Windows.Forms.NumericUpDown numericSaveTime;
        /// <summary>
        /// Green when DO2 was read as 1 at Load, red otherwise. PB_DO1 does the same for DO1.
        /// </summary>
        private System.Windows.Forms.PictureBox PB_DO2;
        private System.Windows.Forms.PictureBox PB_DO1;
    }
}
