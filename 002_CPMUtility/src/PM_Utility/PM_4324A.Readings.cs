/*
 * Drives a meter panel by reading and writing the meter's object dictionary through SDO calls on
 * MForm.API, addressed by object number and subindex for the node in MForm.API.NodeNo. The Load
 * handler reads the digital outputs, firmware version, phase selection, wiring type and phase
 * sequence once. The start button then runs a System.Threading.Timer every two seconds; its
 * callback asks the UI thread which tab is shown and reads only that page's values. Reads run on
 * the timer thread and are stored in the shared Module object, then shown through Invoke on the UI
 * thread. Sub_Meter, taken from comboBoxSubMeter, picks the subindices of the per-sub-meter reads
 * and of the settings buttonModify_Click writes before it polls the wiring type back.
 */
#define WIN32

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using System.Reflection;
using System.Reflection.Emit;
using Microsoft.Win32.SafeHandles;

namespace CPMUtility.PM_Utility
{
    public partial class PM_4324A : UserControl
    {
        /// <summary>
        /// Keeps the main form for its API and gives Module the name later shown in
        /// textBoxMeterType. The dip/swell and harmonics pages are taken out of tabControl2 here,
        /// so the tabControl2.SelectedIndex values that Timer_GetData_Tick switches on count only
        /// the pages that remain. Energy reset starts disabled, and Btn_START_Click enables it only
        /// while polling runs.
        /// </summary>
        public PM_4324A(CPMUtility main_form)
        {
            InitializeComponent();

            MForm = main_form;
            Module = new Module_Info();
            
            Module.Name = "PM-4324A-CPS";

            tabControl2.TabPages.Remove(tabPageVoltageDipSwell);
            tabControl2.TabPages.Remove(tabPageHarmonics);

            btn_StartLog.Enabled = false;
            btn_StopLog.Enabled = false;

            btnResetEnergy.Enabled = false;
        }

        private void PM_4324A_Load(object sender, EventArgs e)
        {
            String str;
            ushort addr;
            byte index;
            uint ret;
            byte[] data = new Byte[100];
            
            // The node number is captured once here. Timer_GetData_Tick skips every tick once
            // MForm.API.NodeNo no longer matches it, so this control polls only the node it was
            // loaded for.
            Module.NodeID = MForm.API.NodeNo;
            pictureBoxStatus.Image = Properties.Resources.red_button;
            
            // Created with only a callback, the timer has no due time and does not fire until
            // Btn_START_Click calls Change. The timer object itself is passed to the callback as
            // its sender.
            Timer_GetData = new System.Threading.Timer(new TimerCallback(Timer_GetData_Tick));

            // Sub-meter 0 is the default, and both ChartInitial and the explicit handler call
            // below read Sub_Meter from this selection.
            comboBoxSubMeter.SelectedIndex = 0;

            comboBoxHarmonicUnit.SelectedIndex = 0;
            comboBoxHarmonicUnit2.SelectedIndex = 0;

            comboBoxSelect.SelectedIndex = 0;
            comboBoxSelect2.SelectedIndex = 0;

            comboBoxIVTHD.SelectedIndex = 0;

            // ChartInitial runs after both phase selectors are set to 0, so the phase index it
            // reads from the meter replaces that 0 in comboBoxSelect and comboBoxSelect2.
            ChartInitial();

            //PM_TYPE
            textBoxMeterType.Enabled = true;
            textBoxMeterType.Text = Module.Name;

            // Read DO, Power-on DO
            addr = 0x6200;
            index = 1;
            MForm.API.SDOReadData(MForm.API.NodeNo, addr, index, out ret, data);
            // Bit 0 is DO1 and bit 1 is DO2 in both the live state (0x6200) and the power-on state
            // (0x2010).
            Module.DO1_val = (Byte)(data[0] & 0x1);
            Module.DO2_val = (Byte)((data[0]>>1) & 0x1);

            addr = 0x2010;
            index = 1;
            MForm.API.SDOReadData(MForm.API.NodeNo, addr, index, out ret, data);
            Module.PowerOn_DO1 = (Byte)(data[0] & 0x1);
            Module.PowerOn_DO2 = (Byte)((data[0] >> 1) & 0x1);

            textBox_DO1.Text = Module.DO1_val.ToString();
            textBox_DO2.Text = Module.DO2_val.ToString();
            textBox_PwrOn1.Text = Module.PowerOn_DO1.ToString();
            textBox_PwrOn2.Text = Module.PowerOn_DO2.ToString();
            // Each DO button's caption is the opposite of the output's current state, and its
            // picture is green when the bit is 1 and red otherwise. updateUI_DO repeats this
            // mapping on each poll of the DO page.
            if (Module.DO1_val == 1)
            {
                btn_DO1.Text = "OFF";
                PB_DO1.Image = Properties.Resources.green_button;
            }
            else
            {
                btn_DO1.Text = "ON";
                PB_DO1.Image = Properties.Resources.red_button;
            }

            if (Module.DO2_val == 1)
            {
                btn_DO2.Text = "OFF";
                PB_DO2.Image = Properties.Resources.green_button;
            }
            else
            {
                btn_DO2.Text = "ON";
                PB_DO2.Image = Properties.Resources.red_button;
            }

            // The power-on buttons follow the same inverted caption rule, but they have no status
            // picture.
            if (Module.PowerOn_DO1 == 1)
            {
                btn_PwrOn1.Text = "OFF";
            }
            else
            {
                btn_PwrOn1.Text = "ON";
            }

            if (Module.PowerOn_DO2 == 1)
            {
                btn_PwrOn2.Text = "OFF";
            }
            else
            {
                btn_PwrOn2.Text = "ON";
            }

            //PM_Firmware
            addr = 0x100A;
            index = 0;
            MForm.API.SDOReadData(MForm.API.NodeNo, addr, index, out ret, data);
            // The whole 100-byte buffer is decoded, so trailing bytes become characters too, but
            // only the first four are parsed below.
            str = System.Text.Encoding.Default.GetString(data);
            textBoxFirmwareVer.Enabled = true;

            // The firmware version is taken as the first four characters of the reply, decoded
            // with the system ANSI code page and parsed with a dot as the decimal separator,
            // whatever the culture. A failed read or a reply that is no number leaves it 0.
            float.TryParse(str.Substring(0,4), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out Module.Version);
            textBoxFirmwareVer.Text = Module.Version.ToString();

            Array.Clear(data, 0, data.Length);
            
            // Reads the wiring type and phase sequence for the default sub-meter. This must follow
            // the SelectedIndex set above.
            comboBoxSubMeter_SelectedIndexChanged(sender, e);

            // These two selectors are reset only after the sub-meter read. Their indices are what
            // buttonModify_Click later writes as the wiring mode and the displayed voltage.
            comboBoxDisplayedVolt.SelectedIndex = 0;
            comboBoxWiringMode.SelectedIndex = 0;
        }

