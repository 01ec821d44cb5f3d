/*
 * Polls a power-meter module with SDO reads and stores the decoded values in the shared Module
 * object. It then pushes those values into the control's text boxes, buttons and charts. Each
 * updateUI method follows the same pattern: start a Stopwatch, read a block of object addresses
 * and convert each reply's first four bytes to a float, stop the timer, then run all control
 * updates through Invoke. Reads are gated by Module.Name, so only some module names fill each
 * array, while most display steps show whatever the arrays already hold. The rest of the file
 * handles energy reset and CSV logging: a path must be picked first, then Start truncates the
 * file, writes a header and enables Timer_DataLog, and Stop disables the timer.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using CPMUtility.Properties;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using System.IO;
namespace CPMUtility.PM_Utility
{
    public partial class PM_Utility : UserControl
    { 
        /// <summary>
        /// Reads nine groups of four floats from addresses 0x3200 to 0x3208, and a tenth group from
        /// 0x3209 only for two of the module names. Per the text box names, each group holds
        /// channels a, b, c and a total or average slot. Within a group, subindex i runs from 1 to
        /// 4 and lands in array slot i - 1, so address 0x3203 with subindex 2 fills Module.Amp[1].
        /// For a name outside the list no reads happen, but the boxes are still refreshed from
        /// whatever the arrays already hold.
        /// </summary>
        public void updateUI() 
        {

            int i;
            ushort addr;
            byte code;
            uint datalen;
            // defaut byte length of buffer is 100.
            byte[] rxBuffer = new byte[100];
            
            // Times only the bus reads; the elapsed milliseconds appear in labelRtuReadTime once
            // the reads finish.
            Stopwatch stopwatch = new Stopwatch();  //made an object
            stopwatch.Reset();
            stopwatch.Start();
 
            if (    (Module.Name == "PM-3112-CPS") ||
                    (Module.Name == "PM-3114-CPS") || 
                    (Module.Name == "PM-3133-CPS") || 
                    (Module.Name == "PM-3033-CPS") 
                )
            {
                i = 1;
                while (i <= 4)
                {
                    addr = 0x3200;
                    code = (byte)i;
                    // The reply is written into rxBuffer, which is reused for every read, and only
                    // bytes 0 to 3 are decoded as a float in the machine's byte order.
                    MForm.API.SDOReadData(MForm.API.NodeNo, addr, code, out datalen, rxBuffer);
                    Module.kW[i - 1] = BitConverter.ToSingle(rxBuffer, 0);
                    i++;
                }

                i = 1;
                while (i <= 4)
                {
                    addr = 0x3201;
                    code = (byte)i;
                    MForm.API.SDOReadData(MForm.API.NodeNo, addr, code, out datalen, rxBuffer);
                    Module.kWh[i - 1] = BitConverter.ToSingle(rxBuffer, 0);
                    i++;
                }

                i = 1;
                while (i <= 4)
                {
                    addr = 0x3202;
                    code = (byte)i;
                    MForm.API.SDOReadData(MForm.API.NodeNo, addr, code, out datalen, rxBuffer);
                    Module.Volt[i - 1] = BitConverter.ToSingle(rxBuffer, 0);
                    i++;
                }

                i = 1;
                while (i <= 4)
                {
                    addr = 0x3203;
                    code = (byte)i;
                    MForm.API.SDOReadData(MForm.API.NodeNo, addr, code, out datalen, rxBuffer);
                    Module.Amp[i - 1] = BitConverter.ToSingle(rxBuffer, 0);
                    i++;
                }

                i = 1;
                while (i <= 4)
                {
                    addr = 0x3204;
                    code = (byte)i;
                    MForm.API.SDOReadData(MForm.API.NodeNo, addr, code, out datalen, rxBuffer);
                    Module.kvar[i - 1] = BitConverter.ToSingle(rxBuffer, 0);
                    i++;
                }
                i = 1;
                while (i <= 4)
                {
                    addr = 0x3205;
                    code = (byte)i;
                    MForm.API.SDOReadData(MForm.API.NodeNo, addr, code, out datalen, rxBuffer);
                    Module.kVA[i - 1] = BitConverter.ToSingle(rxBuffer, 0);
                    i++;
                }
                i = 1;
                while (i <= 4)
                {
                    addr = 0x3206;
                    code = (byte)i;
                    MForm.API.SDOReadData(MForm.API.NodeNo, addr, code, out datalen, rxBuffer);
                    Module.PF[i - 1] = BitConverter.ToSingle(rxBuffer, 0);
                    i++;
                }
                i = 1;
                while (i <= 4)
                {
                    addr = 0x3207;
                    code = (byte)i;
                    MForm.API.SDOReadData(MForm.API.NodeNo, addr, code, out datalen, rxBuffer);
                    Module.kVAh[i - 1] = BitConverter.ToSingle(rxBuffer, 0);
                    i++;
                }
                i = 1;
                while (i <= 4)
                {
                    addr = 0x3208;
                    code = (byte)i;
                    MForm.API.SDOReadData(MForm.API.NodeNo, addr, code, out datalen, rxBuffer);
                    Module.kvarh[i - 1] = BitConverter.ToSingle(rxBuffer, 0);
                    i++;
                }
                // Frequency is read only for these two names; for the others Module.Frequency
                // keeps its earlier contents, which are still shown in the frequency boxes below.
                if ((Module.Name == "PM-3033-CPS") || (Module.Name == "PM-3133-CPS"))
                {
                    i = 1;
                    while (i <= 4)
                    {
                        addr = 0x3209;
                        code = (byte)i;
                        MForm.API.SDOReadData(MForm.API.NodeNo, addr, code, out datalen, rxBuffer);
                        Module.Frequency[i - 1] = BitConverter.ToSingle(rxBuffer, 0);
                        i++;
                    }
                }
            }
            stopwatch.Stop();
            // Invoke runs the block on the thread that owns the control's handle and waits for it
            // to finish, so the controls are only touched there, whichever thread calls this
            // method.
            this.Invoke(new EventHandler((delegate
            {
                labelRtuReadTime.Text = "Read:" + stopwatch.ElapsedMilliseconds.ToString() + "ms";
                // The format "#0.00000000" gives at least one integer digit and exactly eight
                // decimals, so 1.5 becomes "1.50000000"; slot 3 of each array feeds the _tot or
                // _avg box.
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
            })));
            
        }
        /// <summary>
        /// Reads two status bytes and turns bits 0 and 1 of each into 0/1 values for DO1 and DO2,
        /// then updates the text boxes, button captions and status images. Reads happen only for
        /// the three names in the inner check. The outer list also admits a fourth name, which then
        /// only redisplays the stored values.
        /// </summary>
        private void updateUI_DO()
        {
            ushort addr;
            byte code;
            uint datalen;
            // defaut byte length of buffer is 100.
            byte[] rxBuffer = new byte[100];
            
            Stopwatch stopwatch = new Stopwatch();  //made an object
            stopwatch.Reset();
            stopwatch.Start();

            if (     (Module.Name == "PM-3112-CPS") ||
                     (Module.Name == "PM-3114-CPS") ||
                     (Module.Name == "PM-3133-CPS") ||
                     (Module.Name == "PM-3033-CPS")
                )
            {
                if ((Module.Name == "PM-3112-CPS") ||
                    (Module.Name == "PM-3114-CPS") ||
                    (Module.Name == "PM-3133-CPS")
                    )
                {
                    addr = 0x6200;
                    code = 1;
                    MForm.API.SDOReadData(MForm.API.NodeNo, addr, code, out datalen, rxBuffer);
                    // Bit 0 goes to DO1 and bit 1 to DO2, so a reply byte of 0x02 gives DO1_val =
                    // 0 and DO2_val = 1; higher bits are ignored.
                    Module.DO1_val = (byte)(rxBuffer[0] & 1);
                    Module.DO2_val = (byte)((rxBuffer[0] >> 1) & 1);
                    
                    // The second read uses the same bit layout and fills the two PowerOn flags.
                    addr = 0x2010;
                    code = 1;
                    MForm.API.SDOReadData(MForm.API.NodeNo, addr, code, out datalen, rxBuffer);
                    Module.PowerOn_DO1 = (byte)(rxBuffer[0] & 1);
                    Module.PowerOn_DO2 = (byte)((rxBuffer[0] >> 1) & 1);            
                }
            }
            stopwatch.Stop();
            this.Invoke(new EventHandler((delegate
            {
                labelRtuReadTime.Text = "Read:" + stopwatch.ElapsedMilliseconds.ToString() + "ms";
                textBox_DO1.Text = Module.DO1_val.ToString();
                textBox_DO2.Text = Module.DO2_val.ToString();
                textBox_PwrOn1.Text = Module.PowerOn_DO1.ToString();
                textBox_PwrOn2.Text = Module.PowerOn_DO2.ToString();

                // Each button caption names the opposite of the current state: an output at 1
                // shows "OFF" with the green image, and any other value shows "ON" with the red
                // image.
                if (Module.DO1_val == 1)
                {
                    btn_DO1.Text = "OFF";
                    PB_DO1.Image = Resources.green_button;
                }
                else
                {
                    btn_DO1.Text = "ON";
                    PB_DO1.Image = Resources.red_button;
                }
                if (Module.DO2_val == 1)
                {
                    btn_DO2.Text = "OFF";
                    PB_DO2.Image = Resources.green_button;
                }
                else
                {
                    btn_DO2.Text = "ON";
                    PB_DO2.Image = Resources.red_button;
                }
                // The PowerOn buttons follow the same caption rule but have no status image.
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
            })));
        }
        private void updateUI_Chart()
        {
            int i;
            ushort addr;
            byte code;
            uint datalen;
            // defaut byte length of buffer is 100.
            byte[] rxBuffer = new byte[100];

            // stop watch = 檢查回應時間
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Reset();
            stopwatch.Start();

            if (    (Module.Name == "PM-3112-CPS") ||
                    (Module.Name == "PM-3114-CPS") || 
                    (Module.Name == "PM-3133-CPS") || 
                    (Module.Name == "PM-3033-CPS")
                )
            {
                if ((Module.Name == "PM-3033-CPS") || (Module.Name == "PM-3133-CPS"))
                {
                    // display angle項目讀取
                    //select V angle_AB BC CA
                    i = 1;
                    while (i <= 3)
                    {
                        addr = 0x320E;
                        code = (byte)i;
                        MForm.API.SDOReadData(MForm.API.NodeNo, addr, code, out datalen, rxBuffer);
                        Module.VAngle[i - 1] = BitConverter.ToSingle(rxBuffer, 0);
                        i++;
                    }

                    // select I angle_AB BC CA
                    i = 1;
                    while (i <= 3)
                    {
                        addr = 0x320F;
                        code = (byte)i;
                        MForm.API.SDOReadData(MForm.API.NodeNo, addr, code, out datalen, rxBuffer);
                        Module.IAngle[i - 1] = BitConverter.ToSingle(rxBuffer, 0);
                        i++;
                    }

                    // select P angle_A B C
                    i = 1;
                    while (i <= 3)
                    {
                        addr = 0x3210;
                        code = (byte)i;
                        MForm.API.SDOReadData(MForm.API.NodeNo, addr, code, out datalen, rxBuffer);
                        Module.PAngle[i - 1] = BitConverter.ToSingle(rxBuffer, 0);
                        i++;
                    }


                    // display harmonic THD讀取
                    //select V
                    addr = 0x320A;
                    // updateUI_Harmonics reads address 0x320A with the same subindex meaning (1
                    // for V, 2 for I), so both views show THD from one source.
                    code = 1;
                    MForm.API.SDOReadData(MForm.API.NodeNo, addr, code, out datalen, rxBuffer);
                    Module.VTHD = BitConverter.ToSingle(rxBuffer, 0);

                    //select I
                    addr = 0x320A;
                    code = 2;
                    MForm.API.SDOReadData(MForm.API.NodeNo, addr, code, out datalen, rxBuffer);
                    Module.ITHD = BitConverter.ToSingle(rxBuffer, 0);
                }
               
            }
            stopwatch.Stop();
            this.Invoke(new EventHandler((delegate
            {
                labelRtuReadTime.Text = "Read:" + stopwatch.ElapsedMilliseconds.ToString() + "ms";
                textBoxVAngleAB.Text = Module.VAngle[0].ToString("#0.00000000");
                textBoxVAngleBC.Text = Module.VAngle[1].ToString("#0.00000000");
                textBoxVAngleAC.Text = Module.VAngle[2].ToString("#0.00000000");

                textBoxIAngleAB.Text = Module.IAngle[0].ToString("#0.00000000");
                textBoxIAngleBC.Text = Module.IAngle[1].ToString("#0.00000000");
                textBoxIAngleAC.Text = Module.IAngle[2].ToString("#0.00000000");

                textBoxPAngleA.Text = Module.PAngle[0].ToString("#0.00000000");
                textBoxPAngleB.Text = Module.PAngle[1].ToString("#0.00000000");
                textBoxPAngleC.Text = Module.PAngle[2].ToString("#0.00000000");

                // Index 0 of comboBoxHarmonicUnit2 shows the raw ratio with four decimals. Any
                // other index multiplies by 100 and shows two decimals with a percent sign, so
                // 0.0345 becomes "0.0345" or "3.45%".
                if (comboBoxHarmonicUnit2.SelectedIndex == 0)
                {
                    textBoxVTHD.Text = Module.VTHD.ToString("f4");
                    textBoxITHD.Text = Module.ITHD.ToString("f4");
                }
                else
                {
                    textBoxVTHD.Text = (Module.VTHD*100).ToString("F2")+"%";
                    textBoxITHD.Text = (Module.ITHD*100).ToString("F2") + "%";
                }

                //清空向量圖之線
                this.chartAngle.Series["VA"].Points.Clear();
                this.chartAngle.Series["VB"].Points.Clear();
                this.chartAngle.Series["VC"].Points.Clear();

                this.chartAngle.Series["IA"].Points.Clear();
                this.chartAngle.Series["IB"].Points.Clear();
                this.chartAngle.Series["IC"].Points.Clear();

                //設定向量圖
                //1.設定原點座標
                this.chartAngle.Series["VA"].Points.AddXY(0, 0);
                this.chartAngle.Series["VB"].Points.AddXY(0, 0);
                this.chartAngle.Series["VC"].Points.AddXY(0, 0);

                //2.設定向量座標
                this.chartAngle.Series["VA"].Points.AddXY(Module.VAngle[0], 50);
                // Each tip has the angle as X and a fixed 50 as Y, so every vector has the same
                // length and only its direction carries data; VAngle[1] = 120 puts VB's tip at
                // (120, 50).
                this.chartAngle.Series["VB"].Points.AddXY(Module.VAngle[1], 50);
                this.chartAngle.Series["VC"].Points.AddXY(Module.VAngle[2], 50);

                //設定原點座標
                this.chartAngle.Series["IA"].Points.AddXY(0, 0);
                this.chartAngle.Series["IB"].Points.AddXY(0, 0);
                this.chartAngle.Series["IC"].Points.AddXY(0, 0);

                //設定向量座標
                this.chartAngle.Series["IA"].Points.AddXY(Module.IAngle[0], 50);
                this.chartAngle.Series["IB"].Points.AddXY(Module.IAngle[1], 50);
                this.chartAngle.Series["IC"].Points.AddXY(Module.IAngle[2], 50);

                //在终点上添加注释文本
                this.chartAngle.Series["VA"].Points[1].Label = "VA";
                // Points[1] exists only because each series was just cleared and given exactly two
                // points, origin then tip, so the label lands on the tip.
                this.chartAngle.Series["VB"].Points[1].Label = "VB";
                this.chartAngle.Series["VC"].Points[1].Label = "VC";

                this.chartAngle.Series["IA"].Points[1].Label = "IA";
                this.chartAngle.Series["IB"].Points[1].Label = "IB";
                this.chartAngle.Series["IC"].Points[1].Label = "IC";
                
            })));
        }
        /// <summary>
        /// Reads one byte from 0x320B subindex 5 into Module.HPhase and uses it as the selected
        /// index of both phase combo boxes. It then sets axis types, line widths and colours for
        /// the six angle series and zeroes their first points. The byte must be a valid item index
        /// for both boxes, or setting SelectedIndex throws. Every series must already hold at least
        /// one point for Points[0] to exist. updateUI_Chart later clears these points before adding
        /// its own.
        /// </summary>
        private void ChartInitial()
        {
            ushort SetaddrH;
            byte SetcodeH;
            uint SetdatalenH;
            byte[] SetrxBufferH = new byte[100];

            SetaddrH = 0x320B;
            SetcodeH = 0x05;
            MForm.API.SDOReadData(MForm.API.NodeNo, SetaddrH, SetcodeH, out SetdatalenH, SetrxBufferH);
            Module.HPhase = SetrxBufferH[0];
            comboBoxSelect.SelectedIndex = Module.HPhase;
            comboBoxSelect2.SelectedIndex = Module.HPhase;

            //通道設定X軸為第一軸
            this.chartAngle.Series["VA"].XAxisType = AxisType.Primary;
            this.chartAngle.Series["VB"].XAxisType = AxisType.Primary;
            this.chartAngle.Series["VC"].XAxisType = AxisType.Primary;

            //通道設定Y軸為第二軸
            this.chartAngle.Series["VA"].YAxisType = AxisType.Secondary;
            this.chartAngle.Series["VB"].YAxisType = AxisType.Secondary;
            this.chartAngle.Series["VC"].YAxisType = AxisType.Secondary;

            //通道設定X軸為第一軸
            this.chartAngle.Series["IA"].XAxisType = AxisType.Primary;
            this.chartAngle.Series["IB"].XAxisType = AxisType.Primary;
            this.chartAngle.Series["IC"].XAxisType = AxisType.Primary;

            //通道設定Y軸為第二軸
            this.chartAngle.Series["IA"].YAxisType = AxisType.Secondary;
            this.chartAngle.Series["IB"].YAxisType = AxisType.Secondary;
            this.chartAngle.Series["IC"].YAxisType = AxisType.Secondary;

            // Three-pixel lines keep the two-point vectors visible, and each of the six series
            // gets its own fixed colour.
            this.chartAngle.Series["VA"].BorderWidth = 3;
            this.chartAngle.Series["VB"].BorderWidth = 3;
            this.chartAngle.Series["VC"].BorderWidth = 3;
            this.chartAngle.Series["IA"].BorderWidth = 3;
            this.chartAngle.Series["IB"].BorderWidth = 3;
            this.chartAngle.Series["IC"].BorderWidth = 3;

            this.chartAngle.Series["VA"].Color = Color.FromArgb(255, 0, 0);
            this.chartAngle.Series["VB"].Color = Color.FromArgb(255, 20, 147);
            this.chartAngle.Series["VC"].Color = Color.FromArgb(255, 0, 255);
            this.chartAngle.Series["IA"].Color = Color.FromArgb(0, 0, 255);
            this.chartAngle.Series["IB"].Color = Color.FromArgb(21, 237, 245);
            this.chartAngle.Series["IC"].Color = Color.FromArgb(30, 144, 255);

            
            //起點設定原點座標
            this.chartAngle.Series["VA"].Points[0].XValue = 0;
            this.chartAngle.Series["VA"].Points[0].YValues[0] = 0;
            this.chartAngle.Series["VB"].Points[0].XValue = 0;
            this.chartAngle.Series["VB"].Points[0].YValues[0] = 0;
            this.chartAngle.Series["VC"].Points[0].XValue = 0;
            this.chartAngle.Series["VC"].Points[0].YValues[0] = 0;

            this.chartAngle.Series["IA"].Points[0].XValue = 0;
            this.chartAngle.Series["IA"].Points[0].YValues[0] = 0;
            this.chartAngle.Series["IB"].Points[0].XValue = 0;
            this.chartAngle.Series["IB"].Points[0].YValues[0] = 0;
            this.chartAngle.Series["IC"].Points[0].XValue = 0;
            this.chartAngle.Series["IC"].Points[0].YValues[0] = 0;


        }
        /// <summary>
        /// For two module names, reads either the voltage or the current harmonic set, depending on
        /// comboBoxIVTHD. That is 30 floats from subindex 1 to 30 into VHDx or IHDx, then the
        /// matching THD from 0x320A. The combo box is read inside Invoke because it is a control.
        /// The THD box and chart are filled in a second Invoke before the read time is shown in a
        /// third. For other names, only the read time is updated.
        /// </summary>
        private void updateUI_Harmonics()
        {
            int i;
            ushort addr;
            byte code;
            uint datalen;
            // defaut byte length of buffer is 100.
            byte[] rxBuffer = new byte[100];
            int VIselect = 0;

            Stopwatch stopwatch = new Stopwatch();  //made an object
            stopwatch.Reset();
            stopwatch.Start();

            if (    (Module.Name == "PM-3112-CPS") ||
                    (Module.Name == "PM-3114-CPS") || 
                    (Module.Name == "PM-3133-CPS") || 
                    (Module.Name == "PM-3033-CPS")
                )
            {
                if ((Module.Name == "PM-3033-CPS") || (Module.Name == "PM-3133-CPS"))
                {
                    this.Invoke(new EventHandler
                    (
                        (delegate
                        {
                            // VIselect is captured here and used after Invoke returns; because
                            // Invoke waits, the value is set before the check below.
                            VIselect = comboBoxIVTHD.SelectedIndex;
                        })
                    ));
                    // Index 0 selects voltage (address 0x3211, THD subindex 1); any other index
                    // selects current (address 0x3212, THD subindex 2).
                    if (VIselect == 0)
                    {
                        i = 1;
                        while (i <= 30)
                        {
                            addr = 0x3211;
                            code = (byte)i;
                            MForm.API.SDOReadData(MForm.API.NodeNo, addr, code, out datalen, rxBuffer);
                            Module.VHDx[i - 1] = BitConverter.ToSingle(rxBuffer, 0);
                            i++;
                        }
                        addr = 0x320A;
                        code = 1;
                        MForm.API.SDOReadData(MForm.API.NodeNo, addr, code, out datalen, rxBuffer);
                        Module.VTHD = BitConverter.ToSingle(rxBuffer, 0);
                        this.Invoke(new EventHandler
                            (
                                (delegate
                                {
                                    // Uses the same unit rule as updateUI_Chart, but driven by
                                    // comboBoxHarmonicUnit, which Update_HarmonicChart also reads
                                    // inside this block, so the text and the chart use one unit.
                                    if (comboBoxHarmonicUnit.SelectedIndex == 0)
                                    {
                                        textBoxTHD.Text = Module.VTHD.ToString("f4");
                                    }
                                    else
                                    {
                                        textBoxTHD.Text = (Module.VTHD * 100).ToString("F2") + "%";
                                    }
                                    Update_HarmonicChart(Module.VHDx);
                                })
                            ));
                    }
                    else
                    {
                        i = 1;
                        while (i <= 30)
                        {
                            addr = 0x3212;
                            code = (byte)i;
                            MForm.API.SDOReadData(MForm.API.NodeNo, addr, code, out datalen, rxBuffer);
                            Module.IHDx[i - 1] = BitConverter.ToSingle(rxBuffer, 0);
                            i++;
                        }
                        addr = 0x320A;
                        code = 2;
                        MForm.API.SDOReadData(MForm.API.NodeNo, addr, code, out datalen, rxBuffer);
                        Module.ITHD = BitConverter.ToSingle(rxBuffer, 0);
                        this.Invoke(new EventHandler
                            (
                                (delegate
                                {
                                    if (comboBoxHarmonicUnit.SelectedIndex == 0)
                                    {
                                        textBoxTHD.Text = Module.ITHD.ToString("f4");
                                    }
                                    else
                                    {
                                        textBoxTHD.Text = (Module.ITHD * 100).ToString("F2") + "%";
                                    }
                                    Update_HarmonicChart(Module.IHDx);
                                })
                            ));
                    }
                }
               
            }
            stopwatch.Stop();
            this.Invoke(new EventHandler((delegate
            {
                labelRtuReadTime.Text = "Read:" + stopwatch.ElapsedMilliseconds.ToString() + "ms";
            })));
            
        }
        /// <summary>
        /// Scales and fills HarmonicChart from an array that needs at least 30 ratios. The Y
        /// maximum is the smallest whole number from 1 to 4 that is not below the largest value,
        /// capped at 4. A peak of 2.5 gives 3, a peak of 0.4 or exactly 1 gives 1, and a peak of 6
        /// gives 4 with that bar running past the axis. In percent mode the maximum and each
        /// plotted value are multiplied by 100.
        /// </summary>
        private void Update_HarmonicChart(float[] HarmonicValue)
        {
            double Inc = 1;
            // 取出現過最大值, 並以自然數為單位進行下一個運算
            for (int i = 0; i < HarmonicValue.Length; i++)
            {
                // A value above 3 sets 4 outright. The lower branches only raise Inc, so a later
                // smaller value never lowers a limit set by an earlier larger one.
                if (HarmonicValue[i] > 3)
                {
                    Inc = 4;
                }
                else if (HarmonicValue[i] > 2 && Inc < 3)
                {
                    Inc = 3;
                }
                else if (HarmonicValue[i] > 1 && Inc < 2)
                {
                    Inc = 2;
                }
            }

            if (comboBoxHarmonicUnit.SelectedIndex == 0)
            {
                // string.Format yields the chart keyword text "#VAL{N4}", so tooltips show each
                // point's Y value with four decimals; the percent branch uses N2 and appends "%".
                HarmonicChart.Series["HarmonicSeries"].ToolTip = string.Format("#VAL{0}", "{" + "N4" + "}");
                HarmonicChart.ChartAreas["ChartArea1"].AxisY.Maximum = Inc;
            }
            else
            {
                HarmonicChart.Series["HarmonicSeries"].ToolTip = string.Format("#VAL{0}", "{" + "N2" + "}") + "%";
                HarmonicChart.ChartAreas["ChartArea1"].AxisY.Maximum = Inc * 100;
            }
            // Clearing before refilling makes each call show only the current array rather than
            // adding to the previous bars.
            HarmonicChart.Series["HarmonicSeries"].Points.Clear();
            for (int i = 0; i < 30; i++)
            {
                if (comboBoxHarmonicUnit.SelectedIndex == 0)
                {
                    // X is i + 2, so the first array element is plotted at 2 and the thirtieth at
                    // 31; only indices 0 to 29 are used whatever the array length.
                    HarmonicChart.Series["HarmonicSeries"].Points.AddXY(i+2,HarmonicValue[i]);
                }
                else
                {
                    HarmonicChart.Series["HarmonicSeries"].Points.AddXY(i+2,(HarmonicValue[i]*100));
                }
            }
        }

        /// <summary>
        /// For two module names, reads four groups of three floats from consecutive addresses
        /// 0x3213 to 0x3216 (subindex 1 to 3). Group j goes to nowDIP, totDIP, nowSwell or totSwell
        /// in that order; j = 2, i = 3 reads address 0x3215 subindex 3 into nowSwell[2]. The labels
        /// use the float's default ToString rather than the fixed eight-decimal format used
        /// elsewhere.
        /// </summary>
        private void updateUI_DipSwell()
        {
            int i, j;
            ushort addr;
            byte code;
            uint datalen;
            // defaut byte length of buffer is 100.
            byte[] rxBuffer = new byte[100];
            Stopwatch stopwatch = new Stopwatch();  //made an object
            stopwatch.Reset();
            stopwatch.Start();

            if (    (Module.Name == "PM-3112-CPS") ||
                    (Module.Name == "PM-3114-CPS") || 
                    (Module.Name == "PM-3133-CPS") || 
                    (Module.Name == "PM-3033-CPS")
                )
            {
                if ((Module.Name == "PM-3033-CPS") || (Module.Name == "PM-3133-CPS"))
                {
                    for (j = 0; j < 4; j++)
                    {
                        for (i = 1; i <= 3; i++)
                        {
                            // Computing the address from j lets one nested loop cover all four
                            // groups; the switch below then picks the target array for the same j.
                            addr = (ushort)(0x3213 + j);
                            code = (byte)i;
                            MForm.API.SDOReadData(MForm.API.NodeNo, addr, code, out datalen, rxBuffer);
                            switch (j)
                            {
                                case 0:
                                    Module.nowDIP[i - 1] = BitConverter.ToSingle(rxBuffer, 0);
                                    break;
                                case 1:
                                    Module.totDIP[i - 1] = BitConverter.ToSingle(rxBuffer, 0);
                                    break;
                                case 2:
                                    Module.nowSwell[i - 1] = BitConverter.ToSingle(rxBuffer, 0);
                                    break;
                                case 3:
                                    Module.totSwell[i - 1] = BitConverter.ToSingle(rxBuffer, 0);
                                    break;
                            }
                        }
                    }

                }
            }
            stopwatch.Stop();
            this.Invoke(new EventHandler((delegate
            {
                labelRtuReadTime.Text = "Read:" + stopwatch.ElapsedMilliseconds.ToString() + "ms";
                labelDipA_nowValue.Text = Module.nowDIP[0].ToString();
                labelDipB_nowValue.Text = Module.nowDIP[1].ToString();
                labelDipC_nowValue.Text = Module.nowDIP[2].ToString();

                labelDipA_AccumValue.Text = Module.totDIP[0].ToString();
                labelDipB_AccumValue.Text = Module.totDIP[1].ToString();
                labelDipC_AccumValue.Text = Module.totDIP[2].ToString();

                labelSwellA_nowValue.Text = Module.nowSwell[0].ToString();
                labelSwellB_nowValue.Text = Module.nowSwell[1].ToString();
                labelSwellC_nowValue.Text = Module.nowSwell[2].ToString();

                labelSwellA_AccumValue.Text = Module.totSwell[0].ToString();
                labelSwellB_AccumValue.Text = Module.totSwell[1].ToString();
                labelSwellC_AccumValue.Text = Module.totSwell[2].ToString();
            })));
        }
        /// <summary>
        /// Writes a command buffer to an address chosen by module name: 0x320A with length 2 for
        /// two names, and 0x320C with length 1 for the other two. txBuffer holds 0x55 followed by
        /// zeros, and datalen tells SDOWriteData how many bytes to use. A nonzero return shows an
        /// error box; errcode and rxBuffer are not examined here.
        /// </summary>
        private void btnResetEnergy_Click(object sender, System.EventArgs e)
        {
            ushort addr = 0;
            byte code = 0;
            ushort datalen = 0;
            ushort errcode;
            byte[] rxBuffer = new byte[100];
            byte[] txBuffer = new byte[4];

            if ((Module.Name == "PM-3112-CPS") || (Module.Name == "PM-3114-CPS"))
            {
                addr = 0x320A;
                code = 0x1;
                datalen = 2;
            }
            else if ((Module.Name == "PM-3133-CPS") || (Module.Name == "PM-3033-CPS"))
            {
                addr = 0x320C;
                code = 0x1;
                datalen = 1;
            }

            txBuffer[0] = 0x55;
            txBuffer[1] = 0x0;
            txBuffer[2] = 0x0;
            txBuffer[3] = 0x0;
            int ret = MForm.API.SDOWriteData(MForm.API.NodeNo, addr, code, datalen, txBuffer, out errcode, rxBuffer);
            if (ret != 0)
            {
                MessageBox.Show("Reset Energy Error!!");
            }
        }
        /// <summary>
        /// Lets the user pick or type a CSV path and stores it in SavePath, which the Start and
        /// header code later write to. CheckFileExists is false so a new name is accepted, and a
        /// missing file is created empty with its stream closed at once so no handle stays open.
        /// Start is enabled only if this succeeds. On an exception the path box and Start button
        /// stay as they were, though SavePath already holds the new name.
        /// </summary>
        private void btn_savePath_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
            openFileDialog1.DefaultExt = "csv";
            openFileDialog1.Title = "Save Data File";
            openFileDialog1.CheckFileExists = false;
            openFileDialog1.InitialDirectory = Environment.CurrentDirectory;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                SavePath = openFileDialog1.FileName;
                try
                {
                    if (File.Exists(SavePath) == false)
                    {
                        File.Create(SavePath).Close();
                    }
                    tb_logFilePath.Text = SavePath;
                    btn_StartLog.Enabled = true;

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Save Path Error!!");
                }
            }
        }
        /// <summary>
        /// Empties the chosen file, writes the CSV header and starts Timer_DataLog with an interval
        /// from numericSaveTime in seconds. Start and the interval box are then disabled, so only
        /// Stop is available while logging.
        /// </summary>
        private void btn_StartLog_Click(object sender, System.EventArgs e)
        {
            btn_StartLog.Enabled = false;
            btn_StopLog.Enabled = true;

            //清空檔案
            FileStream fs = null;
            try
            {
                // FileMode.Truncate opens an existing file and cuts it to zero length. If the file
                // no longer exists, the open throws and only a message is shown, while the header
                // step below still runs.
                fs = new FileStream(SavePath, FileMode.Truncate, FileAccess.ReadWrite);
            }
            catch (Exception ex)
            {
                MessageBox.Show("清空檔案失敗：" + ex.Message);
            }
            finally
            {
                // The finally closes the stream whether or not truncation succeeded, so the header
                // writer below can open the file.
                if (fs != null)
                {
                    fs.Close();
                }
            }
            saveLogFileHeader(SavePath);

            // The int cast drops any fraction of the decimal value before scaling, so 2.7 seconds
            // becomes 2000 ms.
            Timer_DataLog.Interval = (int)numericSaveTime.Value * 1000;
            numericSaveTime.Enabled = false;
            Timer_DataLog.Enabled = true;

        }
        /// <summary>
        /// Builds one comma-separated header line whose column groups depend on the module name,
        /// then appends it to filePath. Names containing any of the four substrings get groups a,
        /// b, c and a summary group, plus four frequency columns when panel_grpCh4 is visible.
        /// Other names always get group a, then b when they match the three-name check, and c plus
        /// d when they also match the two-name check. Every line ends with a trailing comma. Any
        /// exception while writing is caught and dropped, so no message appears.
        /// </summary>
        private void saveLogFileHeader(string filePath)
        {
            string str = "DateTime,";
            // 2133 && 3033 && 3133
            // I-8033W-PM
            if ((Module.Name.Contains("PM-2133"))
                || (Module.Name.Contains("PM-3133")) 
                || (Module.Name.Contains("PM-3033"))
                || (Module.Name.Contains("I-8033W-PM")) 
                )
            {
                str += "V_a,I_a,kW_a,kVAR_a,kVA_a,PF_a,kWh_a,kVARh_a,kVAh_a,";
                str += "V_b,I_b,kW_b,kVAR_b,kVA_b,PF_b,kWh_b,kVARh_b,kVAh_b,";
                str += "V_c,I_c,kW_c,kVAR_c,kVA_c,PF_c,kWh_c,kVARh_c,kVAh_c,";
                str += "V_avg,I_avg,kW_tot,kVAR_tot,kVA_tot,PF_tot,kWh_tot,kVARh_tot,kVAh_tot,";

                if (panel_grpCh4.Visible)
                {
                    str += "Freq_a,Freq_b,Freq_c,Freq_Max,";
                }
            }
            else
            {
                // a
                str += "V_a,I_a,kW_a,kVAR_a,kVA_a,PF_a,kWh_a,kVARh_a,kVAh_a,";
                // b
                // 2134 && 3112 && 3114
                if ( 
                    (Module.Name == "PM-2134-CPS") 
                    || (Module.Name == "PM-3112-CPS") 
                    || (Module.Name == "PM-3114-CPS") 
                    )
                {
                    str += "V_b,I_b,kW_b,kVAR_b,kVA_b,PF_b,kWh_b,kVARh_b,kVAh_b,";
                }
                // c && d
                // 2134 && 3114
                if (
                    (Module.Name == "PM-2134-CPS")
                    || (Module.Name == "PM-3114-CPS")
                    )
                {
                    str += "V_c,I_c,kW_c,kVAR_c,kVA_c,PF_c,kWh_c,kVARh_c,kVAh_c,";
                    str += "V_d,I_d,kW_d,kVAR_d,kVA_d,PF_d,kWh_d,kVARh_d,kVAh_d,";
                }
            }
            try
            {
                // The writer opens in append mode and creates the file if it is missing;
                // btn_StartLog_Click empties the file first, so the header becomes its first line.
                using (StreamWriter sw = new StreamWriter(filePath, true))
                {
                    sw.WriteLine(str);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Stops Timer_DataLog and restores the Start button and interval box so logging can
        /// restart on the same SavePath, which Start will truncate again.
        /// </summary>
        private void btn_StopLog_Click(object sender, System.EventArgs e)
        {
            Timer_DataLog.Enabled = false;
            btn_StartLog.Enabled = true;
            btn_StopLog.Enabled = false;
            numericSaveTime.Enabled = true;

        }
    }
}