        /// <summary>
        /// Reads the phase index for the current sub-meter from object 0x320C and styles the six
        /// phasor series. The subindex is Sub_Meter + 1, so sub-meter 0 reads subindex 1. The
        /// received byte is used directly as a combo index, so it must be below the item count of
        /// both phase selectors. Each series must already hold one point, since Points[0] is set to
        /// the origin.
        /// </summary>
        private void ChartInitial()
        {
            ushort addr;
            byte index;
            uint ret;
            byte[] data = new Byte[100];

            Sub_Meter = comboBoxSubMeter.SelectedIndex;

            //PM_ANA_INFO
            addr = 0x320C;
            index = (byte)(Sub_Meter + 1);
            MForm.API.SDOReadData(MForm.API.NodeNo, addr, index, out ret, data);
            Module.HPhase = data[0];
            comboBoxSelect.SelectedIndex = Module.HPhase;
            comboBoxSelect2.SelectedIndex = Module.HPhase;

            // Voltage and current series share the primary X axis and the secondary Y axis.
            // updateUI_Chart later replaces their points with an origin and an angle tip.
            chartAngle.Series["VA"].XAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Primary;
            chartAngle.Series["VB"].XAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Primary;
            chartAngle.Series["VC"].XAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Primary;

            chartAngle.Series["VA"].YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            chartAngle.Series["VB"].YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            chartAngle.Series["VC"].YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;

            chartAngle.Series["IA"].XAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Primary;
            chartAngle.Series["IB"].XAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Primary;
            chartAngle.Series["IC"].XAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Primary;

            chartAngle.Series["IA"].YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            chartAngle.Series["IB"].YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            chartAngle.Series["IC"].YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;

            chartAngle.Series["VA"].BorderWidth = 3;
            chartAngle.Series["VB"].BorderWidth = 3;
            chartAngle.Series["VC"].BorderWidth = 3;
            chartAngle.Series["IA"].BorderWidth = 3;
            chartAngle.Series["IB"].BorderWidth = 3;
            chartAngle.Series["IC"].BorderWidth = 3;

            chartAngle.Series["VA"].Color = System.Drawing.Color.Red;
            chartAngle.Series["VB"].Color = System.Drawing.Color.FromArgb(255, 20, 147);
            chartAngle.Series["VC"].Color = System.Drawing.Color.FromArgb(255, 0, 255);
            chartAngle.Series["IA"].Color = System.Drawing.Color.FromArgb(0, 0, 255);
            chartAngle.Series["IB"].Color = System.Drawing.Color.FromArgb(21, 237, 245);
            chartAngle.Series["IC"].Color = System.Drawing.Color.FromArgb(30, 144, 255);

            chartAngle.Series["VA"].Points[0].XValue = 0;
            chartAngle.Series["VA"].Points[0].YValues[0] = 0;

            chartAngle.Series["VB"].Points[0].XValue = 0;
            chartAngle.Series["VB"].Points[0].YValues[0] = 0;

            chartAngle.Series["VC"].Points[0].XValue = 0;
            chartAngle.Series["VC"].Points[0].YValues[0] = 0;

            chartAngle.Series["IA"].Points[0].XValue = 0;
            chartAngle.Series["IA"].Points[0].YValues[0] = 0;

            chartAngle.Series["IB"].Points[0].XValue = 0;
            chartAngle.Series["IB"].Points[0].YValues[0] = 0;

            chartAngle.Series["IC"].Points[0].XValue = 0;
            chartAngle.Series["IC"].Points[0].YValues[0] = 0;
        }
        
        /// <summary>
        /// Reads the wiring type and phase sequence of the selected sub-meter from object 0x320E
        /// and shows them as text. Every sub-meter below 4 reads subindices 1 and 3, while index 4
        /// and above reads 2 and 4. Load also calls this method directly, so it uses neither its
        /// sender nor its event arguments.
        /// </summary>
        private void comboBoxSubMeter_SelectedIndexChanged(object sender, EventArgs e)
        {
            ushort addr;
            byte index;
            uint ret;
            byte[] data = new Byte[100];

            Sub_Meter = comboBoxSubMeter.SelectedIndex;

            //PM_ANA_INFO
            addr = 0x320E;
            if (Sub_Meter < 4)
            {
                index = 1; // Wiring_Type
            }
            else // m5
            {
                index = 2; // Wiring_Type
            }

            MForm.API.SDOReadData(MForm.API.NodeNo, addr, index, out ret, data);
            // Module.Wire_Type keeps the raw code even when it is unknown, and buttonModify_Click
            // overwrites it after its own read-back.
            Module.Wire_Type = data[0];

            textBoxWiringType.Enabled = true;

            // Codes 0x09 to 0x10 map to names. Any other value is shown as the first two received
            // bytes in hex; for example, bytes 0x05 and 0x00 give "05 00".
            switch (Module.Wire_Type)
            {
                case 0x09: // 1P2W
                    textBoxWiringType.Text = "1P2W";
                    break;
                case 0x0A: // 1P3W
                    textBoxWiringType.Text = "1P3W";
                    break;
                case 0x0B: // 3P3W2CT
                    textBoxWiringType.Text = "3P3W2CT";
                    break;
                case 0x0C: // 3P3W3CT
                    textBoxWiringType.Text = "3P3W3CT";
                    break;
                case 0x0D: // 3P4W
                    textBoxWiringType.Text = "3P4W";
                    break;
                case 0x0E: // 3P3W2CT(HW)
                    textBoxWiringType.Text = "3P3W2CT(HW)";
                    break;
                case 0x0F: // 3P3W3CT(HW)
                    textBoxWiringType.Text = "3P3W3CT(HW)";
                    break;
                case 0x10: // 3P4W(HW)
                    textBoxWiringType.Text = "3P4W(HW)";
                    break;
                default: // Read fail   
                    textBoxWiringType.Text = data[0].ToString("X2") + " " + data[1].ToString("X2");
                    break;
            }


            addr = 0x320E;
            if (Sub_Meter < 4) 
            {
                index = 3; // Phase_Seq
            }
            else // m5
            {
                index = 4; // Phase_Seq
            }

            MForm.API.SDOReadData(MForm.API.NodeNo, addr, index, out ret, data);
            Module.Phase_Seq = data[0];
            textBoxPhaseSequence.Enabled = true;
            // Only 0 and 1 are named. Any other byte clears the box rather than showing a raw
            // value.
            switch (Module.Phase_Seq)
            {
                case 0x00: 
                    textBoxPhaseSequence.Text = "Negative";
                    break;
                case 0x01: 
                    textBoxPhaseSequence.Text = "Positive";
                    break;
                default: 
                    textBoxPhaseSequence.Text = "";
                    break;
            }
        }

        /// <summary>
        /// Re-selects the phase index last read by ChartInitial whenever the analysis or harmonics
        /// page is shown. This replaces any change made to that selector while the page was away.
        /// The harmonics branch can match only if that page is in tabControl2, since the
        /// constructor removes it.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl2.SelectedTab == tabPageAnalysisInformation)
            {
                comboBoxSelect.SelectedIndex = Module.HPhase;
            }
            else if (tabControl2.SelectedTab == tabPageHarmonics)
            {
                comboBoxSelect2.SelectedIndex = Module.HPhase;
            }
        }

        /// <summary>
        /// Writes four settings for the current sub-meter to object 0x320B, one SDO write each,
        /// then polls 0x320E until the new wiring type is reported. Each write runs even if an
        /// earlier one failed; a nonzero result only shows a message box. The whole sequence runs
        /// on the UI thread, so the Refresh draws the busy picture before the first write, and the
        /// picture is cleared at the end.
        /// </summary>
        private void buttonModify_Click(object sender, EventArgs e)
        {
            ushort addr;
            byte index;
            uint ret;
            ushort len, count;
            int ret1;
            byte[] data = new Byte[100];
            byte[] DataList = new Byte[4];

            pictureModify.Image = Properties.Resources.loadinfo_net;
            this.Refresh();
            
            // The PT ratio is sent scaled by 100 in a 16-bit word. For example, 1.5 becomes 150,
            // written low byte 0x96 then high byte 0x00. A ratio above 655.35 overflows the ushort
            // cast. The product is taken in decimal, so 1.15 gives 115, not 114.
            Module.PT = (UInt16)(numericUpDownPTRatio.Value * 100);

            addr = 0x320B;
            // Sub_Meter 4 and above is treated as the separate "m5" circuit with its own subindex
            // layout in 0x320B and 0x320E.
            if (Sub_Meter < 4)
            {
                index = 1; // PT ratio
            }
            else // m5
            {
                index = 8; // PT ratio
            }

            // Each ratio is sent as two of the four DataList bytes, low byte first. The upper two
            // bytes are zeroed even though len excludes them.
            len = 2;
            DataList[0] = (byte)(Module.PT % 0x100);
            DataList[1] = (byte)(Module.PT / 0x100);
            DataList[2] = 0x00;
            DataList[3] = 0x00;

            ret1 = MForm.API.SDOWriteData(MForm.API.NodeNo, addr, index, len,
                            DataList, out count, data);
            if (ret1 != 0x00)
            {
                MessageBox.Show("PT ratio Setting Error!!");
            }

            // The CT ratio is cast from the decimal control value, so any fractional part is
            // dropped. For example, 200 is written as 0xC8 then 0x00, and 1000 as 0xE8 then 0x03.
            Module.CT = (UInt16)numericUpDownCTRatio.Value;

            addr = 0x320B;
            if (Sub_Meter < 4)
            {
                // Sub-meters 0 to 3 use CT indices 2 to 5 in 0x320B. The last sub-meter uses its
                // own block from index 8 upward, alongside PT 8, wiring 13 and voltage 14. For
                // example, Sub_Meter 4 gives CT index 9.
                index = (byte)(Sub_Meter + 2); // CT ratio
            }
            else // m5
            {
                index = (byte)(Sub_Meter + 5); // CT ratio
            }

            len = 2;
            DataList[0] = (byte)(Module.CT % 0x100);
            DataList[1] = (byte)(Module.CT / 0x100);
            DataList[2] = 0x00;
            DataList[3] = 0x00;

            ret1 = MForm.API.SDOWriteData(MForm.API.NodeNo, addr, index, len,
                            DataList, out count, data);
            if (ret1 != 0x00)
            {
                MessageBox.Show("CT ratio Setting Error!!");
            }

            addr = 0x320B;
            if (Sub_Meter < 4)
            {
                index = 6;
            }
            else // m5
            {
                index = 13;
            }

            len = 1;
            // The wiring mode is written as index + 1. This differs from the 0x09-based code that
            // 0x320E reads back, so the two tables must be kept aligned by hand.
            DataList[0] = (byte)(comboBoxWiringMode.SelectedIndex + 0x01);
            DataList[1] = 0x00;
            DataList[2] = 0x00;
            DataList[3] = 0x00;
            ret1 = MForm.API.SDOWriteData(MForm.API.NodeNo, addr, index, len,
                            DataList, out count, data);
            if (ret1 != 0x00)
            {
                MessageBox.Show("Wiring Mode Setting Error!!");
            }

            addr = 0x320B;
            if (Sub_Meter < 4)
            {
                index = 7;
            }
            else // m5
            {
                index = 14;
            }

            len = 1;
            // The displayed-voltage choice is sent as the bare combo index in one byte, so the
            // item order of comboBoxDisplayedVolt fixes the value written; index 0 writes 0x00.
            DataList[0] = (byte)comboBoxDisplayedVolt.SelectedIndex;
            DataList[1] = 0x00;
            DataList[2] = 0x00;
            DataList[3] = 0x00;
            ret1 = MForm.API.SDOWriteData(MForm.API.NodeNo, addr, index, len,
                            DataList, out count, data);
            if (ret1 != 0x00)
            {
                MessageBox.Show("Voltage displayed Setting Error!!");
            }

            // The read-back uses the same subindex split as comboBoxSubMeter_SelectedIndexChanged:
            // 1 below sub-meter 4 and 2 from it on.
            addr = 0x320E;
            if (Sub_Meter < 4)
            {
                index = 1; // Wiring_Type
            }
            else // m5
            {
                index = 2; // Wiring_Type
            }

            // Waits until the meter reports the wiring type just written. Combo index n is
            // expected back as type 0x09 + n. Any type at or above 0x0E ends the wait as well,
            // since an (HW) mode will never equal the selection. A meter that keeps returning
            // another value ends the wait after three seconds, showing the type it reported.
            // DoEvents keeps the window painting meanwhile.
            System.Diagnostics.Stopwatch wait = System.Diagnostics.Stopwatch.StartNew();
            while(wait.ElapsedMilliseconds < 3000)
            {
                MForm.API.SDOReadData(MForm.API.NodeNo, addr, index, out ret, data);
                if (comboBoxWiringMode.SelectedIndex == (data[0] - 0x09) || data[0] >= 0x0E)
                {
                    break;
                }
                Thread.Sleep(10);
                Application.DoEvents();
            }

            // data still holds the last reply from the wait loop, whether that reply matched or
            // the three seconds ran out. It is named with the same table the sub-meter handler
            // uses.
            Module.Wire_Type = data[0];

            textBoxWiringType.Enabled = true;

            switch (Module.Wire_Type)
            {
                case 0x09: // 1P2W
                    textBoxWiringType.Text = "1P2W";
                    break;
                case 0x0A: // 1P3W
                    textBoxWiringType.Text = "1P3W";
                    break;
                case 0x0B: // 3P3W2CT
                    textBoxWiringType.Text = "3P3W2CT";
                    break;
                case 0x0C: // 3P3W3CT
                    textBoxWiringType.Text = "3P3W3CT";
                    break;
                case 0x0D: // 3P4W
                    textBoxWiringType.Text = "3P4W";
                    break;
                case 0x0E: // 3P3W2CT(HW)
                    textBoxWiringType.Text = "3P3W2CT(HW)";
                    break;
                case 0x0F: // 3P3W3CT(HW)
                    textBoxWiringType.Text = "3P3W3CT(HW)";
                    break;
                case 0x10: // 3P4W(HW)
                    textBoxWiringType.Text = "3P4W(HW)";
                    break;
                default: // Read fail      
                    textBoxWiringType.Text = data[0].ToString("X2") + " " + data[1].ToString("X2");
                    break;
            }
            // Clearing the picture and repainting it marks the end of the write sequence for the
            // user.
            pictureModify.Image = null;
            pictureModify.Refresh();
        }
        
        /// <summary>
        /// Runs on a thread-pool thread each period while polling is on. Invoke runs the small
        /// delegate on the UI thread and blocks until it returns, so PageNo holds the shown tab
        /// index before any bus read starts. The same delegate turns on Timer_DataLog whenever
        /// btn_StartLog is disabled. The reads for the chosen page then run on this thread, and
        /// each update method hands its own display changes back to the UI. A tab index with no
        /// case makes no reads.
        /// </summary>
        private void Timer_GetData_Tick(Object sender)
        {
            int PageNo = 0;
            MethodInvoker SelectCheck = null;

            if (Module.NodeID == MForm.API.NodeNo)
            {
                SelectCheck = delegate()
                {
                    PageNo = tabControl2.SelectedIndex;

                    if (btn_StartLog.Enabled == false)
                    {
                        this.Timer_DataLog.Enabled = true;
                    }
                };

                this.Invoke(SelectCheck);

                // For example, with the second remaining tab shown, PageNo is 1 and only the angle
                // and THD reads of updateUI_Chart run.
                switch (PageNo)
                {
                    case 0:
                        updateUI_KwhInfo();
                        break;
                    case 1:
                        updateUI_Chart();
                        break;
                    case 2:
                        updateUI_DO();
                        break;
                    case 3:
                        updateUI_Harmonics();
                        break;
                    case 4:
                        updateUI_DipSwell();
                        break;
                }
            }
        }

        /// <summary>
        /// Toggles polling, with start_flag as the only record of the state. Stopping sets the due
        /// time to infinite, so no further ticks are scheduled. Starting fires the first tick at
        /// once and then one every 2000 ms. While polling, the write group is disabled and the
        /// data-log group enabled, and stopping reverses both.
        /// </summary>
        private void Btn_START_Click(object sender, EventArgs e)
        {
            if (start_flag == true)
            {
                Btn_START.BackgroundImage = Properties.Resources.start;
                start_flag = false;
                pictureBoxStatus.Image = Properties.Resources.red_button;
                labelConnStatusStr.Text = "Disconnected";

                btnResetEnergy.Enabled = false;

                gb_dataLog.Enabled = false;
                groupBoxPMInfoWrite.Enabled = true;

                Timer_GetData.Change(System.Threading.Timeout.Infinite, 0);
            }
            else
            {
                Btn_START.BackgroundImage = Properties.Resources.stop;
                start_flag = true;
                pictureBoxStatus.Image = Properties.Resources.green_button;
                labelConnStatusStr.Text = "Connected";

                btnResetEnergy.Enabled = true;

                gb_dataLog.Enabled = true;
                groupBoxPMInfoWrite.Enabled = false;

                Timer_GetData.Change(0, 2000);
            }
        }

        /// <summary>
        /// Reads ten measurement objects, 0x3200 to 0x3209, with four subindices each for the
        /// current sub-meter, then shows all forty values on the UI thread. The subindex is
        /// Sub_Meter * 4 + i, so sub-meter 0 reads 1 to 4 and sub-meter 2 reads 9 to 12. Entries 0
        /// to 2 go to the a, b and c boxes, and entry 3 goes to the total or average box. The
        /// stopwatch times only the bus reads, not the display.
        /// </summary>
        public void updateUI_KwhInfo()
        {
            int i;
            ushort addr;
            byte index;
            uint ret;
            byte[] data = new Byte[100];
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();

            //PM_RealTimePower_I3I2I1
            sw.Reset();
            sw.Start();

            for (i = 1; i <= 4; i++)
            {
                addr = 0x3200;

                index = (byte)(Sub_Meter * 4 + i);

                MForm.API.SDOReadData(MForm.API.NodeNo, addr, index, out ret, data);

                // The first four reply bytes are taken as a single-precision float in the
                // machine's byte order, and the rest of the buffer is ignored.
                Module.kW[i - 1] = BitConverter.ToSingle(data, 0);
            }

            for (i = 1; i <= 4; i++)
            {
                addr = 0x3201;

                index = (byte)(Sub_Meter * 4 + i);

                MForm.API.SDOReadData(MForm.API.NodeNo, addr, index, out ret, data);

                Module.kWh[i - 1] = BitConverter.ToSingle(data, 0);
            }

            for (i = 1; i <= 4; i++)
            {
                addr = 0x3202;

                index = (byte)(Sub_Meter * 4 + i);

                MForm.API.SDOReadData(MForm.API.NodeNo, addr, index, out ret, data);

                Module.Volt[i - 1] = BitConverter.ToSingle(data, 0);
            }

            for (i = 1; i <= 4; i++)
            {
                addr = 0x3203;

                index = (byte)(Sub_Meter * 4 + i);

                MForm.API.SDOReadData(MForm.API.NodeNo, addr, index, out ret, data);

                Module.Amp[i - 1] = BitConverter.ToSingle(data, 0);
            }

            for (i = 1; i <= 4; i++)
            {
                addr = 0x3204;

                index = (byte)(Sub_Meter * 4 + i);

                MForm.API.SDOReadData(MForm.API.NodeNo, addr, index, out ret, data);

                Module.kvar[i - 1] = BitConverter.ToSingle(data, 0);
            }

            for (i = 1; i <= 4; i++)
            {
                addr = 0x3205;

                index = (byte)(Sub_Meter * 4 + i);

                MForm.API.SDOReadData(MForm.API.NodeNo, addr, index, out ret, data);

                Module.kVA[i - 1] = BitConverter.ToSingle(data, 0);
            }

            for (i = 1; i <= 4; i++)
            {
                addr = 0x3206;
                
                index = (byte)(Sub_Meter * 4 + i);

                MForm.API.SDOReadData(MForm.API.NodeNo, addr, index, out ret, data);

                Module.PF[i - 1] = BitConverter.ToSingle(data, 0);
            }

            for (i = 1; i <= 4; i++)
            {
                addr = 0x3207;
                
                index = (byte)(Sub_Meter * 4 + i);

                MForm.API.SDOReadData(MForm.API.NodeNo, addr, index, out ret, data);

                Module.kVAh[i - 1] = BitConverter.ToSingle(data, 0);
            }

            for (i = 1; i <= 4; i++)
            {
                addr = 0x3208;
                
                index = (byte)(Sub_Meter * 4 + i);

                MForm.API.SDOReadData(MForm.API.NodeNo, addr, index, out ret, data);

                Module.kvarh[i - 1] = BitConverter.ToSingle(data, 0);
            }

            for (i = 1; i <= 4; i++)
            {
                addr = 0x3209;

                index = (byte)(Sub_Meter * 4 + i);

                MForm.API.SDOReadData(MForm.API.NodeNo, addr, index, out ret, data);

                Module.Frequency[i - 1] = BitConverter.ToSingle(data, 0);
            }

            sw.Stop();

            // Invoke blocks the timer thread until every box is written from Module's arrays. Each
            // value is shown with at least one integer digit and exactly eight decimals, so 1.5
            // appears as 1.50000000.
            Invoke(new MethodInvoker(delegate 
            {
                labelRtuReadTime.Text = "Read:" + sw.ElapsedMilliseconds.ToString() + "ms";

                TB_kW_a.Text = Module.kW[0].ToString("#0.00000000");
                TB_kW_b.Text = Module.kW[1].ToString("#0.00000000");
                TB_kW_c.Text = Module.kW[2].ToString("#0.00000000");
                TB_kW_tot.Text = Module.kW[3].ToString("#0.00000000");

                TB_kWh_a.Text = Module.kWh[0].ToString("#0.00000000");
                TB_kWh_b.Text = Module.kWh[1].ToString("#0.00000000");
                TB_kWh_c.Text = Module.kWh[2].ToString("#0.00000000");
                TB_kWh_tot.Text = Module.kWh[3].ToString("#0.00000000");

                TB_V_a.Text = Module.Volt[0].ToString("#0.00000000");
                TB_V_b.Text = Module.Volt[1].ToString("#0.00000000");
                TB_V_c.Text = Module.Volt[2].ToString("#0.00000000");
                TB_V_avg.Text = Module.Volt[3].ToString("#0.00000000");

                TB_I_a.Text = Module.Amp[0].ToString("#0.00000000");
                TB_I_b.Text = Module.Amp[1].ToString("#0.00000000");
                TB_I_c.Text = Module.Amp[2].ToString("#0.00000000");
                TB_I_avg.Text = Module.Amp[3].ToString("#0.00000000");

                TB_kvar_a.Text = Module.kvar[0].ToString("#0.00000000");
                TB_kvar_b.Text = Module.kvar[1].ToString("#0.00000000");
                TB_kvar_c.Text = Module.kvar[2].ToString("#0.00000000");
                TB_kvar_tot.Text = Module.kvar[3].ToString("#0.00000000");

                TB_kVA_a.Text = Module.kVA[0].ToString("#0.00000000");
                TB_kVA_b.Text = Module.kVA[1].ToString("#0.00000000");
                TB_kVA_c.Text = Module.kVA[2].ToString("#0.00000000");
                TB_kVA_tot.Text = Module.kVA[3].ToString("#0.00000000");

                TB_PF_a.Text = Module.PF[0].ToString("#0.00000000");
                TB_PF_b.Text = Module.PF[1].ToString("#0.00000000");
                TB_PF_c.Text = Module.PF[2].ToString("#0.00000000");
                TB_PF_tot.Text = Module.PF[3].ToString("#0.00000000");

                TB_kVAh_a.Text = Module.kVAh[0].ToString("#0.00000000");
                TB_kVAh_b.Text = Module.kVAh[1].ToString("#0.00000000");
                TB_kVAh_c.Text = Module.kVAh[2].ToString("#0.00000000");
                TB_kVAh_tot.Text = Module.kVAh[3].ToString("#0.00000000");

                TB_kvarh_a.Text = Module.kvarh[0].ToString("#0.00000000");
                TB_kvarh_b.Text = Module.kvarh[1].ToString("#0.00000000");
                TB_kvarh_c.Text = Module.kvarh[2].ToString("#0.00000000");
                TB_kvarh_tot.Text = Module.kvarh[3].ToString("#0.00000000");

                TB_Freq_a.Text = Module.Frequency[0].ToString("#0.00000000");
                TB_Freq_b.Text = Module.Frequency[1].ToString("#0.00000000");
                TB_Freq_c.Text = Module.Frequency[2].ToString("#0.00000000");
                TB_Freq_avg.Text = Module.Frequency[3].ToString("#0.00000000");
            }));
        }

        /// <summary>
        /// Repeats the output reads from the Load handler on the timer thread. Bits 0 and 1 of
        /// object 0x6200 subindex 1 give the live outputs, and the same bits of 0x2010 subindex 1
        /// give the power-on outputs. These reads do not use Sub_Meter. The captions and pictures
        /// are then set on the UI thread with the same inverted rule as at load.
        /// </summary>
        private void updateUI_DO()
        {
            ushort addr;
            byte index;
            uint ret;
            byte[] data = new Byte[100];
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();

            sw.Reset();
            sw.Start();

            // Read DO, Power-on DO
            addr = 0x6200;
            index = 1;
            MForm.API.SDOReadData(MForm.API.NodeNo, addr, index, out ret, data);
            Module.DO1_val = (Byte)(data[0] & 0x1);
            Module.DO2_val = (Byte)((data[0] >> 1) & 0x1);

            addr = 0x2010;
            index = 1;
            MForm.API.SDOReadData(MForm.API.NodeNo, addr, index, out ret, data);
            Module.PowerOn_DO1 = (Byte)(data[0] & 0x1);
            Module.PowerOn_DO2 = (Byte)((data[0] >> 1) & 0x1);
            
            sw.Stop();

            Invoke(new MethodInvoker(delegate
            {
                labelRtuReadTime.Text = "Read:" + sw.ElapsedMilliseconds.ToString() + "ms";

                textBox_DO1.Text = Module.DO1_val.ToString();
                textBox_DO2.Text = Module.DO2_val.ToString();
                textBox_PwrOn1.Text = Module.PowerOn_DO1.ToString();
                textBox_PwrOn2.Text = Module.PowerOn_DO2.ToString();
                if (Module.DO1_val == 1)
                {
                    btn_DO1.Text = "OFF";
                    PB_DO1.Image = Properties.Resources.green_button;
                }
                else
                {
                    btn_DO1.Text = "ON";
                    PB_DO1.Image = Properties.Resources.red_button;
                }

                if (Module.DO2_val == 1)
                {
                    btn_DO2.Text = "OFF";
                    PB_DO2.Image = Properties.Resources.green_button;
                }
                else
                {
                    btn_DO2.Text = "ON";
                    PB_DO2.Image = Properties.Resources.red_button;
                }

                if (Module.PowerOn_DO1 == 1)
                {
                    btn_PwrOn1.Text = "OFF";
                }
                else
                {
                    btn_PwrOn1.Text = "ON";
                }

                if (Module.PowerOn_DO2 == 1)
                {
                    btn_PwrOn2.Text = "OFF";
                }
                else
                {
                    btn_PwrOn2.Text = "ON";
                }
            }));
        }

        /// <summary>
        /// Reads voltage, current and power angles from objects 0x320F, 0x3210 and 0x3211, three
        /// subindices per sub-meter, then total harmonic distortion from 0x320A, two subindices per
        /// sub-meter. It then redraws the angle boxes, THD boxes and phasor chart on the UI thread.
        /// For sub-meter 1 the angle subindices are 4, 5 and 6, and the THD subindices are 3 and 4.
        /// </summary>
        private void updateUI_Chart()
        {
            int i, j;
            ushort addr;
            byte index;
            uint ret;
            byte[] data = new Byte[100];
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();

            //PM_RealTimePVNAngle_VA-VB-VC
            sw.Reset();
            sw.Start();
            int retry = 0;

            for (i = 1; i <= 3; i++)
            {
                addr = 0x320F;

                index = (byte)(Sub_Meter * 3 + i);

                j = MForm.API.SDOReadData(MForm.API.NodeNo, addr, index, out ret, data);

                // The value is stored before the status is checked. A retry that repeats the
                // subindex overwrites a failed value, but once the retry budget is spent the
                // failed value stays.
                Module.VAngle[i - 1] = BitConverter.ToSingle(data, 0);
                // A failed voltage-angle read repeats the same subindex, three times at most in
                // this pass, so a meter that keeps failing cannot hold the timer thread. The
                // current- and power-angle reads below are not retried.
                if (j != 0x00 && retry++ < 3)
                {
                    i--;
                }
            }

            //PM_RealTimeIAngle_IA-IB-IC
            for (i = 1; i <= 3; i++)
            {
                addr = 0x3210;

                index = (byte)(Sub_Meter * 3 + i);

                MForm.API.SDOReadData(MForm.API.NodeNo, addr, index, out ret, data);

                Module.IAngle[i - 1] = BitConverter.ToSingle(data, 0);
            }

            for (i = 1; i <= 3; i++)
            {
                addr = 0x3211;

                index = (byte)(Sub_Meter * 3 + i);

                MForm.API.SDOReadData(MForm.API.NodeNo, addr, index, out ret, data);

                Module.PAngle[i - 1] = BitConverter.ToSingle(data, 0);
            }


            //VTHD
            addr = 0x320A;

            // VTHD sits at the odd subindex and ITHD at the next even one: Sub_Meter * 2 + 1 and
            // Sub_Meter * 2 + 2, so sub-meter 3 reads 7 and 8.
            index = (byte)(Sub_Meter * 2 + 1);

            MForm.API.SDOReadData(MForm.API.NodeNo, addr, index, out ret, data);

            Module.VTHD = BitConverter.ToSingle(data, 0);


            //ITHD
            addr = 0x320A;

            index = (byte)(Sub_Meter * 2 + 2);

            MForm.API.SDOReadData(MForm.API.NodeNo, addr, index, out ret, data);

            Module.ITHD = BitConverter.ToSingle(data, 0);

            
            sw.Stop();

            Invoke(new MethodInvoker(delegate
            {
                labelRtuReadTime.Text = "Read:" + sw.ElapsedMilliseconds.ToString() + "ms";

                //Angle of V and I
                textBoxVAngleAB.Text = Module.VAngle[0].ToString("#0.00000000");
                textBoxVAngleBC.Text = Module.VAngle[1].ToString("#0.00000000");
                textBoxVAngleAC.Text = Module.VAngle[2].ToString("#0.00000000");

                textBoxIAngleAB.Text = Module.IAngle[0].ToString("#0.00000000");
                textBoxIAngleBC.Text = Module.IAngle[1].ToString("#0.00000000");
                textBoxIAngleAC.Text = Module.IAngle[2].ToString("#0.00000000");
                textBoxPAngleA.Text = Module.PAngle[0].ToString("#0.00000000");
                textBoxPAngleB.Text = Module.PAngle[1].ToString("#0.00000000");
                textBoxPAngleC.Text = Module.PAngle[2].ToString("#0.00000000");


                // Unit choice 0 shows the raw ratio with four decimals. Any other choice scales it
                // by 100 and adds a percent sign, so 0.0345 shows as 0.0345 or as 3.45%.
                if (comboBoxHarmonicUnit2.SelectedIndex == 0)
                {
                    textBoxVTHD.Text = (Module.VTHD).ToString("f4");
                    textBoxITHD.Text = (Module.ITHD).ToString("f4");
                }
                else
                {
                    textBoxVTHD.Text = (Module.VTHD * 100.0).ToString("F2") + "%";
                    textBoxITHD.Text = (Module.ITHD * 100.0).ToString("F2") + "%";
                }

                //Phasor chart
                chartAngle.Series["VA"].Points.Clear();
                chartAngle.Series["VB"].Points.Clear();
                chartAngle.Series["VC"].Points.Clear();
                chartAngle.Series["IA"].Points.Clear();
                chartAngle.Series["IB"].Points.Clear();
                chartAngle.Series["IC"].Points.Clear();

                chartAngle.Series["VA"].Points.AddXY(0,0);
                chartAngle.Series["VB"].Points.AddXY(0,0);
                chartAngle.Series["VC"].Points.AddXY(0,0);
                
                chartAngle.Series["VA"].Points.AddXY(Module.VAngle[0], 50);
                chartAngle.Series["VB"].Points.AddXY(Module.VAngle[1], 50);
                chartAngle.Series["VC"].Points.AddXY(Module.VAngle[2], 50);
                
                chartAngle.Series["IA"].Points.AddXY(0, 0);
                chartAngle.Series["IB"].Points.AddXY(0, 0);
                chartAngle.Series["IC"].Points.AddXY(0, 0);
                
                chartAngle.Series["IA"].Points.AddXY(Module.IAngle[0], 50);
                chartAngle.Series["IB"].Points.AddXY(Module.IAngle[1], 50);
                chartAngle.Series["IC"].Points.AddXY(Module.IAngle[2], 50);

                chartAngle.Series["VA"].Points[1].Label = "VA";
                chartAngle.Series["VB"].Points[1].Label = "VB";
                chartAngle.Series["VC"].Points[1].Label = "VC";

                chartAngle.Series["IA"].Points[1].Label = "IA";
                chartAngle.Series["IB"].Points[1].Label = "IB";
                chartAngle.Series["IC"].Points[1].Label = "IC";
            }));
        }

        private void updateUI_Harmonics()
        {
        }


        /// <summary>
        /// Plots harmonic values as 30 points on HarmonicChart, with X running from 2 to 31. The
        /// Y-axis maximum is the smallest whole step from 1 to 4 above the largest value seen,
        /// capped at 4; values {0.5, 2.5, 1.2} give 3, and any value above 3 gives 4. Every element
        /// is scanned for the maximum but only the first 30 are plotted, so the array must hold at
        /// least 30. In percent mode, both the points and the axis maximum are multiplied by 100.
        /// </summary>
        private void Update_HarmonicChart(float[] HarmonicValue)
        {
            double max = 1;

            for (int i = 0; i < HarmonicValue.Length; i++)//find maximum
            {
                // The else-if chain can only raise max. With max already 4, a value of 3.5 fails
                // every guard and leaves max at 4, and a value of exactly 1 never lifts it above
                // 1.
                if ((HarmonicValue[i] > 3) && (max < 4))
                {
                    max = 4;
                }
                else if ((HarmonicValue[i] > 2) && (max < 3))
                {
                    max = 3;
                }
                else if ((HarmonicValue[i] > 1) && (max < 2))
                {
                    max = 2;
                }
            }

            if(comboBoxHarmonicUnit.SelectedIndex == 0)
            {
                // #VAL{N4} shows each point's value with four decimals on hover. The percent
                // branch uses two decimals and a percent sign, matching the text boxes in
                // updateUI_Chart.
                HarmonicChart.Series["HarmonicSeries"].ToolTip = "#VAL{N4}";
                HarmonicChart.ChartAreas["ChartArea1"].AxisY.Maximum = max;
                HarmonicChart.Series["HarmonicSeries"].Points.Clear();

                for (int i = 0; i < 30; i++)
                {
                    HarmonicChart.Series["HarmonicSeries"].Points.AddXY((i + 2), HarmonicValue[i]);
                }
            }
            else
            {
                HarmonicChart.Series["HarmonicSeries"].ToolTip = "#VAL{N2}%";
                HarmonicChart.ChartAreas["ChartArea1"].AxisY.Maximum = max * 100;
                HarmonicChart.Series["HarmonicSeries"].Points.Clear();

                for (int i = 0; i < 30; i++)
                {
                    HarmonicChart.Series["HarmonicSeries"].Points.AddXY((i + 2), (HarmonicValue[i] * 100));
                }
            }
        }

        private void updateUI_DipSwell()
        {
        }
    }
}
