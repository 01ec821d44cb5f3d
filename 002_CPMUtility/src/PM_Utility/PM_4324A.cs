using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CPMUtility.PM_Utility
{
    /// <summary>
    /// PM_4324A 상위 컨테이너(UserControl)
    /// - 전력계측기(315(A/B), 4324A) 폴더 전용 UserControl1과 유사한 구조를 제공
    /// - Status 텍스트는 SignalFlagesUserCtrl를 공유하도록 출력만 분리(메서드는 PM_4324A_E_UtilityMain.cs에 있음)
    /// </summary>
    public partial class PM_4324A : UserControl
    {
#if SERIAL_PORT_VERSION // members of another version (a serial-port startup this program does not hold); see README
        public PM_4324A()
        {
            InitializeComponent();

            // CPU 타입 선택 UI 제거(요청사항)
            try
            {
                configureCPUType?.Dispose();
            }
            catch { }
            // Nulled after disposal so no reference to the disposed control remains; code touching
            // configureCPUType must expect null.
            configureCPUType = null;
        }

        /// <summary>
        /// PM_4324A UtilityMain 메서드가 참조하는 "시리얼 포트 이름"을 제공합니다.
        /// - WinForms 메뉴/폼 버전에서는 serialPortName이 필드(TextBox)였으나,
        ///   UserControl 버전에서는 PortCombobox가 UI 소스입니다.
        /// </summary>
        private string InternalSerialPortName
        {
            get
            {
                // 우선순위: 현재 UI에서 선택된 포트명 > 마지막 접속 포트
                try
                {
                    // The combo box text wins; an empty selection falls back to Master_SerialPort,
                    // and an empty string is returned only if that read throws.
                    if (PortCombobox != null && !string.IsNullOrEmpty(PortCombobox.Text))
                        return PortCombobox.Text;
                }
                catch { }

                try { return Master_SerialPort; } catch { }
                return string.Empty;
            }
        }

        // Startup Routine
        private void InitializeUserInterface()
        {
            try
            {
                PowerMeter_ConfigurationInit();
                Determining_MeterType();
                InitializeGrid();
                SetupChartArrays();

                MeterID = 1;

                // Setting SelectedIndex raises comboBoxSubMeter_SelectedIndexChanged, so MeterID
                // is assigned first.
                comboBoxSubMeter.SelectedIndex = 0;

                comboBoxHarmonicUnit.SelectedIndex = 0;
                comboBoxHarmonicUnit2.SelectedIndex = 0;
                comboBoxIVTHD.SelectedIndex = 0;

                KeyCommand_MenuPage();
            }
            catch (Exception ex)
            {
                // Any failing step skips all later ones; the status line only shows a generic
                // message.
                InternalSetMessage("Failed to initialize!");
                Debug.Panel_ErrMsg("PM_4324A", "Control", "InitializeUserInterface()", ex.Message);
            }
        }
#endif

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PM_4324A));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint1 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 0D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint2 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 0D);
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint3 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 0D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint4 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 0D);
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint5 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 0D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint6 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 0D);
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint7 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 0D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint8 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 0D);
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint9 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 0D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint10 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 0D);
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint11 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 0D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint12 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 0D);
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            groupBoxPMInfo = new System.Windows.Forms.GroupBox();
            textBoxPhaseSequence = new System.Windows.Forms.TextBox();
            labelPhaseSequence = new System.Windows.Forms.Label();
            Btn_START = new System.Windows.Forms.Button();
            textBoxFirmwareVer = new System.Windows.Forms.TextBox();
            textBoxMeterType = new System.Windows.Forms.TextBox();
            labelFirmwareVer = new System.Windows.Forms.Label();
            textBoxWiringType = new System.Windows.Forms.TextBox();
            labelWiringType = new System.Windows.Forms.Label();
            groupBoxPMInfoWrite = new System.Windows.Forms.GroupBox();
            pictureModify = new System.Windows.Forms.PictureBox();
            buttonModify = new System.Windows.Forms.Button();
            buttonReset = new System.Windows.Forms.Button();
            comboBoxDisplayedVolt = new System.Windows.Forms.ComboBox();
            labelDisplayVolt = new System.Windows.Forms.Label();
            comboBoxWiringMode = new System.Windows.Forms.ComboBox();
            labelWiringMode = new System.Windows.Forms.Label();
            numericUpDownPTRatio = new System.Windows.Forms.NumericUpDown();
            label4 = new System.Windows.Forms.Label();
            numericUpDownCTRatio = new System.Windows.Forms.NumericUpDown();
            labelCTRatio = new System.Windows.Forms.Label();
            labelPTRatio = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            labelMeterType = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            comboBoxSubMeter = new System.Windows.Forms.ComboBox();
            tableLayoutPanelStatusBar = new System.Windows.Forms.TableLayoutPanel();
            label15 = new System.Windows.Forms.Label();
            labelStatusbarTitle = new System.Windows.Forms.Label();
            labelConnStatusStr = new System.Windows.Forms.Label();
            sepLabel4 = new System.Windows.Forms.Label();
            labelRtuReadTime = new System.Windows.Forms.Label();
            pictureBoxStatus = new System.Windows.Forms.PictureBox();
            labelMessage = new System.Windows.Forms.Label();
            tabControl2 = new System.Windows.Forms.TabControl();
            tabPageRealtimeMeasure = new System.Windows.Forms.TabPage();
            panelPowerMesurements = new System.Windows.Forms.Panel();
            panel_grpCh5 = new System.Windows.Forms.Panel();
            FreqLabel = new System.Windows.Forms.Label();
            TB_Freq_b = new System.Windows.Forms.TextBox();
            TB_Freq_a = new System.Windows.Forms.TextBox();
            panel_grpCh3 = new System.Windows.Forms.Panel();
            kvahLabel = new System.Windows.Forms.Label();
            kvarhLabel = new System.Windows.Forms.Label();
            TB_kWh_b = new System.Windows.Forms.TextBox();
            TB_kVAh_a = new System.Windows.Forms.TextBox();
            TB_kWh_a = new System.Windows.Forms.TextBox();
            TB_kVAh_b = new System.Windows.Forms.TextBox();
            TB_kvarh_b = new System.Windows.Forms.TextBox();
            TB_kvarh_a = new System.Windows.Forms.TextBox();
            kwhLabel = new System.Windows.Forms.Label();
            labelCh1 = new System.Windows.Forms.Label();
            labelCh2 = new System.Windows.Forms.Label();
            labelCT1 = new System.Windows.Forms.Label();
            labelCT2 = new System.Windows.Forms.Label();
            panel_grpCh4 = new System.Windows.Forms.Panel();
            TB_Freq_avg = new System.Windows.Forms.TextBox();
            TB_Freq_c = new System.Windows.Forms.TextBox();
            gb_dataLog = new System.Windows.Forms.GroupBox();
            numericSaveTime = new System.Windows.Forms.NumericUpDown();
            lbLogRateSec = new System.Windows.Forms.Label();
            lbLogRate = new System.Windows.Forms.Label();
            btn_StopLog = new System.Windows.Forms.Button();
            btn_StartLog = new System.Windows.Forms.Button();
            btn_savePath = new System.Windows.Forms.Button();
            tb_logFilePath = new System.Windows.Forms.TextBox();
            label_LogPath = new System.Windows.Forms.Label();
            panel_grpCh2 = new System.Windows.Forms.Panel();
            TB_kWh_tot = new System.Windows.Forms.TextBox();
            TB_kWh_c = new System.Windows.Forms.TextBox();
            TB_kvarh_tot = new System.Windows.Forms.TextBox();
            TB_kvarh_c = new System.Windows.Forms.TextBox();
            TB_kVAh_c = new System.Windows.Forms.TextBox();
            TB_kVAh_tot = new System.Windows.Forms.TextBox();
            sepLabel3 = new System.Windows.Forms.Label();
            voltageLabel = new System.Windows.Forms.Label();
            pfLabel = new System.Windows.Forms.Label();
            currentLabel = new System.Windows.Forms.Label();
            kwLabel = new System.Windows.Forms.Label();
            kVALabel = new System.Windows.Forms.Label();
            TB_PF_a = new System.Windows.Forms.TextBox();
            kvarLabel = new System.Windows.Forms.Label();
            TB_kVA_a = new System.Windows.Forms.TextBox();
            TB_PF_b = new System.Windows.Forms.TextBox();
            TB_kVA_b = new System.Windows.Forms.TextBox();
            TB_kvar_a = new System.Windows.Forms.TextBox();
            TB_V_b = new System.Windows.Forms.TextBox();
            TB_kvar_b = new System.Windows.Forms.TextBox();
            TB_V_a = new System.Windows.Forms.TextBox();
            TB_kW_a = new System.Windows.Forms.TextBox();
            TB_I_b = new System.Windows.Forms.TextBox();
            TB_kW_b = new System.Windows.Forms.TextBox();
            TB_I_a = new System.Windows.Forms.TextBox();
            panel_grpCh1 = new System.Windows.Forms.Panel();
            labelCh4 = new System.Windows.Forms.Label();
            labelCh3 = new System.Windows.Forms.Label();
            TB_V_avg = new System.Windows.Forms.TextBox();
            TB_V_c = new System.Windows.Forms.TextBox();
            TB_PF_c = new System.Windows.Forms.TextBox();
            TB_kVA_c = new System.Windows.Forms.TextBox();
            TB_PF_tot = new System.Windows.Forms.TextBox();
            TB_kvar_c = new System.Windows.Forms.TextBox();
            TB_I_avg = new System.Windows.Forms.TextBox();
            TB_I_c = new System.Windows.Forms.TextBox();
            TB_kVA_tot = new System.Windows.Forms.TextBox();
            TB_kvar_tot = new System.Windows.Forms.TextBox();
            TB_kW_c = new System.Windows.Forms.TextBox();
            TB_kW_tot = new System.Windows.Forms.TextBox();
            labelCT3 = new System.Windows.Forms.Label();
            panel2 = new System.Windows.Forms.Panel();
            btnResetEnergy = new System.Windows.Forms.Button();
            tabPageAnalysisInformation = new System.Windows.Forms.TabPage();
            groupBoxHarmonic = new System.Windows.Forms.GroupBox();
            comboBoxHarmonicUnit2 = new System.Windows.Forms.ComboBox();
            buttonSelectModify = new System.Windows.Forms.Button();
            textBoxVTHD = new System.Windows.Forms.TextBox();
            labelVTHD = new System.Windows.Forms.Label();
            comboBoxSelect = new System.Windows.Forms.ComboBox();
            textBoxITHD = new System.Windows.Forms.TextBox();
            labelITHD = new System.Windows.Forms.Label();
            labelPhaseSelect = new System.Windows.Forms.Label();
            panel3 = new System.Windows.Forms.Panel();
            labelPAngleC = new System.Windows.Forms.Label();
            labelPAngleB = new System.Windows.Forms.Label();
            labelPAngleA = new System.Windows.Forms.Label();
            textBoxPAngleC = new System.Windows.Forms.TextBox();
            textBoxPAngleB = new System.Windows.Forms.TextBox();
            textBoxPAngleA = new System.Windows.Forms.TextBox();
            labelIAngleAC = new System.Windows.Forms.Label();
            labelIAngleBC = new System.Windows.Forms.Label();
            labelIAngleAB = new System.Windows.Forms.Label();
            textBoxIAngleAC = new System.Windows.Forms.TextBox();
            textBoxIAngleBC = new System.Windows.Forms.TextBox();
            textBoxIAngleAB = new System.Windows.Forms.TextBox();
            labelVAngleAC = new System.Windows.Forms.Label();
            labelVAngleBC = new System.Windows.Forms.Label();
            labelVAngleAB = new System.Windows.Forms.Label();
            textBoxVAngleAC = new System.Windows.Forms.TextBox();
            textBoxVAngleBC = new System.Windows.Forms.TextBox();
            textBoxVAngleAB = new System.Windows.Forms.TextBox();
            chartAngle = new System.Windows.Forms.DataVisualization.Charting.Chart();
            tabPageDoRelay = new System.Windows.Forms.TabPage();
            panelDORelay = new System.Windows.Forms.Panel();
            PB_DO2 = new System.Windows.Forms.PictureBox();
            PB_DO1 = new System.Windows.Forms.PictureBox();
            btn_DO2 = new System.Windows.Forms.Button();
            btn_PwrOn2 = new System.Windows.Forms.Button();
            btn_PwrOn1 = new System.Windows.Forms.Button();
            btn_DO1 = new System.Windows.Forms.Button();
            textBox_PwrOn2 = new System.Windows.Forms.TextBox();
            textBox_PwrOn1 = new System.Windows.Forms.TextBox();
            textBox_DO2 = new System.Windows.Forms.TextBox();
            textBox_PwrOnValue = new System.Windows.Forms.TextBox();
            textBox_DoCh2 = new System.Windows.Forms.TextBox();
            textBox_DoCh1 = new System.Windows.Forms.TextBox();
            textBox_DoValue = new System.Windows.Forms.TextBox();
            textBox_DO1 = new System.Windows.Forms.TextBox();
            label11 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            tabPageHarmonics = new System.Windows.Forms.TabPage();
            panelHarmonics = new System.Windows.Forms.Panel();
            comboBoxHarmonicUnit = new System.Windows.Forms.ComboBox();
            labelDistortion = new System.Windows.Forms.Label();
            HarmonicChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            buttonSelectModify2 = new System.Windows.Forms.Button();
            textBoxTHD = new System.Windows.Forms.TextBox();
            label14 = new System.Windows.Forms.Label();
            comboBoxIVTHD = new System.Windows.Forms.ComboBox();
            comboBoxSelect2 = new System.Windows.Forms.ComboBox();
            labelPhaseSelect2 = new System.Windows.Forms.Label();
            tabPageVoltageDipSwell = new System.Windows.Forms.TabPage();
            panel9 = new System.Windows.Forms.Panel();
            groupBoxDip = new System.Windows.Forms.GroupBox();
            labelDipC_AccumValue = new System.Windows.Forms.Label();
            labelDipB_nowValue = new System.Windows.Forms.Label();
            labelDipB_now = new System.Windows.Forms.Label();
            labelDipA_now = new System.Windows.Forms.Label();
            labelDipC_now = new System.Windows.Forms.Label();
            labelDipA_nowValue = new System.Windows.Forms.Label();
            labelDipC_nowValue = new System.Windows.Forms.Label();
            labelDipA_Accum = new System.Windows.Forms.Label();
            labelDipB_Accum = new System.Windows.Forms.Label();
            labelDipC_Accum = new System.Windows.Forms.Label();
            labelDipA_AccumValue = new System.Windows.Forms.Label();
            labelDipB_AccumValue = new System.Windows.Forms.Label();
            groupBoxSwell = new System.Windows.Forms.GroupBox();
            labelSwellB_now = new System.Windows.Forms.Label();
            labelSwellC_nowValue = new System.Windows.Forms.Label();
            labelSwellA_now = new System.Windows.Forms.Label();
            labelSwellB_nowValue = new System.Windows.Forms.Label();
            labelSwellC_now = new System.Windows.Forms.Label();
            labelSwellA_nowValue = new System.Windows.Forms.Label();
            labelSwellA_AccumValue = new System.Windows.Forms.Label();
            labelSwellC_Accum = new System.Windows.Forms.Label();
            labelSwellA_Accum = new System.Windows.Forms.Label();
            labelSwellB_AccumValue = new System.Windows.Forms.Label();
            labelSwellC_AccumValue = new System.Windows.Forms.Label();
            labelSwellB_Accum = new System.Windows.Forms.Label();
            panelDipSwellSet = new System.Windows.Forms.Panel();
            buttonVolDipSwellDisable = new System.Windows.Forms.Button();
            buttonResetSwellCounts = new System.Windows.Forms.Button();
            buttonResetDipCounts = new System.Windows.Forms.Button();
            buttonModifyVoltageDipSwell = new System.Windows.Forms.Button();
            label7 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            textBoxBaseVoltageDipSwell = new System.Windows.Forms.TextBox();
            textBoxVoltageSwellLimit = new System.Windows.Forms.TextBox();
            textBoxVoltageDipLimit = new System.Windows.Forms.TextBox();
            labelBaseVoltageDipSwell = new System.Windows.Forms.Label();
            labelVoltageSwellOVLimit = new System.Windows.Forms.Label();
            labelVoltageDipLimit = new System.Windows.Forms.Label();
            tabPageExpertMode = new System.Windows.Forms.TabPage();
            panelExpert3 = new System.Windows.Forms.Panel();
            label2 = new System.Windows.Forms.Label();
            btSetSalveTO = new System.Windows.Forms.Button();
            btSetSlavePort = new System.Windows.Forms.Button();
            tBSlaveTO = new System.Windows.Forms.TextBox();
            lbExpTabSlaveTO = new System.Windows.Forms.Label();
            tbSlavePort = new System.Windows.Forms.TextBox();
            lbExpTabSlavePort = new System.Windows.Forms.Label();
            panelExpert2 = new System.Windows.Forms.Panel();
            cBEnDiagnostic = new System.Windows.Forms.CheckBox();
            tBBuildDate = new System.Windows.Forms.TextBox();
            lbExpTabBuildDate = new System.Windows.Forms.Label();
            tBSubVer = new System.Windows.Forms.TextBox();
            lbExpTabSubVer = new System.Windows.Forms.Label();
            tBLoopVer = new System.Windows.Forms.TextBox();
            lbExpTabLoopVer = new System.Windows.Forms.Label();
            btSetFreq = new System.Windows.Forms.Button();
            tBDiagMsg = new System.Windows.Forms.TextBox();
            btnDefaultFactory = new System.Windows.Forms.Button();
            tBReadedFreq = new System.Windows.Forms.TextBox();
            comboBoxSetFreq = new System.Windows.Forms.ComboBox();
            lbExpTabFreq = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            panelExpert1 = new System.Windows.Forms.Panel();
            button2 = new System.Windows.Forms.Button();
            Timer_DataLog = new System.Windows.Forms.Timer(components);
            groupBoxPMInfo.SuspendLayout();
            groupBoxPMInfoWrite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureModify)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownPTRatio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownCTRatio)).BeginInit();
            tableLayoutPanelStatusBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxStatus)).BeginInit();
            tabControl2.SuspendLayout();
            tabPageRealtimeMeasure.SuspendLayout();
            panelPowerMesurements.SuspendLayout();
            panel_grpCh5.SuspendLayout();
            panel_grpCh3.SuspendLayout();
            panel_grpCh4.SuspendLayout();
            gb_dataLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericSaveTime)).BeginInit();
            panel_grpCh2.SuspendLayout();
            panel_grpCh1.SuspendLayout();
            panel2.SuspendLayout();
            tabPageAnalysisInformation.SuspendLayout();
            groupBoxHarmonic.SuspendLayout();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(chartAngle)).BeginInit();
            tabPageDoRelay.SuspendLayout();
            panelDORelay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(PB_DO2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(PB_DO1)).BeginInit();
            tabPageHarmonics.SuspendLayout();
            panelHarmonics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(HarmonicChart)).BeginInit();
            tabPageVoltageDipSwell.SuspendLayout();
            panel9.SuspendLayout();
            groupBoxDip.SuspendLayout();
            groupBoxSwell.SuspendLayout();
            panelDipSwellSet.SuspendLayout();
            tabPageExpertMode.SuspendLayout();
            panelExpert3.SuspendLayout();
            panelExpert2.SuspendLayout();
            panel1.SuspendLayout();
            panelExpert1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxPMInfo
            // 
            groupBoxPMInfo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            groupBoxPMInfo.BackColor = System.Drawing.Color.FromArgb(243, 239, 233);
            groupBoxPMInfo.Controls.Add(textBoxPhaseSequence);
            groupBoxPMInfo.Controls.Add(labelPhaseSequence);
            groupBoxPMInfo.Controls.Add(Btn_START);
            groupBoxPMInfo.Controls.Add(textBoxFirmwareVer);
            groupBoxPMInfo.Controls.Add(textBoxMeterType);
            groupBoxPMInfo.Controls.Add(labelFirmwareVer);
            groupBoxPMInfo.Controls.Add(textBoxWiringType);
            groupBoxPMInfo.Controls.Add(labelWiringType);
            groupBoxPMInfo.Controls.Add(groupBoxPMInfoWrite);
            groupBoxPMInfo.Controls.Add(labelMeterType);
            groupBoxPMInfo.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            groupBoxPMInfo.ForeColor = System.Drawing.Color.Blue;
            groupBoxPMInfo.Location = new System.Drawing.Point(7, 3);
            groupBoxPMInfo.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            groupBoxPMInfo.Name = "groupBoxPMInfo";
            groupBoxPMInfo.Size = new System.Drawing.Size(791, 147);
            groupBoxPMInfo.TabIndex = 23;
            groupBoxPMInfo.TabStop = false;
            groupBoxPMInfo.Text = "Power Meter Information";
            // 
            // textBoxPhaseSequence
            // 
            textBoxPhaseSequence.BackColor = System.Drawing.Color.LightYellow;
            textBoxPhaseSequence.Enabled = false;
            textBoxPhaseSequence.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBoxPhaseSequence.ForeColor = System.Drawing.SystemColors.ControlText;
            textBoxPhaseSequence.Location = new System.Drawing.Point(702, 18);
            textBoxPhaseSequence.Name = "textBoxPhaseSequence";
            textBoxPhaseSequence.ReadOnly = true;
            textBoxPhaseSequence.Size = new System.Drawing.Size(81, 23);
            textBoxPhaseSequence.TabIndex = 27;
            textBoxPhaseSequence.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelPhaseSequence
            // 
            labelPhaseSequence.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelPhaseSequence.ForeColor = System.Drawing.SystemColors.ControlText;
            labelPhaseSequence.Location = new System.Drawing.Point(576, 21);
            labelPhaseSequence.Name = "labelPhaseSequence";
            labelPhaseSequence.Size = new System.Drawing.Size(123, 18);
            labelPhaseSequence.TabIndex = 28;
            labelPhaseSequence.Text = "Phase Sequence:";
            labelPhaseSequence.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Btn_START
            // 
            Btn_START.BackColor = System.Drawing.Color.White;
            Btn_START.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn_START.BackgroundImage")));
            Btn_START.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            Btn_START.Location = new System.Drawing.Point(714, 58);
            Btn_START.Name = "Btn_START";
            Btn_START.Size = new System.Drawing.Size(63, 63);
            Btn_START.TabIndex = 25;
            Btn_START.UseVisualStyleBackColor = false;
            Btn_START.Click += new System.EventHandler(Btn_START_Click);
            // 
            // textBoxFirmwareVer
            // 
            textBoxFirmwareVer.BackColor = System.Drawing.Color.LightYellow;
            textBoxFirmwareVer.Enabled = false;
            textBoxFirmwareVer.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBoxFirmwareVer.ForeColor = System.Drawing.SystemColors.ControlText;
            textBoxFirmwareVer.Location = new System.Drawing.Point(492, 18);
            textBoxFirmwareVer.Name = "textBoxFirmwareVer";
            textBoxFirmwareVer.ReadOnly = true;
            textBoxFirmwareVer.Size = new System.Drawing.Size(81, 23);
            textBoxFirmwareVer.TabIndex = 9;
            textBoxFirmwareVer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxMeterType
            // 
            textBoxMeterType.BackColor = System.Drawing.Color.LightYellow;
            textBoxMeterType.Enabled = false;
            textBoxMeterType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBoxMeterType.ForeColor = System.Drawing.SystemColors.ControlText;
            textBoxMeterType.Location = new System.Drawing.Point(95, 19);
            textBoxMeterType.Name = "textBoxMeterType";
            textBoxMeterType.ReadOnly = true;
            textBoxMeterType.Size = new System.Drawing.Size(118, 23);
            textBoxMeterType.TabIndex = 6;
            textBoxMeterType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelFirmwareVer
            // 
            labelFirmwareVer.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelFirmwareVer.ForeColor = System.Drawing.SystemColors.ControlText;
            labelFirmwareVer.Location = new System.Drawing.Point(415, 21);
            labelFirmwareVer.Name = "labelFirmwareVer";
            labelFirmwareVer.Size = new System.Drawing.Size(80, 18);
            labelFirmwareVer.TabIndex = 18;
            labelFirmwareVer.Text = "Firmware:";
            labelFirmwareVer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxWiringType
            // 
            textBoxWiringType.BackColor = System.Drawing.Color.LightYellow;
            textBoxWiringType.Enabled = false;
            textBoxWiringType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBoxWiringType.ForeColor = System.Drawing.SystemColors.ControlText;
            textBoxWiringType.Location = new System.Drawing.Point(318, 19);
            textBoxWiringType.Name = "textBoxWiringType";
            textBoxWiringType.ReadOnly = true;
            textBoxWiringType.Size = new System.Drawing.Size(91, 23);
            textBoxWiringType.TabIndex = 8;
            textBoxWiringType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelWiringType
            // 
            labelWiringType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelWiringType.ForeColor = System.Drawing.SystemColors.ControlText;
            labelWiringType.Location = new System.Drawing.Point(219, 21);
            labelWiringType.Name = "labelWiringType";
            labelWiringType.Size = new System.Drawing.Size(98, 18);
            labelWiringType.TabIndex = 20;
            labelWiringType.Text = "Wiring Type:";
            labelWiringType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBoxPMInfoWrite
            // 
            groupBoxPMInfoWrite.BackColor = System.Drawing.Color.FromArgb(251, 245, 234);
            groupBoxPMInfoWrite.Controls.Add(comboBoxSubMeter);
            groupBoxPMInfoWrite.Controls.Add(label1);
            groupBoxPMInfoWrite.Controls.Add(pictureModify);
            groupBoxPMInfoWrite.Controls.Add(buttonModify);
            groupBoxPMInfoWrite.Controls.Add(buttonReset);
            groupBoxPMInfoWrite.Controls.Add(comboBoxDisplayedVolt);
            groupBoxPMInfoWrite.Controls.Add(labelDisplayVolt);
            groupBoxPMInfoWrite.Controls.Add(comboBoxWiringMode);
            groupBoxPMInfoWrite.Controls.Add(labelWiringMode);
            groupBoxPMInfoWrite.Controls.Add(numericUpDownPTRatio);
            groupBoxPMInfoWrite.Controls.Add(label4);
            groupBoxPMInfoWrite.Controls.Add(numericUpDownCTRatio);
            groupBoxPMInfoWrite.Controls.Add(labelCTRatio);
            groupBoxPMInfoWrite.Controls.Add(labelPTRatio);
            groupBoxPMInfoWrite.Controls.Add(label5);
            groupBoxPMInfoWrite.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            groupBoxPMInfoWrite.ForeColor = System.Drawing.SystemColors.ControlText;
            groupBoxPMInfoWrite.Location = new System.Drawing.Point(6, 42);
            groupBoxPMInfoWrite.Name = "groupBoxPMInfoWrite";
            groupBoxPMInfoWrite.Size = new System.Drawing.Size(702, 99);
            groupBoxPMInfoWrite.TabIndex = 26;
            groupBoxPMInfoWrite.TabStop = false;
            // 
            // pictureModify
            // 
            pictureModify.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureModify.InitialImage = null;
            pictureModify.Location = new System.Drawing.Point(552, 62);
            pictureModify.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            pictureModify.Name = "pictureModify";
            pictureModify.Size = new System.Drawing.Size(30, 30);
            pictureModify.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureModify.TabIndex = 28;
            pictureModify.TabStop = false;
            // 
            // buttonModify
            // 
            buttonModify.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            buttonModify.Location = new System.Drawing.Point(614, 20);
            buttonModify.Name = "buttonModify";
            buttonModify.Size = new System.Drawing.Size(76, 30);
            buttonModify.TabIndex = 26;
            buttonModify.Text = "Modify";
            buttonModify.UseVisualStyleBackColor = true;
            buttonModify.Click += new System.EventHandler(buttonModify_Click);
            // 
            // buttonReset
            // 
            buttonReset.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            buttonReset.Location = new System.Drawing.Point(614, 58);
            buttonReset.Name = "buttonReset";
            buttonReset.Size = new System.Drawing.Size(76, 30);
            buttonReset.TabIndex = 27;
            buttonReset.Text = "Default";
            buttonReset.UseVisualStyleBackColor = true;
            // 
            // comboBoxDisplayedVolt
            // 
            comboBoxDisplayedVolt.DisplayMember = "2";
            comboBoxDisplayedVolt.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            comboBoxDisplayedVolt.FormattingEnabled = true;
            comboBoxDisplayedVolt.Items.AddRange(new object[] {
            "Automatic",
            "VLN",
            "VLL"});
            comboBoxDisplayedVolt.Location = new System.Drawing.Point(163, 61);
            comboBoxDisplayedVolt.Name = "comboBoxDisplayedVolt";
            comboBoxDisplayedVolt.Size = new System.Drawing.Size(86, 24);
            comboBoxDisplayedVolt.TabIndex = 5;
            // 
            // labelDisplayVolt
            // 
            labelDisplayVolt.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelDisplayVolt.Location = new System.Drawing.Point(7, 64);
            labelDisplayVolt.Name = "labelDisplayVolt";
            labelDisplayVolt.Size = new System.Drawing.Size(156, 18);
            labelDisplayVolt.TabIndex = 19;
            labelDisplayVolt.Text = "Voltage displayed as :";
            labelDisplayVolt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxWiringMode
            // 
            comboBoxWiringMode.BackColor = System.Drawing.SystemColors.Window;
            comboBoxWiringMode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            comboBoxWiringMode.FormattingEnabled = true;
            comboBoxWiringMode.Items.AddRange(new object[] {
            "1P2W-1CT",
            "1P3W-2CT",
            "3P3W-2CT",
            "3P3W-3CT",
            "3P4W-3CT"});
            comboBoxWiringMode.Location = new System.Drawing.Point(359, 61);
            comboBoxWiringMode.Name = "comboBoxWiringMode";
            comboBoxWiringMode.Size = new System.Drawing.Size(80, 24);
            comboBoxWiringMode.TabIndex = 6;
            // 
            // labelWiringMode
            // 
            labelWiringMode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelWiringMode.Location = new System.Drawing.Point(255, 64);
            labelWiringMode.Name = "labelWiringMode";
            labelWiringMode.Size = new System.Drawing.Size(103, 18);
            labelWiringMode.TabIndex = 17;
            labelWiringMode.Text = "Wiring Mode:";
            labelWiringMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericUpDownPTRatio
            // 
            numericUpDownPTRatio.DecimalPlaces = 2;
            numericUpDownPTRatio.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            numericUpDownPTRatio.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            numericUpDownPTRatio.Location = new System.Drawing.Point(359, 32);
            numericUpDownPTRatio.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            131072});
            numericUpDownPTRatio.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            numericUpDownPTRatio.Name = "numericUpDownPTRatio";
            numericUpDownPTRatio.Size = new System.Drawing.Size(80, 23);
            numericUpDownPTRatio.TabIndex = 3;
            numericUpDownPTRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            numericUpDownPTRatio.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            // 
            // label4
            // 
            label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label4.Location = new System.Drawing.Point(347, 11);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(99, 18);
            label4.TabIndex = 15;
            label4.Text = "(0.01 ~ 655.35)";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDownCTRatio
            // 
            numericUpDownCTRatio.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            numericUpDownCTRatio.Location = new System.Drawing.Point(521, 30);
            numericUpDownCTRatio.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            numericUpDownCTRatio.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numericUpDownCTRatio.Name = "numericUpDownCTRatio";
            numericUpDownCTRatio.Size = new System.Drawing.Size(63, 23);
            numericUpDownCTRatio.TabIndex = 4;
            numericUpDownCTRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            numericUpDownCTRatio.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelCTRatio
            // 
            labelCTRatio.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelCTRatio.Location = new System.Drawing.Point(433, 33);
            labelCTRatio.Name = "labelCTRatio";
            labelCTRatio.Size = new System.Drawing.Size(86, 18);
            labelCTRatio.TabIndex = 10;
            labelCTRatio.Text = "CT Ratio:";
            labelCTRatio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelPTRatio
            // 
            labelPTRatio.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelPTRatio.Location = new System.Drawing.Point(292, 33);
            labelPTRatio.Name = "labelPTRatio";
            labelPTRatio.Size = new System.Drawing.Size(66, 18);
            labelPTRatio.TabIndex = 11;
            labelPTRatio.Text = "PT Ratio:";
            labelPTRatio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            label5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label5.Location = new System.Drawing.Point(517, 10);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(78, 18);
            label5.TabIndex = 14;
            label5.Text = "(1 ~ 65535)";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMeterType
            // 
            labelMeterType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelMeterType.ForeColor = System.Drawing.SystemColors.ControlText;
            labelMeterType.Location = new System.Drawing.Point(2, 21);
            labelMeterType.Name = "labelMeterType";
            labelMeterType.Size = new System.Drawing.Size(92, 18);
            labelMeterType.TabIndex = 8;
            labelMeterType.Text = "Model Type:";
            labelMeterType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new System.Drawing.Point(12, 33);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(82, 18);
            label1.TabIndex = 29;
            label1.Text = "Sub-Meter:";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxSubMeter
            // 
            comboBoxSubMeter.DisplayMember = "2";
            comboBoxSubMeter.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            comboBoxSubMeter.FormattingEnabled = true;
            comboBoxSubMeter.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            comboBoxSubMeter.Location = new System.Drawing.Point(100, 29);
            comboBoxSubMeter.Name = "comboBoxSubMeter";
            comboBoxSubMeter.Size = new System.Drawing.Size(70, 24);
            comboBoxSubMeter.TabIndex = 30;
            comboBoxSubMeter.SelectedIndexChanged += new System.EventHandler(comboBoxSubMeter_SelectedIndexChanged);
            // 
            // tableLayoutPanelStatusBar
            // 
            tableLayoutPanelStatusBar.BackColor = System.Drawing.SystemColors.Control;
            tableLayoutPanelStatusBar.ColumnCount = 7;
            tableLayoutPanelStatusBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            tableLayoutPanelStatusBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            tableLayoutPanelStatusBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 103F));
            tableLayoutPanelStatusBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            tableLayoutPanelStatusBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 468F));
            tableLayoutPanelStatusBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            tableLayoutPanelStatusBar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            tableLayoutPanelStatusBar.Controls.Add(label15, 5, 0);
            tableLayoutPanelStatusBar.Controls.Add(labelStatusbarTitle, 0, 0);
            tableLayoutPanelStatusBar.Controls.Add(labelConnStatusStr, 2, 0);
            tableLayoutPanelStatusBar.Controls.Add(sepLabel4, 3, 0);
            tableLayoutPanelStatusBar.Controls.Add(labelRtuReadTime, 6, 0);
            tableLayoutPanelStatusBar.Controls.Add(pictureBoxStatus, 1, 0);
            tableLayoutPanelStatusBar.Controls.Add(labelMessage, 4, 0);
            tableLayoutPanelStatusBar.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tableLayoutPanelStatusBar.Location = new System.Drawing.Point(6, 161);
            tableLayoutPanelStatusBar.Margin = new System.Windows.Forms.Padding(3, 0, 5, 0);
            tableLayoutPanelStatusBar.Name = "tableLayoutPanelStatusBar";
            tableLayoutPanelStatusBar.RowCount = 1;
            tableLayoutPanelStatusBar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanelStatusBar.Size = new System.Drawing.Size(800, 33);
            tableLayoutPanelStatusBar.TabIndex = 24;
            // 
            // label15
            // 
            label15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label15.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label15.Location = new System.Drawing.Point(685, 3);
            label15.Margin = new System.Windows.Forms.Padding(3);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(1, 27);
            label15.TabIndex = 57;
            label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelStatusbarTitle
            // 
            labelStatusbarTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            labelStatusbarTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelStatusbarTitle.Location = new System.Drawing.Point(3, 3);
            labelStatusbarTitle.Name = "labelStatusbarTitle";
            labelStatusbarTitle.Size = new System.Drawing.Size(64, 27);
            labelStatusbarTitle.TabIndex = 0;
            labelStatusbarTitle.Text = "Status:";
            labelStatusbarTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelConnStatusStr
            // 
            labelConnStatusStr.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelConnStatusStr.AutoSize = true;
            labelConnStatusStr.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelConnStatusStr.Location = new System.Drawing.Point(105, 8);
            labelConnStatusStr.Name = "labelConnStatusStr";
            labelConnStatusStr.Size = new System.Drawing.Size(95, 16);
            labelConnStatusStr.TabIndex = 2;
            labelConnStatusStr.Text = "Disconnected";
            labelConnStatusStr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sepLabel4
            // 
            sepLabel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            sepLabel4.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            sepLabel4.Location = new System.Drawing.Point(208, 3);
            sepLabel4.Margin = new System.Windows.Forms.Padding(3);
            sepLabel4.Name = "sepLabel4";
            sepLabel4.Size = new System.Drawing.Size(2, 27);
            sepLabel4.TabIndex = 16;
            sepLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRtuReadTime
            // 
            labelRtuReadTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelRtuReadTime.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelRtuReadTime.ForeColor = System.Drawing.Color.DimGray;
            labelRtuReadTime.Location = new System.Drawing.Point(693, 2);
            labelRtuReadTime.Name = "labelRtuReadTime";
            labelRtuReadTime.Size = new System.Drawing.Size(96, 29);
            labelRtuReadTime.TabIndex = 2;
            labelRtuReadTime.Text = "Read: 216 ms";
            labelRtuReadTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pictureBoxStatus
            // 
            pictureBoxStatus.Anchor = System.Windows.Forms.AnchorStyles.None;
            pictureBoxStatus.InitialImage = global::CPMUtility.Properties.Resources.red_button;
            pictureBoxStatus.Location = new System.Drawing.Point(73, 1);
            pictureBoxStatus.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            pictureBoxStatus.Name = "pictureBoxStatus";
            pictureBoxStatus.Size = new System.Drawing.Size(26, 28);
            pictureBoxStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBoxStatus.TabIndex = 1;
            pictureBoxStatus.TabStop = false;
            // 
            // labelMessage
            // 
            labelMessage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            labelMessage.AutoSize = true;
            labelMessage.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelMessage.ForeColor = System.Drawing.Color.Red;
            labelMessage.Location = new System.Drawing.Point(217, 8);
            labelMessage.Name = "labelMessage";
            labelMessage.Size = new System.Drawing.Size(24, 16);
            labelMessage.TabIndex = 3;
            labelMessage.Text = "33";
            labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabControl2
            // 
            tabControl2.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            tabControl2.Controls.Add(tabPageRealtimeMeasure);
            tabControl2.Controls.Add(tabPageAnalysisInformation);
            tabControl2.Controls.Add(tabPageDoRelay);
            tabControl2.Controls.Add(tabPageHarmonics);
            tabControl2.Controls.Add(tabPageVoltageDipSwell);
            tabControl2.Controls.Add(tabPageExpertMode);
            tabControl2.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tabControl2.Location = new System.Drawing.Point(6, 207);
            tabControl2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            tabControl2.Multiline = true;
            tabControl2.Name = "tabControl2";
            tabControl2.SelectedIndex = 0;
            tabControl2.Size = new System.Drawing.Size(801, 345);
            tabControl2.TabIndex = 25;
            tabControl2.SelectedIndexChanged += new System.EventHandler(tabControl2_SelectedIndexChanged);
            // 
            // tabPageRealtimeMeasure
            // 
            tabPageRealtimeMeasure.Controls.Add(panelPowerMesurements);
            tabPageRealtimeMeasure.Controls.Add(panel2);
            tabPageRealtimeMeasure.Location = new System.Drawing.Point(4, 4);
            tabPageRealtimeMeasure.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            tabPageRealtimeMeasure.Name = "tabPageRealtimeMeasure";
            tabPageRealtimeMeasure.Size = new System.Drawing.Size(793, 314);
            tabPageRealtimeMeasure.TabIndex = 1;
            tabPageRealtimeMeasure.Text = "Realtime Measure";
            tabPageRealtimeMeasure.UseVisualStyleBackColor = true;
            // 
            // panelPowerMesurements
            // 
            panelPowerMesurements.BackColor = System.Drawing.SystemColors.ControlLight;
            panelPowerMesurements.Controls.Add(panel_grpCh5);
            panelPowerMesurements.Controls.Add(panel_grpCh3);
            panelPowerMesurements.Controls.Add(labelCh1);
            panelPowerMesurements.Controls.Add(labelCh2);
            panelPowerMesurements.Controls.Add(labelCT1);
            panelPowerMesurements.Controls.Add(labelCT2);
            panelPowerMesurements.Controls.Add(panel_grpCh4);
            panelPowerMesurements.Controls.Add(gb_dataLog);
            panelPowerMesurements.Controls.Add(panel_grpCh2);
            panelPowerMesurements.Controls.Add(sepLabel3);
            panelPowerMesurements.Controls.Add(voltageLabel);
            panelPowerMesurements.Controls.Add(pfLabel);
            panelPowerMesurements.Controls.Add(currentLabel);
            panelPowerMesurements.Controls.Add(kwLabel);
            panelPowerMesurements.Controls.Add(kVALabel);
            panelPowerMesurements.Controls.Add(TB_PF_a);
            panelPowerMesurements.Controls.Add(kvarLabel);
            panelPowerMesurements.Controls.Add(TB_kVA_a);
            panelPowerMesurements.Controls.Add(TB_PF_b);
            panelPowerMesurements.Controls.Add(TB_kVA_b);
            panelPowerMesurements.Controls.Add(TB_kvar_a);
            panelPowerMesurements.Controls.Add(TB_V_b);
            panelPowerMesurements.Controls.Add(TB_kvar_b);
            panelPowerMesurements.Controls.Add(TB_V_a);
            panelPowerMesurements.Controls.Add(TB_kW_a);
            panelPowerMesurements.Controls.Add(TB_I_b);
            panelPowerMesurements.Controls.Add(TB_kW_b);
            panelPowerMesurements.Controls.Add(TB_I_a);
            panelPowerMesurements.Controls.Add(panel_grpCh1);
            panelPowerMesurements.Location = new System.Drawing.Point(1, 0);
            panelPowerMesurements.Margin = new System.Windows.Forms.Padding(5, 0, 5, 3);
            panelPowerMesurements.Name = "panelPowerMesurements";
            panelPowerMesurements.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            panelPowerMesurements.Size = new System.Drawing.Size(792, 277);
            panelPowerMesurements.TabIndex = 7;
            // 
            // panel_grpCh5
            // 
            panel_grpCh5.Controls.Add(FreqLabel);
            panel_grpCh5.Controls.Add(TB_Freq_b);
            panel_grpCh5.Controls.Add(TB_Freq_a);
            panel_grpCh5.Location = new System.Drawing.Point(676, 138);
            panel_grpCh5.Name = "panel_grpCh5";
            panel_grpCh5.Size = new System.Drawing.Size(113, 69);
            panel_grpCh5.TabIndex = 61;
            // 
            // FreqLabel
            // 
            FreqLabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            FreqLabel.Location = new System.Drawing.Point(5, 2);
            FreqLabel.Name = "FreqLabel";
            FreqLabel.Size = new System.Drawing.Size(100, 18);
            FreqLabel.TabIndex = 38;
            FreqLabel.Text = "Frequency";
            FreqLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TB_Freq_b
            // 
            TB_Freq_b.BackColor = System.Drawing.Color.AliceBlue;
            TB_Freq_b.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_Freq_b.Location = new System.Drawing.Point(3, 47);
            TB_Freq_b.Name = "TB_Freq_b";
            TB_Freq_b.ReadOnly = true;
            TB_Freq_b.Size = new System.Drawing.Size(107, 26);
            TB_Freq_b.TabIndex = 46;
            TB_Freq_b.TabStop = false;
            TB_Freq_b.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_Freq_a
            // 
            TB_Freq_a.BackColor = System.Drawing.Color.OldLace;
            TB_Freq_a.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_Freq_a.Location = new System.Drawing.Point(3, 20);
            TB_Freq_a.Name = "TB_Freq_a";
            TB_Freq_a.ReadOnly = true;
            TB_Freq_a.Size = new System.Drawing.Size(107, 26);
            TB_Freq_a.TabIndex = 50;
            TB_Freq_a.TabStop = false;
            TB_Freq_a.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panel_grpCh3
            // 
            panel_grpCh3.Controls.Add(kvahLabel);
            panel_grpCh3.Controls.Add(kvarhLabel);
            panel_grpCh3.Controls.Add(TB_kWh_b);
            panel_grpCh3.Controls.Add(TB_kVAh_a);
            panel_grpCh3.Controls.Add(TB_kWh_a);
            panel_grpCh3.Controls.Add(TB_kVAh_b);
            panel_grpCh3.Controls.Add(TB_kvarh_b);
            panel_grpCh3.Controls.Add(TB_kvarh_a);
            panel_grpCh3.Controls.Add(kwhLabel);
            panel_grpCh3.Location = new System.Drawing.Point(345, 138);
            panel_grpCh3.Name = "panel_grpCh3";
            panel_grpCh3.Size = new System.Drawing.Size(334, 69);
            panel_grpCh3.TabIndex = 59;
            // 
            // kvahLabel
            // 
            kvahLabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            kvahLabel.Location = new System.Drawing.Point(226, 2);
            kvahLabel.Name = "kvahLabel";
            kvahLabel.Size = new System.Drawing.Size(100, 18);
            kvahLabel.TabIndex = 39;
            kvahLabel.Text = "kVAh";
            kvahLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // kvarhLabel
            // 
            kvarhLabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            kvarhLabel.Location = new System.Drawing.Point(116, 2);
            kvarhLabel.Name = "kvarhLabel";
            kvarhLabel.Size = new System.Drawing.Size(100, 18);
            kvarhLabel.TabIndex = 37;
            kvarhLabel.Text = "kvarh";
            kvarhLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TB_kWh_b
            // 
            TB_kWh_b.BackColor = System.Drawing.Color.AliceBlue;
            TB_kWh_b.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_kWh_b.Location = new System.Drawing.Point(3, 47);
            TB_kWh_b.Name = "TB_kWh_b";
            TB_kWh_b.ReadOnly = true;
            TB_kWh_b.Size = new System.Drawing.Size(107, 26);
            TB_kWh_b.TabIndex = 46;
            TB_kWh_b.TabStop = false;
            TB_kWh_b.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_kVAh_a
            // 
            TB_kVAh_a.BackColor = System.Drawing.Color.OldLace;
            TB_kVAh_a.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_kVAh_a.Location = new System.Drawing.Point(224, 20);
            TB_kVAh_a.Name = "TB_kVAh_a";
            TB_kVAh_a.ReadOnly = true;
            TB_kVAh_a.Size = new System.Drawing.Size(107, 26);
            TB_kVAh_a.TabIndex = 51;
            TB_kVAh_a.TabStop = false;
            TB_kVAh_a.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_kWh_a
            // 
            TB_kWh_a.BackColor = System.Drawing.Color.OldLace;
            TB_kWh_a.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_kWh_a.Location = new System.Drawing.Point(3, 20);
            TB_kWh_a.Name = "TB_kWh_a";
            TB_kWh_a.ReadOnly = true;
            TB_kWh_a.Size = new System.Drawing.Size(107, 26);
            TB_kWh_a.TabIndex = 50;
            TB_kWh_a.TabStop = false;
            TB_kWh_a.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_kVAh_b
            // 
            TB_kVAh_b.BackColor = System.Drawing.Color.AliceBlue;
            TB_kVAh_b.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_kVAh_b.Location = new System.Drawing.Point(224, 47);
            TB_kVAh_b.Name = "TB_kVAh_b";
            TB_kVAh_b.ReadOnly = true;
            TB_kVAh_b.Size = new System.Drawing.Size(107, 26);
            TB_kVAh_b.TabIndex = 42;
            TB_kVAh_b.TabStop = false;
            TB_kVAh_b.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_kvarh_b
            // 
            TB_kvarh_b.BackColor = System.Drawing.Color.AliceBlue;
            TB_kvarh_b.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_kvarh_b.Location = new System.Drawing.Point(114, 47);
            TB_kvarh_b.Name = "TB_kvarh_b";
            TB_kvarh_b.ReadOnly = true;
            TB_kvarh_b.Size = new System.Drawing.Size(107, 26);
            TB_kvarh_b.TabIndex = 45;
            TB_kvarh_b.TabStop = false;
            TB_kvarh_b.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_kvarh_a
            // 
            TB_kvarh_a.BackColor = System.Drawing.Color.OldLace;
            TB_kvarh_a.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_kvarh_a.Location = new System.Drawing.Point(114, 20);
            TB_kvarh_a.Name = "TB_kvarh_a";
            TB_kvarh_a.ReadOnly = true;
            TB_kvarh_a.Size = new System.Drawing.Size(107, 26);
            TB_kvarh_a.TabIndex = 43;
            TB_kvarh_a.TabStop = false;
            TB_kvarh_a.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // kwhLabel
            // 
            kwhLabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            kwhLabel.Location = new System.Drawing.Point(5, 2);
            kwhLabel.Name = "kwhLabel";
            kwhLabel.Size = new System.Drawing.Size(100, 18);
            kwhLabel.TabIndex = 38;
            kwhLabel.Text = "kWh";
            kwhLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCh1
            // 
            labelCh1.AutoEllipsis = true;
            labelCh1.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelCh1.Location = new System.Drawing.Point(4, 15);
            labelCh1.Name = "labelCh1";
            labelCh1.Size = new System.Drawing.Size(115, 18);
            labelCh1.TabIndex = 55;
            labelCh1.Text = "Phase A";
            labelCh1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCh2
            // 
            labelCh2.AutoEllipsis = true;
            labelCh2.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelCh2.Location = new System.Drawing.Point(4, 48);
            labelCh2.Name = "labelCh2";
            labelCh2.Size = new System.Drawing.Size(115, 18);
            labelCh2.TabIndex = 54;
            labelCh2.Text = "Phase B";
            labelCh2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCT1
            // 
            labelCT1.AutoEllipsis = true;
            labelCT1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelCT1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            labelCT1.Location = new System.Drawing.Point(3, 30);
            labelCT1.Name = "labelCT1";
            labelCT1.Size = new System.Drawing.Size(115, 18);
            labelCT1.TabIndex = 64;
            labelCT1.Text = "(CT-1)";
            labelCT1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCT2
            // 
            labelCT2.AutoEllipsis = true;
            labelCT2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelCT2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            labelCT2.Location = new System.Drawing.Point(4, 63);
            labelCT2.Name = "labelCT2";
            labelCT2.Size = new System.Drawing.Size(115, 18);
            labelCT2.TabIndex = 65;
            labelCT2.Text = "(CT-2)";
            labelCT2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_grpCh4
            // 
            panel_grpCh4.Controls.Add(TB_Freq_avg);
            panel_grpCh4.Controls.Add(TB_Freq_c);
            panel_grpCh4.Location = new System.Drawing.Point(677, 209);
            panel_grpCh4.Name = "panel_grpCh4";
            panel_grpCh4.Size = new System.Drawing.Size(112, 60);
            panel_grpCh4.TabIndex = 63;
            // 
            // TB_Freq_avg
            // 
            TB_Freq_avg.BackColor = System.Drawing.Color.White;
            TB_Freq_avg.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_Freq_avg.Location = new System.Drawing.Point(3, 30);
            TB_Freq_avg.Name = "TB_Freq_avg";
            TB_Freq_avg.ReadOnly = true;
            TB_Freq_avg.Size = new System.Drawing.Size(107, 26);
            TB_Freq_avg.TabIndex = 48;
            TB_Freq_avg.TabStop = false;
            TB_Freq_avg.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_Freq_c
            // 
            TB_Freq_c.BackColor = System.Drawing.Color.Honeydew;
            TB_Freq_c.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_Freq_c.Location = new System.Drawing.Point(3, 2);
            TB_Freq_c.Name = "TB_Freq_c";
            TB_Freq_c.ReadOnly = true;
            TB_Freq_c.Size = new System.Drawing.Size(107, 26);
            TB_Freq_c.TabIndex = 47;
            TB_Freq_c.TabStop = false;
            TB_Freq_c.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // gb_dataLog
            // 
            gb_dataLog.BackColor = System.Drawing.SystemColors.Control;
            gb_dataLog.Controls.Add(numericSaveTime);
            gb_dataLog.Controls.Add(lbLogRateSec);
            gb_dataLog.Controls.Add(lbLogRate);
            gb_dataLog.Controls.Add(btn_StopLog);
            gb_dataLog.Controls.Add(btn_StartLog);
            gb_dataLog.Controls.Add(btn_savePath);
            gb_dataLog.Controls.Add(tb_logFilePath);
            gb_dataLog.Controls.Add(label_LogPath);
            gb_dataLog.Enabled = false;
            gb_dataLog.Location = new System.Drawing.Point(24, 141);
            gb_dataLog.Name = "gb_dataLog";
            gb_dataLog.Size = new System.Drawing.Size(313, 125);
            gb_dataLog.TabIndex = 60;
            gb_dataLog.TabStop = false;
            gb_dataLog.Text = "Data Log";
            // 
            // numericSaveTime
            // 
            numericSaveTime.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            numericSaveTime.Location = new System.Drawing.Point(10, 89);
            numericSaveTime.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            numericSaveTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            numericSaveTime.Name = "numericSaveTime";
            numericSaveTime.Size = new System.Drawing.Size(78, 26);
            numericSaveTime.TabIndex = 43;
            numericSaveTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            numericSaveTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lbLogRateSec
            // 
            lbLogRateSec.AutoSize = true;
            lbLogRateSec.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbLogRateSec.Location = new System.Drawing.Point(90, 94);
            lbLogRateSec.Name = "lbLogRateSec";
            lbLogRateSec.Size = new System.Drawing.Size(30, 14);
            lbLogRateSec.TabIndex = 41;
            lbLogRateSec.Text = "sec.";
            // 
            // lbLogRate
            // 
            lbLogRate.AutoSize = true;
            lbLogRate.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lbLogRate.Location = new System.Drawing.Point(7, 69);
            lbLogRate.Name = "lbLogRate";
            lbLogRate.Size = new System.Drawing.Size(93, 14);
            lbLogRate.TabIndex = 40;
            lbLogRate.Text = "Log Ineterval:";
            // 
            // btn_StopLog
            // 
            btn_StopLog.Enabled = false;
            btn_StopLog.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btn_StopLog.Location = new System.Drawing.Point(230, 88);
            btn_StopLog.Name = "btn_StopLog";
            btn_StopLog.Size = new System.Drawing.Size(58, 26);
            btn_StopLog.TabIndex = 11;
            btn_StopLog.Text = "Stop";
            btn_StopLog.UseVisualStyleBackColor = true;
            btn_StopLog.Click += new System.EventHandler(btn_StopLog_Click);
            // 
            // btn_StartLog
            // 
            btn_StartLog.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btn_StartLog.Location = new System.Drawing.Point(166, 88);
            btn_StartLog.Name = "btn_StartLog";
            btn_StartLog.Size = new System.Drawing.Size(58, 26);
            btn_StartLog.TabIndex = 11;
            btn_StartLog.Text = "Start";
            btn_StartLog.UseVisualStyleBackColor = true;
            btn_StartLog.Click += new System.EventHandler(btn_StartLog_Click);
            // 
            // btn_savePath
            // 
            btn_savePath.Image = ((System.Drawing.Image)(resources.GetObject("btn_savePath.Image")));
            btn_savePath.Location = new System.Drawing.Point(279, 33);
            btn_savePath.Name = "btn_savePath";
            btn_savePath.Size = new System.Drawing.Size(26, 26);
            btn_savePath.TabIndex = 39;
            btn_savePath.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btn_savePath.UseVisualStyleBackColor = true;
            btn_savePath.Click += new System.EventHandler(btn_savePath_Click);
            // 
            // tb_logFilePath
            // 
            tb_logFilePath.Location = new System.Drawing.Point(48, 33);
            tb_logFilePath.Name = "tb_logFilePath";
            tb_logFilePath.ReadOnly = true;
            tb_logFilePath.Size = new System.Drawing.Size(229, 26);
            tb_logFilePath.TabIndex = 0;
            // 
            // label_LogPath
            // 
            label_LogPath.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label_LogPath.Location = new System.Drawing.Point(1, 37);
            label_LogPath.Name = "label_LogPath";
            label_LogPath.Size = new System.Drawing.Size(44, 18);
            label_LogPath.TabIndex = 38;
            label_LogPath.Text = "Path:";
            label_LogPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel_grpCh2
            // 
            panel_grpCh2.Controls.Add(TB_kWh_tot);
            panel_grpCh2.Controls.Add(TB_kWh_c);
            panel_grpCh2.Controls.Add(TB_kvarh_tot);
            panel_grpCh2.Controls.Add(TB_kvarh_c);
            panel_grpCh2.Controls.Add(TB_kVAh_c);
            panel_grpCh2.Controls.Add(TB_kVAh_tot);
            panel_grpCh2.Location = new System.Drawing.Point(345, 209);
            panel_grpCh2.Name = "panel_grpCh2";
            panel_grpCh2.Size = new System.Drawing.Size(334, 60);
            panel_grpCh2.TabIndex = 58;
            // 
            // TB_kWh_tot
            // 
            TB_kWh_tot.BackColor = System.Drawing.Color.White;
            TB_kWh_tot.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_kWh_tot.Location = new System.Drawing.Point(3, 30);
            TB_kWh_tot.Name = "TB_kWh_tot";
            TB_kWh_tot.ReadOnly = true;
            TB_kWh_tot.Size = new System.Drawing.Size(107, 26);
            TB_kWh_tot.TabIndex = 48;
            TB_kWh_tot.TabStop = false;
            TB_kWh_tot.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_kWh_c
            // 
            TB_kWh_c.BackColor = System.Drawing.Color.Honeydew;
            TB_kWh_c.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_kWh_c.Location = new System.Drawing.Point(3, 2);
            TB_kWh_c.Name = "TB_kWh_c";
            TB_kWh_c.ReadOnly = true;
            TB_kWh_c.Size = new System.Drawing.Size(107, 26);
            TB_kWh_c.TabIndex = 47;
            TB_kWh_c.TabStop = false;
            TB_kWh_c.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_kvarh_tot
            // 
            TB_kvarh_tot.BackColor = System.Drawing.Color.White;
            TB_kvarh_tot.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_kvarh_tot.Location = new System.Drawing.Point(114, 30);
            TB_kvarh_tot.Name = "TB_kvarh_tot";
            TB_kvarh_tot.ReadOnly = true;
            TB_kvarh_tot.Size = new System.Drawing.Size(107, 26);
            TB_kvarh_tot.TabIndex = 49;
            TB_kvarh_tot.TabStop = false;
            TB_kvarh_tot.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_kvarh_c
            // 
            TB_kvarh_c.BackColor = System.Drawing.Color.Honeydew;
            TB_kvarh_c.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_kvarh_c.Location = new System.Drawing.Point(114, 2);
            TB_kvarh_c.Name = "TB_kvarh_c";
            TB_kvarh_c.ReadOnly = true;
            TB_kvarh_c.Size = new System.Drawing.Size(107, 26);
            TB_kvarh_c.TabIndex = 41;
            TB_kvarh_c.TabStop = false;
            TB_kvarh_c.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_kVAh_c
            // 
            TB_kVAh_c.BackColor = System.Drawing.Color.Honeydew;
            TB_kVAh_c.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_kVAh_c.Location = new System.Drawing.Point(224, 2);
            TB_kVAh_c.Name = "TB_kVAh_c";
            TB_kVAh_c.ReadOnly = true;
            TB_kVAh_c.Size = new System.Drawing.Size(107, 26);
            TB_kVAh_c.TabIndex = 40;
            TB_kVAh_c.TabStop = false;
            TB_kVAh_c.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_kVAh_tot
            // 
            TB_kVAh_tot.BackColor = System.Drawing.Color.White;
            TB_kVAh_tot.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_kVAh_tot.Location = new System.Drawing.Point(224, 30);
            TB_kVAh_tot.Name = "TB_kVAh_tot";
            TB_kVAh_tot.ReadOnly = true;
            TB_kVAh_tot.Size = new System.Drawing.Size(107, 26);
            TB_kVAh_tot.TabIndex = 44;
            TB_kVAh_tot.TabStop = false;
            TB_kVAh_tot.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // sepLabel3
            // 
            sepLabel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            sepLabel3.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            sepLabel3.Location = new System.Drawing.Point(0, 345);
            sepLabel3.Name = "sepLabel3";
            sepLabel3.Size = new System.Drawing.Size(858, 2);
            sepLabel3.TabIndex = 56;
            // 
            // voltageLabel
            // 
            voltageLabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            voltageLabel.Location = new System.Drawing.Point(128, 0);
            voltageLabel.Name = "voltageLabel";
            voltageLabel.Size = new System.Drawing.Size(100, 18);
            voltageLabel.TabIndex = 10;
            voltageLabel.Text = "Voltage";
            voltageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pfLabel
            // 
            pfLabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            pfLabel.Location = new System.Drawing.Point(682, 0);
            pfLabel.Name = "pfLabel";
            pfLabel.Size = new System.Drawing.Size(100, 18);
            pfLabel.TabIndex = 11;
            pfLabel.Text = "PF";
            pfLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // currentLabel
            // 
            currentLabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            currentLabel.Location = new System.Drawing.Point(240, 0);
            currentLabel.Name = "currentLabel";
            currentLabel.Size = new System.Drawing.Size(100, 18);
            currentLabel.TabIndex = 12;
            currentLabel.Text = "Current";
            currentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // kwLabel
            // 
            kwLabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            kwLabel.Location = new System.Drawing.Point(351, 0);
            kwLabel.Name = "kwLabel";
            kwLabel.Size = new System.Drawing.Size(100, 18);
            kwLabel.TabIndex = 7;
            kwLabel.Text = "kW";
            kwLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // kVALabel
            // 
            kVALabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            kVALabel.Location = new System.Drawing.Point(572, 0);
            kVALabel.Name = "kVALabel";
            kVALabel.Size = new System.Drawing.Size(100, 18);
            kVALabel.TabIndex = 8;
            kVALabel.Text = "kVA";
            kVALabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TB_PF_a
            // 
            TB_PF_a.BackColor = System.Drawing.Color.OldLace;
            TB_PF_a.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_PF_a.Location = new System.Drawing.Point(679, 18);
            TB_PF_a.Name = "TB_PF_a";
            TB_PF_a.ReadOnly = true;
            TB_PF_a.Size = new System.Drawing.Size(107, 26);
            TB_PF_a.TabIndex = 28;
            TB_PF_a.TabStop = false;
            TB_PF_a.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // kvarLabel
            // 
            kvarLabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            kvarLabel.Location = new System.Drawing.Point(462, 0);
            kvarLabel.Name = "kvarLabel";
            kvarLabel.Size = new System.Drawing.Size(100, 18);
            kvarLabel.TabIndex = 9;
            kvarLabel.Text = "kvar";
            kvarLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TB_kVA_a
            // 
            TB_kVA_a.BackColor = System.Drawing.Color.OldLace;
            TB_kVA_a.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_kVA_a.Location = new System.Drawing.Point(569, 19);
            TB_kVA_a.Name = "TB_kVA_a";
            TB_kVA_a.ReadOnly = true;
            TB_kVA_a.Size = new System.Drawing.Size(107, 26);
            TB_kVA_a.TabIndex = 29;
            TB_kVA_a.TabStop = false;
            TB_kVA_a.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_PF_b
            // 
            TB_PF_b.BackColor = System.Drawing.Color.AliceBlue;
            TB_PF_b.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_PF_b.Location = new System.Drawing.Point(679, 46);
            TB_PF_b.Name = "TB_PF_b";
            TB_PF_b.ReadOnly = true;
            TB_PF_b.Size = new System.Drawing.Size(107, 26);
            TB_PF_b.TabIndex = 30;
            TB_PF_b.TabStop = false;
            TB_PF_b.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_kVA_b
            // 
            TB_kVA_b.BackColor = System.Drawing.Color.AliceBlue;
            TB_kVA_b.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_kVA_b.Location = new System.Drawing.Point(569, 45);
            TB_kVA_b.Name = "TB_kVA_b";
            TB_kVA_b.ReadOnly = true;
            TB_kVA_b.Size = new System.Drawing.Size(107, 26);
            TB_kVA_b.TabIndex = 26;
            TB_kVA_b.TabStop = false;
            TB_kVA_b.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_kvar_a
            // 
            TB_kvar_a.BackColor = System.Drawing.Color.OldLace;
            TB_kvar_a.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_kvar_a.Location = new System.Drawing.Point(459, 18);
            TB_kvar_a.Name = "TB_kvar_a";
            TB_kvar_a.ReadOnly = true;
            TB_kvar_a.Size = new System.Drawing.Size(107, 26);
            TB_kvar_a.TabIndex = 35;
            TB_kvar_a.TabStop = false;
            TB_kvar_a.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_V_b
            // 
            TB_V_b.BackColor = System.Drawing.Color.AliceBlue;
            TB_V_b.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_V_b.Location = new System.Drawing.Point(125, 47);
            TB_V_b.Name = "TB_V_b";
            TB_V_b.ReadOnly = true;
            TB_V_b.Size = new System.Drawing.Size(107, 26);
            TB_V_b.TabIndex = 36;
            TB_V_b.TabStop = false;
            TB_V_b.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_kvar_b
            // 
            TB_kvar_b.BackColor = System.Drawing.Color.AliceBlue;
            TB_kvar_b.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_kvar_b.Location = new System.Drawing.Point(459, 46);
            TB_kvar_b.Name = "TB_kvar_b";
            TB_kvar_b.ReadOnly = true;
            TB_kvar_b.Size = new System.Drawing.Size(107, 26);
            TB_kvar_b.TabIndex = 32;
            TB_kvar_b.TabStop = false;
            TB_kvar_b.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_V_a
            // 
            TB_V_a.BackColor = System.Drawing.Color.OldLace;
            TB_V_a.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_V_a.Location = new System.Drawing.Point(125, 18);
            TB_V_a.Name = "TB_V_a";
            TB_V_a.ReadOnly = true;
            TB_V_a.Size = new System.Drawing.Size(107, 26);
            TB_V_a.TabIndex = 33;
            TB_V_a.TabStop = false;
            TB_V_a.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_kW_a
            // 
            TB_kW_a.AcceptsReturn = true;
            TB_kW_a.BackColor = System.Drawing.Color.OldLace;
            TB_kW_a.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_kW_a.Location = new System.Drawing.Point(348, 18);
            TB_kW_a.Name = "TB_kW_a";
            TB_kW_a.ReadOnly = true;
            TB_kW_a.Size = new System.Drawing.Size(107, 26);
            TB_kW_a.TabIndex = 13;
            TB_kW_a.TabStop = false;
            TB_kW_a.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_I_b
            // 
            TB_I_b.BackColor = System.Drawing.Color.AliceBlue;
            TB_I_b.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_I_b.Location = new System.Drawing.Point(237, 46);
            TB_I_b.Name = "TB_I_b";
            TB_I_b.ReadOnly = true;
            TB_I_b.Size = new System.Drawing.Size(107, 26);
            TB_I_b.TabIndex = 22;
            TB_I_b.TabStop = false;
            TB_I_b.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_kW_b
            // 
            TB_kW_b.BackColor = System.Drawing.Color.AliceBlue;
            TB_kW_b.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_kW_b.Location = new System.Drawing.Point(348, 46);
            TB_kW_b.Name = "TB_kW_b";
            TB_kW_b.ReadOnly = true;
            TB_kW_b.Size = new System.Drawing.Size(107, 26);
            TB_kW_b.TabIndex = 23;
            TB_kW_b.TabStop = false;
            TB_kW_b.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_I_a
            // 
            TB_I_a.BackColor = System.Drawing.Color.OldLace;
            TB_I_a.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_I_a.Location = new System.Drawing.Point(237, 18);
            TB_I_a.Name = "TB_I_a";
            TB_I_a.ReadOnly = true;
            TB_I_a.Size = new System.Drawing.Size(107, 26);
            TB_I_a.TabIndex = 19;
            TB_I_a.TabStop = false;
            TB_I_a.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panel_grpCh1
            // 
            panel_grpCh1.Controls.Add(labelCh4);
            panel_grpCh1.Controls.Add(labelCh3);
            panel_grpCh1.Controls.Add(TB_V_avg);
            panel_grpCh1.Controls.Add(TB_V_c);
            panel_grpCh1.Controls.Add(TB_PF_c);
            panel_grpCh1.Controls.Add(TB_kVA_c);
            panel_grpCh1.Controls.Add(TB_PF_tot);
            panel_grpCh1.Controls.Add(TB_kvar_c);
            panel_grpCh1.Controls.Add(TB_I_avg);
            panel_grpCh1.Controls.Add(TB_I_c);
            panel_grpCh1.Controls.Add(TB_kVA_tot);
            panel_grpCh1.Controls.Add(TB_kvar_tot);
            panel_grpCh1.Controls.Add(TB_kW_c);
            panel_grpCh1.Controls.Add(TB_kW_tot);
            panel_grpCh1.Controls.Add(labelCT3);
            panel_grpCh1.Location = new System.Drawing.Point(0, 69);
            panel_grpCh1.Name = "panel_grpCh1";
            panel_grpCh1.Size = new System.Drawing.Size(791, 65);
            panel_grpCh1.TabIndex = 57;
            // 
            // labelCh4
            // 
            labelCh4.AutoEllipsis = true;
            labelCh4.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelCh4.Location = new System.Drawing.Point(-2, 41);
            labelCh4.Name = "labelCh4";
            labelCh4.Size = new System.Drawing.Size(127, 18);
            labelCh4.TabIndex = 52;
            labelCh4.Text = "Total / Avg";
            labelCh4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCh3
            // 
            labelCh3.AutoEllipsis = true;
            labelCh3.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelCh3.Location = new System.Drawing.Point(4, 10);
            labelCh3.Name = "labelCh3";
            labelCh3.Size = new System.Drawing.Size(115, 18);
            labelCh3.TabIndex = 53;
            labelCh3.Text = "Phase C";
            labelCh3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TB_V_avg
            // 
            TB_V_avg.BackColor = System.Drawing.Color.White;
            TB_V_avg.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_V_avg.Location = new System.Drawing.Point(125, 36);
            TB_V_avg.Name = "TB_V_avg";
            TB_V_avg.ReadOnly = true;
            TB_V_avg.Size = new System.Drawing.Size(107, 26);
            TB_V_avg.TabIndex = 25;
            TB_V_avg.TabStop = false;
            TB_V_avg.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_V_c
            // 
            TB_V_c.BackColor = System.Drawing.Color.Honeydew;
            TB_V_c.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_V_c.Location = new System.Drawing.Point(125, 6);
            TB_V_c.Name = "TB_V_c";
            TB_V_c.ReadOnly = true;
            TB_V_c.Size = new System.Drawing.Size(107, 26);
            TB_V_c.TabIndex = 27;
            TB_V_c.TabStop = false;
            TB_V_c.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_PF_c
            // 
            TB_PF_c.BackColor = System.Drawing.Color.Honeydew;
            TB_PF_c.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_PF_c.Location = new System.Drawing.Point(679, 6);
            TB_PF_c.Name = "TB_PF_c";
            TB_PF_c.ReadOnly = true;
            TB_PF_c.Size = new System.Drawing.Size(107, 26);
            TB_PF_c.TabIndex = 34;
            TB_PF_c.TabStop = false;
            TB_PF_c.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_kVA_c
            // 
            TB_kVA_c.BackColor = System.Drawing.Color.Honeydew;
            TB_kVA_c.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_kVA_c.Location = new System.Drawing.Point(569, 6);
            TB_kVA_c.Name = "TB_kVA_c";
            TB_kVA_c.ReadOnly = true;
            TB_kVA_c.Size = new System.Drawing.Size(107, 26);
            TB_kVA_c.TabIndex = 31;
            TB_kVA_c.TabStop = false;
            TB_kVA_c.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_PF_tot
            // 
            TB_PF_tot.BackColor = System.Drawing.Color.White;
            TB_PF_tot.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_PF_tot.Location = new System.Drawing.Point(679, 35);
            TB_PF_tot.Name = "TB_PF_tot";
            TB_PF_tot.ReadOnly = true;
            TB_PF_tot.Size = new System.Drawing.Size(107, 26);
            TB_PF_tot.TabIndex = 16;
            TB_PF_tot.TabStop = false;
            TB_PF_tot.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_kvar_c
            // 
            TB_kvar_c.BackColor = System.Drawing.Color.Honeydew;
            TB_kvar_c.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_kvar_c.Location = new System.Drawing.Point(459, 6);
            TB_kvar_c.Name = "TB_kvar_c";
            TB_kvar_c.ReadOnly = true;
            TB_kvar_c.Size = new System.Drawing.Size(107, 26);
            TB_kvar_c.TabIndex = 17;
            TB_kvar_c.TabStop = false;
            TB_kvar_c.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_I_avg
            // 
            TB_I_avg.BackColor = System.Drawing.Color.White;
            TB_I_avg.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_I_avg.Location = new System.Drawing.Point(237, 34);
            TB_I_avg.Name = "TB_I_avg";
            TB_I_avg.ReadOnly = true;
            TB_I_avg.Size = new System.Drawing.Size(107, 26);
            TB_I_avg.TabIndex = 18;
            TB_I_avg.TabStop = false;
            TB_I_avg.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_I_c
            // 
            TB_I_c.BackColor = System.Drawing.Color.Honeydew;
            TB_I_c.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_I_c.Location = new System.Drawing.Point(237, 6);
            TB_I_c.Name = "TB_I_c";
            TB_I_c.ReadOnly = true;
            TB_I_c.Size = new System.Drawing.Size(107, 26);
            TB_I_c.TabIndex = 14;
            TB_I_c.TabStop = false;
            TB_I_c.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_kVA_tot
            // 
            TB_kVA_tot.BackColor = System.Drawing.Color.White;
            TB_kVA_tot.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_kVA_tot.Location = new System.Drawing.Point(569, 35);
            TB_kVA_tot.Name = "TB_kVA_tot";
            TB_kVA_tot.ReadOnly = true;
            TB_kVA_tot.Size = new System.Drawing.Size(107, 26);
            TB_kVA_tot.TabIndex = 15;
            TB_kVA_tot.TabStop = false;
            TB_kVA_tot.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_kvar_tot
            // 
            TB_kvar_tot.BackColor = System.Drawing.Color.White;
            TB_kvar_tot.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_kvar_tot.Location = new System.Drawing.Point(459, 35);
            TB_kvar_tot.Name = "TB_kvar_tot";
            TB_kvar_tot.ReadOnly = true;
            TB_kvar_tot.Size = new System.Drawing.Size(107, 26);
            TB_kvar_tot.TabIndex = 24;
            TB_kvar_tot.TabStop = false;
            TB_kvar_tot.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_kW_c
            // 
            TB_kW_c.BackColor = System.Drawing.Color.Honeydew;
            TB_kW_c.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_kW_c.Location = new System.Drawing.Point(348, 6);
            TB_kW_c.Name = "TB_kW_c";
            TB_kW_c.ReadOnly = true;
            TB_kW_c.Size = new System.Drawing.Size(107, 26);
            TB_kW_c.TabIndex = 20;
            TB_kW_c.TabStop = false;
            TB_kW_c.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TB_kW_tot
            // 
            TB_kW_tot.BackColor = System.Drawing.Color.White;
            TB_kW_tot.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TB_kW_tot.Location = new System.Drawing.Point(348, 35);
            TB_kW_tot.Name = "TB_kW_tot";
            TB_kW_tot.ReadOnly = true;
            TB_kW_tot.Size = new System.Drawing.Size(107, 26);
            TB_kW_tot.TabIndex = 21;
            TB_kW_tot.TabStop = false;
            TB_kW_tot.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelCT3
            // 
            labelCT3.AutoEllipsis = true;
            labelCT3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelCT3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            labelCT3.Location = new System.Drawing.Point(4, 24);
            labelCT3.Name = "labelCT3";
            labelCT3.Size = new System.Drawing.Size(115, 18);
            labelCT3.TabIndex = 66;
            labelCT3.Text = "(CT-3)";
            labelCT3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            panel2.BackColor = System.Drawing.SystemColors.ControlLight;
            panel2.Controls.Add(btnResetEnergy);
            panel2.Location = new System.Drawing.Point(0, 276);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(792, 38);
            panel2.TabIndex = 64;
            // 
            // btnResetEnergy
            // 
            btnResetEnergy.BackColor = System.Drawing.Color.Brown;
            btnResetEnergy.Location = new System.Drawing.Point(650, 3);
            btnResetEnergy.Name = "btnResetEnergy";
            btnResetEnergy.Size = new System.Drawing.Size(137, 29);
            btnResetEnergy.TabIndex = 59;
            btnResetEnergy.Text = "Reset Energy";
            btnResetEnergy.UseVisualStyleBackColor = true;
            btnResetEnergy.Click += new System.EventHandler(btnResetEnergy_Click);
            // 
            // tabPageAnalysisInformation
            // 
            tabPageAnalysisInformation.Controls.Add(groupBoxHarmonic);
            tabPageAnalysisInformation.Controls.Add(panel3);
            tabPageAnalysisInformation.Controls.Add(chartAngle);
            tabPageAnalysisInformation.Location = new System.Drawing.Point(4, 4);
            tabPageAnalysisInformation.Name = "tabPageAnalysisInformation";
            tabPageAnalysisInformation.Size = new System.Drawing.Size(793, 314);
            tabPageAnalysisInformation.TabIndex = 4;
            tabPageAnalysisInformation.Text = "Analysis Info.";
            tabPageAnalysisInformation.UseVisualStyleBackColor = true;
            // 
            // groupBoxHarmonic
            // 
            groupBoxHarmonic.BackColor = System.Drawing.Color.Gainsboro;
            groupBoxHarmonic.Controls.Add(comboBoxHarmonicUnit2);
            groupBoxHarmonic.Controls.Add(buttonSelectModify);
            groupBoxHarmonic.Controls.Add(textBoxVTHD);
            groupBoxHarmonic.Controls.Add(labelVTHD);
            groupBoxHarmonic.Controls.Add(comboBoxSelect);
            groupBoxHarmonic.Controls.Add(textBoxITHD);
            groupBoxHarmonic.Controls.Add(labelITHD);
            groupBoxHarmonic.Controls.Add(labelPhaseSelect);
            groupBoxHarmonic.Location = new System.Drawing.Point(606, -2);
            groupBoxHarmonic.Name = "groupBoxHarmonic";
            groupBoxHarmonic.Size = new System.Drawing.Size(186, 316);
            groupBoxHarmonic.TabIndex = 0;
            groupBoxHarmonic.TabStop = false;
            groupBoxHarmonic.Text = "Harmonic";
            // 
            // comboBoxHarmonicUnit2
            // 
            comboBoxHarmonicUnit2.Font = new System.Drawing.Font("Tahoma", 12F);
            comboBoxHarmonicUnit2.Items.AddRange(new object[] {
            "Raw",
            "%"});
            comboBoxHarmonicUnit2.Location = new System.Drawing.Point(75, 130);
            comboBoxHarmonicUnit2.Name = "comboBoxHarmonicUnit2";
            comboBoxHarmonicUnit2.Size = new System.Drawing.Size(95, 27);
            comboBoxHarmonicUnit2.TabIndex = 21;
            // 
            // buttonSelectModify
            // 
            buttonSelectModify.Location = new System.Drawing.Point(76, 63);
            buttonSelectModify.Name = "buttonSelectModify";
            buttonSelectModify.Size = new System.Drawing.Size(97, 28);
            buttonSelectModify.TabIndex = 1;
            buttonSelectModify.Text = "Modify";
            buttonSelectModify.UseVisualStyleBackColor = true;
            buttonSelectModify.Click += new System.EventHandler(buttonSelectModify_Click);
            // 
            // textBoxVTHD
            // 
            textBoxVTHD.BackColor = System.Drawing.Color.White;
            textBoxVTHD.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBoxVTHD.Location = new System.Drawing.Point(75, 173);
            textBoxVTHD.Name = "textBoxVTHD";
            textBoxVTHD.ReadOnly = true;
            textBoxVTHD.Size = new System.Drawing.Size(95, 26);
            textBoxVTHD.TabIndex = 2;
            textBoxVTHD.TabStop = false;
            textBoxVTHD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelVTHD
            // 
            labelVTHD.AutoSize = true;
            labelVTHD.Location = new System.Drawing.Point(12, 176);
            labelVTHD.Name = "labelVTHD";
            labelVTHD.Size = new System.Drawing.Size(49, 18);
            labelVTHD.TabIndex = 4;
            labelVTHD.Text = "VTHD";
            labelVTHD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBoxSelect
            // 
            comboBoxSelect.FormattingEnabled = true;
            comboBoxSelect.Items.AddRange(new object[] {
            "None",
            "A",
            "B",
            "C"});
            comboBoxSelect.Location = new System.Drawing.Point(77, 31);
            comboBoxSelect.Name = "comboBoxSelect";
            comboBoxSelect.Size = new System.Drawing.Size(96, 26);
            comboBoxSelect.TabIndex = 0;
            // 
            // textBoxITHD
            // 
            textBoxITHD.BackColor = System.Drawing.Color.White;
            textBoxITHD.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBoxITHD.Location = new System.Drawing.Point(75, 211);
            textBoxITHD.Name = "textBoxITHD";
            textBoxITHD.ReadOnly = true;
            textBoxITHD.Size = new System.Drawing.Size(96, 26);
            textBoxITHD.TabIndex = 3;
            textBoxITHD.TabStop = false;
            textBoxITHD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelITHD
            // 
            labelITHD.AutoSize = true;
            labelITHD.Location = new System.Drawing.Point(14, 214);
            labelITHD.Name = "labelITHD";
            labelITHD.Size = new System.Drawing.Size(46, 18);
            labelITHD.TabIndex = 20;
            labelITHD.Text = "ITHD";
            // 
            // labelPhaseSelect
            // 
            labelPhaseSelect.AutoSize = true;
            labelPhaseSelect.Location = new System.Drawing.Point(9, 37);
            labelPhaseSelect.Name = "labelPhaseSelect";
            labelPhaseSelect.Size = new System.Drawing.Size(53, 18);
            labelPhaseSelect.TabIndex = 17;
            labelPhaseSelect.Text = "Phase";
            labelPhaseSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            panel3.BackColor = System.Drawing.SystemColors.ControlLight;
            panel3.Controls.Add(labelPAngleC);
            panel3.Controls.Add(labelPAngleB);
            panel3.Controls.Add(labelPAngleA);
            panel3.Controls.Add(textBoxPAngleC);
            panel3.Controls.Add(textBoxPAngleB);
            panel3.Controls.Add(textBoxPAngleA);
            panel3.Controls.Add(labelIAngleAC);
            panel3.Controls.Add(labelIAngleBC);
            panel3.Controls.Add(labelIAngleAB);
            panel3.Controls.Add(textBoxIAngleAC);
            panel3.Controls.Add(textBoxIAngleBC);
            panel3.Controls.Add(textBoxIAngleAB);
            panel3.Controls.Add(labelVAngleAC);
            panel3.Controls.Add(labelVAngleBC);
            panel3.Controls.Add(labelVAngleAB);
            panel3.Controls.Add(textBoxVAngleAC);
            panel3.Controls.Add(textBoxVAngleBC);
            panel3.Controls.Add(textBoxVAngleAB);
            panel3.Location = new System.Drawing.Point(400, 0);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(205, 314);
            panel3.TabIndex = 0;
            // 
            // labelPAngleC
            // 
            labelPAngleC.AutoSize = true;
            labelPAngleC.Location = new System.Drawing.Point(17, 278);
            labelPAngleC.Name = "labelPAngleC";
            labelPAngleC.Size = new System.Drawing.Size(70, 18);
            labelPAngleC.TabIndex = 18;
            labelPAngleC.Text = "PAngleC";
            labelPAngleC.Visible = false;
            // 
            // labelPAngleB
            // 
            labelPAngleB.AutoSize = true;
            labelPAngleB.Location = new System.Drawing.Point(17, 248);
            labelPAngleB.Name = "labelPAngleB";
            labelPAngleB.Size = new System.Drawing.Size(70, 18);
            labelPAngleB.TabIndex = 17;
            labelPAngleB.Text = "PAngleB";
            labelPAngleB.Visible = false;
            // 
            // labelPAngleA
            // 
            labelPAngleA.AutoSize = true;
            labelPAngleA.Location = new System.Drawing.Point(17, 218);
            labelPAngleA.Name = "labelPAngleA";
            labelPAngleA.Size = new System.Drawing.Size(70, 18);
            labelPAngleA.TabIndex = 16;
            labelPAngleA.Text = "PAngleA";
            labelPAngleA.Visible = false;
            // 
            // textBoxPAngleC
            // 
            textBoxPAngleC.BackColor = System.Drawing.Color.Honeydew;
            textBoxPAngleC.Location = new System.Drawing.Point(97, 273);
            textBoxPAngleC.Name = "textBoxPAngleC";
            textBoxPAngleC.Size = new System.Drawing.Size(100, 26);
            textBoxPAngleC.TabIndex = 15;
            textBoxPAngleC.TabStop = false;
            textBoxPAngleC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            textBoxPAngleC.Visible = false;
            // 
            // textBoxPAngleB
            // 
            textBoxPAngleB.BackColor = System.Drawing.Color.Honeydew;
            textBoxPAngleB.Location = new System.Drawing.Point(97, 243);
            textBoxPAngleB.Name = "textBoxPAngleB";
            textBoxPAngleB.Size = new System.Drawing.Size(100, 26);
            textBoxPAngleB.TabIndex = 14;
            textBoxPAngleB.TabStop = false;
            textBoxPAngleB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            textBoxPAngleB.Visible = false;
            // 
            // textBoxPAngleA
            // 
            textBoxPAngleA.BackColor = System.Drawing.Color.Honeydew;
            textBoxPAngleA.Location = new System.Drawing.Point(97, 213);
            textBoxPAngleA.Name = "textBoxPAngleA";
            textBoxPAngleA.Size = new System.Drawing.Size(100, 26);
            textBoxPAngleA.TabIndex = 13;
            textBoxPAngleA.TabStop = false;
            textBoxPAngleA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            textBoxPAngleA.Visible = false;
            // 
            // labelIAngleAC
            // 
            labelIAngleAC.AutoSize = true;
            labelIAngleAC.Location = new System.Drawing.Point(10, 175);
            labelIAngleAC.Name = "labelIAngleAC";
            labelIAngleAC.Size = new System.Drawing.Size(77, 18);
            labelIAngleAC.TabIndex = 12;
            labelIAngleAC.Text = "IAngleAC";
            // 
            // labelIAngleBC
            // 
            labelIAngleBC.AutoSize = true;
            labelIAngleBC.Location = new System.Drawing.Point(10, 145);
            labelIAngleBC.Name = "labelIAngleBC";
            labelIAngleBC.Size = new System.Drawing.Size(77, 18);
            labelIAngleBC.TabIndex = 11;
            labelIAngleBC.Text = "IAngleBC";
            // 
            // labelIAngleAB
            // 
            labelIAngleAB.AutoSize = true;
            labelIAngleAB.Location = new System.Drawing.Point(10, 115);
            labelIAngleAB.Name = "labelIAngleAB";
            labelIAngleAB.Size = new System.Drawing.Size(77, 18);
            labelIAngleAB.TabIndex = 10;
            labelIAngleAB.Text = "IAngleAB";
            // 
            // textBoxIAngleAC
            // 
            textBoxIAngleAC.BackColor = System.Drawing.Color.AliceBlue;
            textBoxIAngleAC.Location = new System.Drawing.Point(97, 170);
            textBoxIAngleAC.Name = "textBoxIAngleAC";
            textBoxIAngleAC.Size = new System.Drawing.Size(100, 26);
            textBoxIAngleAC.TabIndex = 9;
            textBoxIAngleAC.TabStop = false;
            textBoxIAngleAC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxIAngleBC
            // 
            textBoxIAngleBC.BackColor = System.Drawing.Color.AliceBlue;
            textBoxIAngleBC.Location = new System.Drawing.Point(97, 140);
            textBoxIAngleBC.Name = "textBoxIAngleBC";
            textBoxIAngleBC.Size = new System.Drawing.Size(100, 26);
            textBoxIAngleBC.TabIndex = 8;
            textBoxIAngleBC.TabStop = false;
            textBoxIAngleBC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxIAngleAB
            // 
            textBoxIAngleAB.BackColor = System.Drawing.Color.AliceBlue;
            textBoxIAngleAB.Location = new System.Drawing.Point(97, 110);
            textBoxIAngleAB.Name = "textBoxIAngleAB";
            textBoxIAngleAB.Size = new System.Drawing.Size(100, 26);
            textBoxIAngleAB.TabIndex = 7;
            textBoxIAngleAB.TabStop = false;
            textBoxIAngleAB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelVAngleAC
            // 
            labelVAngleAC.AutoSize = true;
            labelVAngleAC.Location = new System.Drawing.Point(10, 70);
            labelVAngleAC.Name = "labelVAngleAC";
            labelVAngleAC.Size = new System.Drawing.Size(80, 18);
            labelVAngleAC.TabIndex = 6;
            labelVAngleAC.Text = "VAngleAC";
            // 
            // labelVAngleBC
            // 
            labelVAngleBC.AutoSize = true;
            labelVAngleBC.Location = new System.Drawing.Point(10, 40);
            labelVAngleBC.Name = "labelVAngleBC";
            labelVAngleBC.Size = new System.Drawing.Size(80, 18);
            labelVAngleBC.TabIndex = 5;
            labelVAngleBC.Text = "VAngleBC";
            // 
            // labelVAngleAB
            // 
            labelVAngleAB.AutoSize = true;
            labelVAngleAB.Location = new System.Drawing.Point(10, 10);
            labelVAngleAB.Name = "labelVAngleAB";
            labelVAngleAB.Size = new System.Drawing.Size(80, 18);
            labelVAngleAB.TabIndex = 4;
            labelVAngleAB.Text = "VAngleAB";
            // 
            // textBoxVAngleAC
            // 
            textBoxVAngleAC.BackColor = System.Drawing.Color.OldLace;
            textBoxVAngleAC.Location = new System.Drawing.Point(97, 65);
            textBoxVAngleAC.Name = "textBoxVAngleAC";
            textBoxVAngleAC.Size = new System.Drawing.Size(100, 26);
            textBoxVAngleAC.TabIndex = 3;
            textBoxVAngleAC.TabStop = false;
            textBoxVAngleAC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxVAngleBC
            // 
            textBoxVAngleBC.BackColor = System.Drawing.Color.OldLace;
            textBoxVAngleBC.Location = new System.Drawing.Point(97, 35);
            textBoxVAngleBC.Name = "textBoxVAngleBC";
            textBoxVAngleBC.Size = new System.Drawing.Size(100, 26);
            textBoxVAngleBC.TabIndex = 2;
            textBoxVAngleBC.TabStop = false;
            textBoxVAngleBC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBoxVAngleAB
            // 
            textBoxVAngleAB.BackColor = System.Drawing.Color.OldLace;
            textBoxVAngleAB.Location = new System.Drawing.Point(97, 5);
            textBoxVAngleAB.Name = "textBoxVAngleAB";
            textBoxVAngleAB.Size = new System.Drawing.Size(100, 26);
            textBoxVAngleAB.TabIndex = 1;
            textBoxVAngleAB.TabStop = false;
            textBoxVAngleAB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chartAngle
            // 
            chartAngle.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.Name = "ChartArea1";
            chartAngle.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            chartAngle.Legends.Add(legend1);
            chartAngle.Location = new System.Drawing.Point(10, -2);
            chartAngle.Name = "chartAngle";
            series1.BorderColor = System.Drawing.Color.White;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Polar;
            series1.Legend = "Legend1";
            series1.Name = "VA";
            series1.Points.Add(dataPoint1);
            series1.Points.Add(dataPoint2);
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Polar;
            series2.Legend = "Legend1";
            series2.Name = "VB";
            series2.Points.Add(dataPoint3);
            series2.Points.Add(dataPoint4);
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Polar;
            series3.Legend = "Legend1";
            series3.Name = "VC";
            series3.Points.Add(dataPoint5);
            series3.Points.Add(dataPoint6);
            series4.ChartArea = "ChartArea1";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Polar;
            series4.Legend = "Legend1";
            series4.Name = "IA";
            series4.Points.Add(dataPoint7);
            series4.Points.Add(dataPoint8);
            series5.ChartArea = "ChartArea1";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Polar;
            series5.Legend = "Legend1";
            series5.Name = "IB";
            series5.Points.Add(dataPoint9);
            series5.Points.Add(dataPoint10);
            series6.ChartArea = "ChartArea1";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Polar;
            series6.Legend = "Legend1";
            series6.Name = "IC";
            series6.Points.Add(dataPoint11);
            series6.Points.Add(dataPoint12);
            chartAngle.Series.Add(series1);
            chartAngle.Series.Add(series2);
            chartAngle.Series.Add(series3);
            chartAngle.Series.Add(series4);
            chartAngle.Series.Add(series5);
            chartAngle.Series.Add(series6);
            chartAngle.Size = new System.Drawing.Size(412, 309);
            chartAngle.TabIndex = 1;
            chartAngle.Text = "chart1";
            // 
            // tabPageDoRelay
            // 
            tabPageDoRelay.BackColor = System.Drawing.SystemColors.ControlLight;
            tabPageDoRelay.Controls.Add(panelDORelay);
            tabPageDoRelay.Location = new System.Drawing.Point(4, 4);
            tabPageDoRelay.Name = "tabPageDoRelay";
            tabPageDoRelay.Size = new System.Drawing.Size(793, 314);
            tabPageDoRelay.TabIndex = 2;
            tabPageDoRelay.Text = "  DO Output Status ";
            tabPageDoRelay.UseVisualStyleBackColor = true;
            // 
            // panelDORelay
            // 
            panelDORelay.Controls.Add(PB_DO2);
            panelDORelay.Controls.Add(PB_DO1);
            panelDORelay.Controls.Add(btn_DO2);
            panelDORelay.Controls.Add(btn_PwrOn2);
            panelDORelay.Controls.Add(btn_PwrOn1);
            panelDORelay.Controls.Add(btn_DO1);
            panelDORelay.Controls.Add(textBox_PwrOn2);
            panelDORelay.Controls.Add(textBox_PwrOn1);
            panelDORelay.Controls.Add(textBox_DO2);
            panelDORelay.Controls.Add(textBox_PwrOnValue);
            panelDORelay.Controls.Add(textBox_DoCh2);
            panelDORelay.Controls.Add(textBox_DoCh1);
            panelDORelay.Controls.Add(textBox_DoValue);
            panelDORelay.Controls.Add(textBox_DO1);
            panelDORelay.Controls.Add(label11);
            panelDORelay.Controls.Add(label9);
            panelDORelay.Controls.Add(label3);
            panelDORelay.Controls.Add(label10);
            panelDORelay.Controls.Add(label8);
            panelDORelay.Controls.Add(label6);
            panelDORelay.Location = new System.Drawing.Point(1, 0);
            panelDORelay.Name = "panelDORelay";
            panelDORelay.Size = new System.Drawing.Size(798, 314);
            panelDORelay.TabIndex = 23;
            // 
            // PB_DO2
            // 
            PB_DO2.Anchor = System.Windows.Forms.AnchorStyles.None;
            PB_DO2.BackColor = System.Drawing.Color.PapayaWhip;
            PB_DO2.InitialImage = global::CPMUtility.Properties.Resources.red_button;
            PB_DO2.Location = new System.Drawing.Point(560, 58);
            PB_DO2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            PB_DO2.Name = "PB_DO2";
            PB_DO2.Size = new System.Drawing.Size(26, 28);
            PB_DO2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            PB_DO2.TabIndex = 24;
            PB_DO2.TabStop = false;
            // 
            // PB_DO1
            // 
            PB_DO1.Anchor = System.Windows.Forms.AnchorStyles.None;
            PB_DO1.BackColor = System.Drawing.Color.PapayaWhip;
            PB_DO1.InitialImage = global::CPMUtility.Properties.Resources.red_button;
            PB_DO1.Location = new System.Drawing.Point(420, 58);
            PB_DO1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            PB_DO1.Name = "PB_DO1";
            PB_DO1.Size = new System.Drawing.Size(26, 28);
            PB_DO1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            PB_DO1.TabIndex = 23;
            PB_DO1.TabStop = false;
            // 
            // btn_DO2
            // 
            btn_DO2.Location = new System.Drawing.Point(479, 92);
            btn_DO2.Name = "btn_DO2";
            btn_DO2.Padding = new System.Windows.Forms.Padding(5);
            btn_DO2.Size = new System.Drawing.Size(107, 34);
            btn_DO2.TabIndex = 22;
            btn_DO2.Text = "OFF";
            btn_DO2.UseVisualStyleBackColor = true;
            btn_DO2.Click += new System.EventHandler(btn_DO2_Click);
            // 
            // btn_PwrOn2
            // 
            btn_PwrOn2.Location = new System.Drawing.Point(477, 197);
            btn_PwrOn2.Name = "btn_PwrOn2";
            btn_PwrOn2.Padding = new System.Windows.Forms.Padding(5);
            btn_PwrOn2.Size = new System.Drawing.Size(109, 34);
            btn_PwrOn2.TabIndex = 22;
            btn_PwrOn2.Text = "OFF";
            btn_PwrOn2.UseVisualStyleBackColor = true;
            btn_PwrOn2.Click += new System.EventHandler(btn_PwrOn2_Click);
            // 
            // btn_PwrOn1
            // 
            btn_PwrOn1.Location = new System.Drawing.Point(339, 197);
            btn_PwrOn1.Name = "btn_PwrOn1";
            btn_PwrOn1.Padding = new System.Windows.Forms.Padding(5);
            btn_PwrOn1.Size = new System.Drawing.Size(107, 34);
            btn_PwrOn1.TabIndex = 22;
            btn_PwrOn1.Text = "OFF";
            btn_PwrOn1.UseVisualStyleBackColor = true;
            btn_PwrOn1.Click += new System.EventHandler(btn_PwrOn1_Click);
            // 
            // btn_DO1
            // 
            btn_DO1.Location = new System.Drawing.Point(339, 92);
            btn_DO1.Name = "btn_DO1";
            btn_DO1.Size = new System.Drawing.Size(107, 34);
            btn_DO1.TabIndex = 22;
            btn_DO1.Text = "OFF";
            btn_DO1.UseVisualStyleBackColor = true;
            btn_DO1.Click += new System.EventHandler(btn_DO1_Click);
            // 
            // textBox_PwrOn2
            // 
            textBox_PwrOn2.BackColor = System.Drawing.Color.White;
            textBox_PwrOn2.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBox_PwrOn2.Location = new System.Drawing.Point(479, 165);
            textBox_PwrOn2.Name = "textBox_PwrOn2";
            textBox_PwrOn2.ReadOnly = true;
            textBox_PwrOn2.Size = new System.Drawing.Size(107, 26);
            textBox_PwrOn2.TabIndex = 20;
            textBox_PwrOn2.TabStop = false;
            textBox_PwrOn2.Text = "0";
            textBox_PwrOn2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_PwrOn1
            // 
            textBox_PwrOn1.BackColor = System.Drawing.Color.White;
            textBox_PwrOn1.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBox_PwrOn1.Location = new System.Drawing.Point(339, 165);
            textBox_PwrOn1.Name = "textBox_PwrOn1";
            textBox_PwrOn1.ReadOnly = true;
            textBox_PwrOn1.Size = new System.Drawing.Size(107, 26);
            textBox_PwrOn1.TabIndex = 20;
            textBox_PwrOn1.TabStop = false;
            textBox_PwrOn1.Text = "0";
            textBox_PwrOn1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_DO2
            // 
            textBox_DO2.BackColor = System.Drawing.Color.Honeydew;
            textBox_DO2.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBox_DO2.Location = new System.Drawing.Point(479, 60);
            textBox_DO2.Name = "textBox_DO2";
            textBox_DO2.ReadOnly = true;
            textBox_DO2.Size = new System.Drawing.Size(65, 26);
            textBox_DO2.TabIndex = 19;
            textBox_DO2.TabStop = false;
            textBox_DO2.Text = "0";
            textBox_DO2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_PwrOnValue
            // 
            textBox_PwrOnValue.BackColor = System.Drawing.Color.Lavender;
            textBox_PwrOnValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            textBox_PwrOnValue.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBox_PwrOnValue.Location = new System.Drawing.Point(171, 185);
            textBox_PwrOnValue.Name = "textBox_PwrOnValue";
            textBox_PwrOnValue.ReadOnly = true;
            textBox_PwrOnValue.Size = new System.Drawing.Size(145, 19);
            textBox_PwrOnValue.TabIndex = 19;
            textBox_PwrOnValue.TabStop = false;
            textBox_PwrOnValue.Text = "Power On Value";
            textBox_PwrOnValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_DoCh2
            // 
            textBox_DoCh2.BackColor = System.Drawing.Color.FromArgb(195, 218, 249);
            textBox_DoCh2.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBox_DoCh2.Location = new System.Drawing.Point(462, 16);
            textBox_DoCh2.Name = "textBox_DoCh2";
            textBox_DoCh2.ReadOnly = true;
            textBox_DoCh2.Size = new System.Drawing.Size(140, 26);
            textBox_DoCh2.TabIndex = 19;
            textBox_DoCh2.TabStop = false;
            textBox_DoCh2.Text = "DO Ch.2";
            textBox_DoCh2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_DoCh1
            // 
            textBox_DoCh1.BackColor = System.Drawing.Color.FromArgb(195, 218, 249);
            textBox_DoCh1.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBox_DoCh1.Location = new System.Drawing.Point(323, 16);
            textBox_DoCh1.Name = "textBox_DoCh1";
            textBox_DoCh1.ReadOnly = true;
            textBox_DoCh1.Size = new System.Drawing.Size(140, 26);
            textBox_DoCh1.TabIndex = 19;
            textBox_DoCh1.TabStop = false;
            textBox_DoCh1.Text = "DO Ch.1";
            textBox_DoCh1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_DoValue
            // 
            textBox_DoValue.BackColor = System.Drawing.Color.PapayaWhip;
            textBox_DoValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            textBox_DoValue.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBox_DoValue.Location = new System.Drawing.Point(172, 84);
            textBox_DoValue.Name = "textBox_DoValue";
            textBox_DoValue.ReadOnly = true;
            textBox_DoValue.Size = new System.Drawing.Size(145, 19);
            textBox_DoValue.TabIndex = 19;
            textBox_DoValue.TabStop = false;
            textBox_DoValue.Text = "DO Value";
            textBox_DoValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_DO1
            // 
            textBox_DO1.BackColor = System.Drawing.Color.Honeydew;
            textBox_DO1.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textBox_DO1.Location = new System.Drawing.Point(339, 60);
            textBox_DO1.Name = "textBox_DO1";
            textBox_DO1.ReadOnly = true;
            textBox_DO1.Size = new System.Drawing.Size(65, 26);
            textBox_DO1.TabIndex = 19;
            textBox_DO1.TabStop = false;
            textBox_DO1.Text = "0";
            textBox_DO1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label11
            // 
            label11.BackColor = System.Drawing.Color.Lavender;
            label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label11.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label11.Location = new System.Drawing.Point(462, 144);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(140, 101);
            label11.TabIndex = 21;
            label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            label9.BackColor = System.Drawing.Color.Lavender;
            label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label9.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label9.Location = new System.Drawing.Point(323, 144);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(240, 101);
            label9.TabIndex = 21;
            label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            label3.BackColor = System.Drawing.Color.Lavender;
            label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label3.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label3.Location = new System.Drawing.Point(166, 144);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(393, 101);
            label3.TabIndex = 21;
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            label10.BackColor = System.Drawing.Color.PapayaWhip;
            label10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label10.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label10.Location = new System.Drawing.Point(462, 43);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(140, 101);
            label10.TabIndex = 21;
            label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            label8.BackColor = System.Drawing.Color.PapayaWhip;
            label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label8.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label8.Location = new System.Drawing.Point(323, 43);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(240, 101);
            label8.TabIndex = 21;
            label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            label6.BackColor = System.Drawing.Color.PapayaWhip;
            label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label6.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label6.Location = new System.Drawing.Point(166, 43);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(432, 101);
            label6.TabIndex = 21;
            label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPageHarmonics
            // 
            tabPageHarmonics.Controls.Add(panelHarmonics);
            tabPageHarmonics.Location = new System.Drawing.Point(4, 4);
            tabPageHarmonics.Name = "tabPageHarmonics";
            tabPageHarmonics.Size = new System.Drawing.Size(793, 314);
            tabPageHarmonics.TabIndex = 6;
            tabPageHarmonics.Text = "Harmonics";
            tabPageHarmonics.UseVisualStyleBackColor = true;
            // 
            // panelHarmonics
            // 
            panelHarmonics.BackColor = System.Drawing.SystemColors.ControlLight;
            panelHarmonics.Controls.Add(comboBoxHarmonicUnit);
            panelHarmonics.Controls.Add(labelDistortion);
            panelHarmonics.Controls.Add(HarmonicChart);
            panelHarmonics.Controls.Add(buttonSelectModify2);
            panelHarmonics.Controls.Add(textBoxTHD);
            panelHarmonics.Controls.Add(label14);
            panelHarmonics.Controls.Add(comboBoxIVTHD);
            panelHarmonics.Controls.Add(comboBoxSelect2);
            panelHarmonics.Controls.Add(labelPhaseSelect2);
            panelHarmonics.Location = new System.Drawing.Point(1, 1);
            panelHarmonics.Name = "panelHarmonics";
            panelHarmonics.Size = new System.Drawing.Size(790, 310);
            panelHarmonics.TabIndex = 1;
            // 
            // comboBoxHarmonicUnit
            // 
            comboBoxHarmonicUnit.Font = new System.Drawing.Font("Tahoma", 12F);
            comboBoxHarmonicUnit.Items.AddRange(new object[] {
            "Raw",
            "%"});
            comboBoxHarmonicUnit.Location = new System.Drawing.Point(117, 27);
            comboBoxHarmonicUnit.Name = "comboBoxHarmonicUnit";
            comboBoxHarmonicUnit.Size = new System.Drawing.Size(72, 27);
            comboBoxHarmonicUnit.TabIndex = 3;
            // 
            // labelDistortion
            // 
            labelDistortion.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            labelDistortion.Location = new System.Drawing.Point(560, 5);
            labelDistortion.Name = "labelDistortion";
            labelDistortion.Size = new System.Drawing.Size(92, 20);
            labelDistortion.TabIndex = 332;
            labelDistortion.Text = "Distortion";
            labelDistortion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HarmonicChart
            // 
            HarmonicChart.BackSecondaryColor = System.Drawing.Color.White;
            chartArea2.AxisX.Interval = 1D;
            chartArea2.AxisX.IntervalOffset = 1D;
            chartArea2.AxisX.IsLabelAutoFit = false;
            chartArea2.AxisX.LabelStyle.IsStaggered = true;
            chartArea2.AxisX.Maximum = 31D;
            chartArea2.AxisY.Maximum = 4D;
            chartArea2.InnerPlotPosition.Auto = false;
            chartArea2.InnerPlotPosition.Height = 84.27526F;
            chartArea2.InnerPlotPosition.Width = 91.08697F;
            chartArea2.InnerPlotPosition.X = 7.79601F;
            chartArea2.InnerPlotPosition.Y = 3.90957F;
            chartArea2.Name = "ChartArea1";
            HarmonicChart.ChartAreas.Add(chartArea2);
            HarmonicChart.Location = new System.Drawing.Point(117, 61);
            HarmonicChart.Name = "HarmonicChart";
            series7.ChartArea = "ChartArea1";
            series7.IsVisibleInLegend = false;
            series7.LegendText = "#VALX{N4}";
            series7.Name = "HarmonicSeries";
            series7.ToolTip = "#VAL{N4}";
            HarmonicChart.Series.Add(series7);
            HarmonicChart.Size = new System.Drawing.Size(658, 246);
            HarmonicChart.TabIndex = 331;
            HarmonicChart.Text = "chart1";
            // 
            // buttonSelectModify2
            // 
            buttonSelectModify2.Location = new System.Drawing.Point(14, 110);
            buttonSelectModify2.Name = "buttonSelectModify2";
            buttonSelectModify2.Size = new System.Drawing.Size(97, 28);
            buttonSelectModify2.TabIndex = 1;
            buttonSelectModify2.Text = "Modify";
            buttonSelectModify2.UseVisualStyleBackColor = true;
            buttonSelectModify2.Click += new System.EventHandler(buttonSelectModify2_Click);
            // 
            // textBoxTHD
            // 
            textBoxTHD.BackColor = System.Drawing.Color.White;
            textBoxTHD.Font = new System.Drawing.Font("Tahoma", 11.25F);
            textBoxTHD.Location = new System.Drawing.Point(662, 30);
            textBoxTHD.Name = "textBoxTHD";
            textBoxTHD.ReadOnly = true;
            textBoxTHD.Size = new System.Drawing.Size(95, 26);
            textBoxTHD.TabIndex = 267;
            textBoxTHD.TabStop = false;
            // 
            // label14
            // 
            label14.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            label14.Location = new System.Drawing.Point(677, 5);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(60, 20);
            label14.TabIndex = 268;
            label14.Text = "THD";
            label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBoxIVTHD
            // 
            comboBoxIVTHD.Font = new System.Drawing.Font("Tahoma", 12F);
            comboBoxIVTHD.Items.AddRange(new object[] {
            "Voltage",
            "Current"});
            comboBoxIVTHD.Location = new System.Drawing.Point(556, 29);
            comboBoxIVTHD.Name = "comboBoxIVTHD";
            comboBoxIVTHD.Size = new System.Drawing.Size(96, 27);
            comboBoxIVTHD.TabIndex = 2;
            // 
            // comboBoxSelect2
            // 
            comboBoxSelect2.Font = new System.Drawing.Font("Tahoma", 12F);
            comboBoxSelect2.Items.AddRange(new object[] {
            "None",
            "A",
            "B",
            "C"});
            comboBoxSelect2.Location = new System.Drawing.Point(14, 61);
            comboBoxSelect2.Name = "comboBoxSelect2";
            comboBoxSelect2.Size = new System.Drawing.Size(96, 27);
            comboBoxSelect2.TabIndex = 0;
            // 
            // labelPhaseSelect2
            // 
            labelPhaseSelect2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            labelPhaseSelect2.Location = new System.Drawing.Point(28, 34);
            labelPhaseSelect2.Name = "labelPhaseSelect2";
            labelPhaseSelect2.Size = new System.Drawing.Size(66, 20);
            labelPhaseSelect2.TabIndex = 329;
            labelPhaseSelect2.Text = "Phase";
            labelPhaseSelect2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPageVoltageDipSwell
            // 
            tabPageVoltageDipSwell.Controls.Add(panel9);
            tabPageVoltageDipSwell.Controls.Add(panelDipSwellSet);
            tabPageVoltageDipSwell.Location = new System.Drawing.Point(4, 4);
            tabPageVoltageDipSwell.Name = "tabPageVoltageDipSwell";
            tabPageVoltageDipSwell.Size = new System.Drawing.Size(793, 314);
            tabPageVoltageDipSwell.TabIndex = 5;
            tabPageVoltageDipSwell.Text = "Voltage Dip Swell";
            tabPageVoltageDipSwell.UseVisualStyleBackColor = true;
            // 
            // panel9
            // 
            panel9.BackColor = System.Drawing.SystemColors.ControlLight;
            panel9.Controls.Add(groupBoxDip);
            panel9.Controls.Add(groupBoxSwell);
            panel9.Location = new System.Drawing.Point(446, 0);
            panel9.Name = "panel9";
            panel9.Size = new System.Drawing.Size(347, 313);
            panel9.TabIndex = 3;
            // 
            // groupBoxDip
            // 
            groupBoxDip.Controls.Add(labelDipC_AccumValue);
            groupBoxDip.Controls.Add(labelDipB_nowValue);
            groupBoxDip.Controls.Add(labelDipB_now);
            groupBoxDip.Controls.Add(labelDipA_now);
            groupBoxDip.Controls.Add(labelDipC_now);
            groupBoxDip.Controls.Add(labelDipA_nowValue);
            groupBoxDip.Controls.Add(labelDipC_nowValue);
            groupBoxDip.Controls.Add(labelDipA_Accum);
            groupBoxDip.Controls.Add(labelDipB_Accum);
            groupBoxDip.Controls.Add(labelDipC_Accum);
            groupBoxDip.Controls.Add(labelDipA_AccumValue);
            groupBoxDip.Controls.Add(labelDipB_AccumValue);
            groupBoxDip.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            groupBoxDip.ForeColor = System.Drawing.Color.Blue;
            groupBoxDip.Location = new System.Drawing.Point(0, 5);
            groupBoxDip.Name = "groupBoxDip";
            groupBoxDip.Size = new System.Drawing.Size(340, 155);
            groupBoxDip.TabIndex = 24;
            groupBoxDip.TabStop = false;
            groupBoxDip.Text = "Voltage Dip";
            // 
            // labelDipC_AccumValue
            // 
            labelDipC_AccumValue.BackColor = System.Drawing.Color.OldLace;
            labelDipC_AccumValue.Font = new System.Drawing.Font("Tahoma", 12F);
            labelDipC_AccumValue.ForeColor = System.Drawing.Color.Black;
            labelDipC_AccumValue.Location = new System.Drawing.Point(221, 132);
            labelDipC_AccumValue.Name = "labelDipC_AccumValue";
            labelDipC_AccumValue.Size = new System.Drawing.Size(101, 20);
            labelDipC_AccumValue.TabIndex = 28;
            labelDipC_AccumValue.Text = "0";
            labelDipC_AccumValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelDipB_nowValue
            // 
            labelDipB_nowValue.BackColor = System.Drawing.Color.OldLace;
            labelDipB_nowValue.Font = new System.Drawing.Font("Tahoma", 12F);
            labelDipB_nowValue.ForeColor = System.Drawing.Color.Black;
            labelDipB_nowValue.Location = new System.Drawing.Point(221, 43);
            labelDipB_nowValue.Name = "labelDipB_nowValue";
            labelDipB_nowValue.Size = new System.Drawing.Size(101, 20);
            labelDipB_nowValue.TabIndex = 36;
            labelDipB_nowValue.Text = "0";
            labelDipB_nowValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelDipB_now
            // 
            labelDipB_now.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            labelDipB_now.ForeColor = System.Drawing.Color.Black;
            labelDipB_now.Location = new System.Drawing.Point(31, 43);
            labelDipB_now.Name = "labelDipB_now";
            labelDipB_now.RightToLeft = System.Windows.Forms.RightToLeft.No;
            labelDipB_now.Size = new System.Drawing.Size(178, 24);
            labelDipB_now.TabIndex = 34;
            labelDipB_now.Text = "V_Dip_B_now:";
            labelDipB_now.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDipA_now
            // 
            labelDipA_now.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            labelDipA_now.ForeColor = System.Drawing.Color.Black;
            labelDipA_now.Location = new System.Drawing.Point(31, 19);
            labelDipA_now.Name = "labelDipA_now";
            labelDipA_now.Size = new System.Drawing.Size(178, 24);
            labelDipA_now.TabIndex = 32;
            labelDipA_now.Text = "V_Dip_A_now:";
            labelDipA_now.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDipC_now
            // 
            labelDipC_now.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            labelDipC_now.ForeColor = System.Drawing.Color.Black;
            labelDipC_now.Location = new System.Drawing.Point(31, 65);
            labelDipC_now.Name = "labelDipC_now";
            labelDipC_now.Size = new System.Drawing.Size(178, 24);
            labelDipC_now.TabIndex = 33;
            labelDipC_now.Text = "V_Dip_C_now:";
            labelDipC_now.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDipA_nowValue
            // 
            labelDipA_nowValue.BackColor = System.Drawing.Color.OldLace;
            labelDipA_nowValue.Font = new System.Drawing.Font("Tahoma", 12F);
            labelDipA_nowValue.ForeColor = System.Drawing.Color.Black;
            labelDipA_nowValue.Location = new System.Drawing.Point(221, 21);
            labelDipA_nowValue.Name = "labelDipA_nowValue";
            labelDipA_nowValue.Size = new System.Drawing.Size(101, 20);
            labelDipA_nowValue.TabIndex = 37;
            labelDipA_nowValue.Text = "0";
            labelDipA_nowValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelDipC_nowValue
            // 
            labelDipC_nowValue.BackColor = System.Drawing.Color.OldLace;
            labelDipC_nowValue.Font = new System.Drawing.Font("Tahoma", 12F);
            labelDipC_nowValue.ForeColor = System.Drawing.Color.Black;
            labelDipC_nowValue.Location = new System.Drawing.Point(221, 65);
            labelDipC_nowValue.Name = "labelDipC_nowValue";
            labelDipC_nowValue.Size = new System.Drawing.Size(101, 20);
            labelDipC_nowValue.TabIndex = 35;
            labelDipC_nowValue.Text = "0";
            labelDipC_nowValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelDipA_Accum
            // 
            labelDipA_Accum.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            labelDipA_Accum.ForeColor = System.Drawing.Color.Black;
            labelDipA_Accum.Location = new System.Drawing.Point(0, 88);
            labelDipA_Accum.Name = "labelDipA_Accum";
            labelDipA_Accum.Size = new System.Drawing.Size(209, 24);
            labelDipA_Accum.TabIndex = 0;
            labelDipA_Accum.Text = "V_Dip_A_Accum:";
            labelDipA_Accum.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDipB_Accum
            // 
            labelDipB_Accum.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            labelDipB_Accum.ForeColor = System.Drawing.Color.Black;
            labelDipB_Accum.Location = new System.Drawing.Point(0, 110);
            labelDipB_Accum.Name = "labelDipB_Accum";
            labelDipB_Accum.Size = new System.Drawing.Size(209, 24);
            labelDipB_Accum.TabIndex = 27;
            labelDipB_Accum.Text = "V_Dip_B_Accum:";
            labelDipB_Accum.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDipC_Accum
            // 
            labelDipC_Accum.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            labelDipC_Accum.ForeColor = System.Drawing.Color.Black;
            labelDipC_Accum.Location = new System.Drawing.Point(0, 130);
            labelDipC_Accum.Name = "labelDipC_Accum";
            labelDipC_Accum.Size = new System.Drawing.Size(209, 24);
            labelDipC_Accum.TabIndex = 26;
            labelDipC_Accum.Text = "V_Dip_C_Accum:";
            labelDipC_Accum.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDipA_AccumValue
            // 
            labelDipA_AccumValue.BackColor = System.Drawing.Color.OldLace;
            labelDipA_AccumValue.Font = new System.Drawing.Font("Tahoma", 12F);
            labelDipA_AccumValue.ForeColor = System.Drawing.Color.Black;
            labelDipA_AccumValue.Location = new System.Drawing.Point(221, 88);
            labelDipA_AccumValue.Name = "labelDipA_AccumValue";
            labelDipA_AccumValue.Size = new System.Drawing.Size(101, 20);
            labelDipA_AccumValue.TabIndex = 30;
            labelDipA_AccumValue.Text = "0";
            labelDipA_AccumValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelDipB_AccumValue
            // 
            labelDipB_AccumValue.BackColor = System.Drawing.Color.OldLace;
            labelDipB_AccumValue.Font = new System.Drawing.Font("Tahoma", 12F);
            labelDipB_AccumValue.ForeColor = System.Drawing.Color.Black;
            labelDipB_AccumValue.Location = new System.Drawing.Point(221, 110);
            labelDipB_AccumValue.Name = "labelDipB_AccumValue";
            labelDipB_AccumValue.Size = new System.Drawing.Size(101, 20);
            labelDipB_AccumValue.TabIndex = 29;
            labelDipB_AccumValue.Text = "0";
            labelDipB_AccumValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // groupBoxSwell
            // 
            groupBoxSwell.Controls.Add(labelSwellB_now);
            groupBoxSwell.Controls.Add(labelSwellC_nowValue);
            groupBoxSwell.Controls.Add(labelSwellA_now);
            groupBoxSwell.Controls.Add(labelSwellB_nowValue);
            groupBoxSwell.Controls.Add(labelSwellC_now);
            groupBoxSwell.Controls.Add(labelSwellA_nowValue);
            groupBoxSwell.Controls.Add(labelSwellA_AccumValue);
            groupBoxSwell.Controls.Add(labelSwellC_Accum);
            groupBoxSwell.Controls.Add(labelSwellA_Accum);
            groupBoxSwell.Controls.Add(labelSwellB_AccumValue);
            groupBoxSwell.Controls.Add(labelSwellC_AccumValue);
            groupBoxSwell.Controls.Add(labelSwellB_Accum);
            groupBoxSwell.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            groupBoxSwell.ForeColor = System.Drawing.Color.Blue;
            groupBoxSwell.Location = new System.Drawing.Point(0, 158);
            groupBoxSwell.Name = "groupBoxSwell";
            groupBoxSwell.Size = new System.Drawing.Size(340, 150);
            groupBoxSwell.TabIndex = 25;
            groupBoxSwell.TabStop = false;
            groupBoxSwell.Text = "Voltage Swell";
            // 
            // labelSwellB_now
            // 
            labelSwellB_now.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            labelSwellB_now.ForeColor = System.Drawing.Color.Black;
            labelSwellB_now.Location = new System.Drawing.Point(22, 41);
            labelSwellB_now.Name = "labelSwellB_now";
            labelSwellB_now.Size = new System.Drawing.Size(188, 24);
            labelSwellB_now.TabIndex = 22;
            labelSwellB_now.Text = "V_Swell_B_now:";
            labelSwellB_now.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelSwellC_nowValue
            // 
            labelSwellC_nowValue.BackColor = System.Drawing.Color.AliceBlue;
            labelSwellC_nowValue.Font = new System.Drawing.Font("Tahoma", 12F);
            labelSwellC_nowValue.ForeColor = System.Drawing.Color.Black;
            labelSwellC_nowValue.Location = new System.Drawing.Point(220, 65);
            labelSwellC_nowValue.Name = "labelSwellC_nowValue";
            labelSwellC_nowValue.Size = new System.Drawing.Size(101, 20);
            labelSwellC_nowValue.TabIndex = 23;
            labelSwellC_nowValue.Text = "0";
            labelSwellC_nowValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelSwellA_now
            // 
            labelSwellA_now.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            labelSwellA_now.ForeColor = System.Drawing.Color.Black;
            labelSwellA_now.Location = new System.Drawing.Point(22, 19);
            labelSwellA_now.Name = "labelSwellA_now";
            labelSwellA_now.Size = new System.Drawing.Size(188, 24);
            labelSwellA_now.TabIndex = 26;
            labelSwellA_now.Text = "V_Swell_A_now:";
            labelSwellA_now.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelSwellB_nowValue
            // 
            labelSwellB_nowValue.BackColor = System.Drawing.Color.AliceBlue;
            labelSwellB_nowValue.Font = new System.Drawing.Font("Tahoma", 12F);
            labelSwellB_nowValue.ForeColor = System.Drawing.Color.Black;
            labelSwellB_nowValue.Location = new System.Drawing.Point(220, 43);
            labelSwellB_nowValue.Name = "labelSwellB_nowValue";
            labelSwellB_nowValue.Size = new System.Drawing.Size(101, 20);
            labelSwellB_nowValue.TabIndex = 24;
            labelSwellB_nowValue.Text = "0";
            labelSwellB_nowValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelSwellC_now
            // 
            labelSwellC_now.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            labelSwellC_now.ForeColor = System.Drawing.Color.Black;
            labelSwellC_now.Location = new System.Drawing.Point(22, 64);
            labelSwellC_now.Name = "labelSwellC_now";
            labelSwellC_now.Size = new System.Drawing.Size(188, 24);
            labelSwellC_now.TabIndex = 21;
            labelSwellC_now.Text = "V_Swell_C_now:";
            labelSwellC_now.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelSwellA_nowValue
            // 
            labelSwellA_nowValue.BackColor = System.Drawing.Color.AliceBlue;
            labelSwellA_nowValue.Font = new System.Drawing.Font("Tahoma", 12F);
            labelSwellA_nowValue.ForeColor = System.Drawing.Color.Black;
            labelSwellA_nowValue.Location = new System.Drawing.Point(220, 20);
            labelSwellA_nowValue.Name = "labelSwellA_nowValue";
            labelSwellA_nowValue.Size = new System.Drawing.Size(101, 20);
            labelSwellA_nowValue.TabIndex = 25;
            labelSwellA_nowValue.Text = "0";
            labelSwellA_nowValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelSwellA_AccumValue
            // 
            labelSwellA_AccumValue.BackColor = System.Drawing.Color.AliceBlue;
            labelSwellA_AccumValue.Font = new System.Drawing.Font("Tahoma", 12F);
            labelSwellA_AccumValue.ForeColor = System.Drawing.Color.Black;
            labelSwellA_AccumValue.Location = new System.Drawing.Point(221, 88);
            labelSwellA_AccumValue.Name = "labelSwellA_AccumValue";
            labelSwellA_AccumValue.Size = new System.Drawing.Size(101, 20);
            labelSwellA_AccumValue.TabIndex = 7;
            labelSwellA_AccumValue.Text = "0";
            labelSwellA_AccumValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelSwellC_Accum
            // 
            labelSwellC_Accum.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            labelSwellC_Accum.ForeColor = System.Drawing.Color.Black;
            labelSwellC_Accum.Location = new System.Drawing.Point(0, 131);
            labelSwellC_Accum.Name = "labelSwellC_Accum";
            labelSwellC_Accum.Size = new System.Drawing.Size(210, 24);
            labelSwellC_Accum.TabIndex = 1;
            labelSwellC_Accum.Text = "V_Swell_C_Accum:";
            labelSwellC_Accum.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelSwellA_Accum
            // 
            labelSwellA_Accum.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            labelSwellA_Accum.ForeColor = System.Drawing.Color.Black;
            labelSwellA_Accum.Location = new System.Drawing.Point(0, 87);
            labelSwellA_Accum.Name = "labelSwellA_Accum";
            labelSwellA_Accum.Size = new System.Drawing.Size(210, 24);
            labelSwellA_Accum.TabIndex = 11;
            labelSwellA_Accum.Text = "V_Swell_A_Accum:";
            labelSwellA_Accum.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelSwellB_AccumValue
            // 
            labelSwellB_AccumValue.BackColor = System.Drawing.Color.AliceBlue;
            labelSwellB_AccumValue.Font = new System.Drawing.Font("Tahoma", 12F);
            labelSwellB_AccumValue.ForeColor = System.Drawing.Color.Black;
            labelSwellB_AccumValue.Location = new System.Drawing.Point(221, 110);
            labelSwellB_AccumValue.Name = "labelSwellB_AccumValue";
            labelSwellB_AccumValue.Size = new System.Drawing.Size(101, 20);
            labelSwellB_AccumValue.TabIndex = 6;
            labelSwellB_AccumValue.Text = "0";
            labelSwellB_AccumValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelSwellC_AccumValue
            // 
            labelSwellC_AccumValue.BackColor = System.Drawing.Color.AliceBlue;
            labelSwellC_AccumValue.Font = new System.Drawing.Font("Tahoma", 12F);
            labelSwellC_AccumValue.ForeColor = System.Drawing.Color.Black;
            labelSwellC_AccumValue.Location = new System.Drawing.Point(221, 132);
            labelSwellC_AccumValue.Name = "labelSwellC_AccumValue";
            labelSwellC_AccumValue.Size = new System.Drawing.Size(101, 20);
            labelSwellC_AccumValue.TabIndex = 5;
            labelSwellC_AccumValue.Text = "0";
            labelSwellC_AccumValue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelSwellB_Accum
            // 
            labelSwellB_Accum.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            labelSwellB_Accum.ForeColor = System.Drawing.Color.Black;
            labelSwellB_Accum.Location = new System.Drawing.Point(0, 108);
            labelSwellB_Accum.Name = "labelSwellB_Accum";
            labelSwellB_Accum.Size = new System.Drawing.Size(210, 24);
            labelSwellB_Accum.TabIndex = 2;
            labelSwellB_Accum.Text = "V_Swell_B_Accum:";
            labelSwellB_Accum.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panelDipSwellSet
            // 
            panelDipSwellSet.BackColor = System.Drawing.SystemColors.ControlLight;
            panelDipSwellSet.Controls.Add(buttonVolDipSwellDisable);
            panelDipSwellSet.Controls.Add(buttonResetSwellCounts);
            panelDipSwellSet.Controls.Add(buttonResetDipCounts);
            panelDipSwellSet.Controls.Add(buttonModifyVoltageDipSwell);
            panelDipSwellSet.Controls.Add(label7);
            panelDipSwellSet.Controls.Add(label12);
            panelDipSwellSet.Controls.Add(label13);
            panelDipSwellSet.Controls.Add(textBoxBaseVoltageDipSwell);
            panelDipSwellSet.Controls.Add(textBoxVoltageSwellLimit);
            panelDipSwellSet.Controls.Add(textBoxVoltageDipLimit);
            panelDipSwellSet.Controls.Add(labelBaseVoltageDipSwell);
            panelDipSwellSet.Controls.Add(labelVoltageSwellOVLimit);
            panelDipSwellSet.Controls.Add(labelVoltageDipLimit);
            panelDipSwellSet.Location = new System.Drawing.Point(0, 0);
            panelDipSwellSet.Name = "panelDipSwellSet";
            panelDipSwellSet.Size = new System.Drawing.Size(440, 313);
            panelDipSwellSet.TabIndex = 1;
            // 
            // buttonVolDipSwellDisable
            // 
            buttonVolDipSwellDisable.Location = new System.Drawing.Point(222, 165);
            buttonVolDipSwellDisable.Name = "buttonVolDipSwellDisable";
            buttonVolDipSwellDisable.Size = new System.Drawing.Size(97, 28);
            buttonVolDipSwellDisable.TabIndex = 4;
            buttonVolDipSwellDisable.Text = "Disable";
            buttonVolDipSwellDisable.UseVisualStyleBackColor = true;
            buttonVolDipSwellDisable.Click += new System.EventHandler(buttonVolDipSwellDisable_Click);
            // 
            // buttonResetSwellCounts
            // 
            buttonResetSwellCounts.Location = new System.Drawing.Point(214, 264);
            buttonResetSwellCounts.Name = "buttonResetSwellCounts";
            buttonResetSwellCounts.Size = new System.Drawing.Size(213, 28);
            buttonResetSwellCounts.TabIndex = 78;
            buttonResetSwellCounts.Text = "Reset Swell Accumulation";
            buttonResetSwellCounts.UseVisualStyleBackColor = true;
            buttonResetSwellCounts.Click += new System.EventHandler(buttonResetSwellCounts_Click);
            // 
            // buttonResetDipCounts
            // 
            buttonResetDipCounts.Location = new System.Drawing.Point(214, 223);
            buttonResetDipCounts.Name = "buttonResetDipCounts";
            buttonResetDipCounts.Size = new System.Drawing.Size(213, 28);
            buttonResetDipCounts.TabIndex = 77;
            buttonResetDipCounts.Text = "Reset Dip Accumulation";
            buttonResetDipCounts.UseVisualStyleBackColor = true;
            buttonResetDipCounts.Click += new System.EventHandler(buttonResetDipCounts_Click);
            // 
            // buttonModifyVoltageDipSwell
            // 
            buttonModifyVoltageDipSwell.Location = new System.Drawing.Point(332, 165);
            buttonModifyVoltageDipSwell.Name = "buttonModifyVoltageDipSwell";
            buttonModifyVoltageDipSwell.Size = new System.Drawing.Size(97, 28);
            buttonModifyVoltageDipSwell.TabIndex = 3;
            buttonModifyVoltageDipSwell.Text = "Modify";
            buttonModifyVoltageDipSwell.UseVisualStyleBackColor = true;
            buttonModifyVoltageDipSwell.Click += new System.EventHandler(buttonModifyVoltageDipSwell_Click);
            // 
            // label7
            // 
            label7.Location = new System.Drawing.Point(313, 135);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(131, 20);
            label7.TabIndex = 0;
            label7.Text = "(0 , 10 ~ 500)V";
            label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label12
            // 
            label12.Location = new System.Drawing.Point(319, 89);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(113, 20);
            label12.TabIndex = 1;
            label12.Text = "+(0 ~ 20)%";
            label12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label13
            // 
            label13.Location = new System.Drawing.Point(319, 40);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(110, 20);
            label13.TabIndex = 0;
            label13.Text = "-(0 ~ 20)%";
            label13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textBoxBaseVoltageDipSwell
            // 
            textBoxBaseVoltageDipSwell.BackColor = System.Drawing.Color.Honeydew;
            textBoxBaseVoltageDipSwell.Font = new System.Drawing.Font("Tahoma", 11.25F);
            textBoxBaseVoltageDipSwell.Location = new System.Drawing.Point(334, 109);
            textBoxBaseVoltageDipSwell.MaxLength = 3;
            textBoxBaseVoltageDipSwell.Name = "textBoxBaseVoltageDipSwell";
            textBoxBaseVoltageDipSwell.Size = new System.Drawing.Size(95, 26);
            textBoxBaseVoltageDipSwell.TabIndex = 2;
            // 
            // textBoxVoltageSwellLimit
            // 
            textBoxVoltageSwellLimit.BackColor = System.Drawing.Color.AliceBlue;
            textBoxVoltageSwellLimit.Font = new System.Drawing.Font("Tahoma", 11.25F);
            textBoxVoltageSwellLimit.Location = new System.Drawing.Point(334, 60);
            textBoxVoltageSwellLimit.MaxLength = 2;
            textBoxVoltageSwellLimit.Name = "textBoxVoltageSwellLimit";
            textBoxVoltageSwellLimit.Size = new System.Drawing.Size(95, 26);
            textBoxVoltageSwellLimit.TabIndex = 1;
            // 
            // textBoxVoltageDipLimit
            // 
            textBoxVoltageDipLimit.BackColor = System.Drawing.Color.OldLace;
            textBoxVoltageDipLimit.Font = new System.Drawing.Font("Tahoma", 11.25F);
            textBoxVoltageDipLimit.Location = new System.Drawing.Point(334, 12);
            textBoxVoltageDipLimit.MaxLength = 2;
            textBoxVoltageDipLimit.Name = "textBoxVoltageDipLimit";
            textBoxVoltageDipLimit.Size = new System.Drawing.Size(95, 26);
            textBoxVoltageDipLimit.TabIndex = 0;
            // 
            // labelBaseVoltageDipSwell
            // 
            labelBaseVoltageDipSwell.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            labelBaseVoltageDipSwell.Location = new System.Drawing.Point(0, 111);
            labelBaseVoltageDipSwell.Name = "labelBaseVoltageDipSwell";
            labelBaseVoltageDipSwell.Size = new System.Drawing.Size(332, 24);
            labelBaseVoltageDipSwell.TabIndex = 73;
            labelBaseVoltageDipSwell.Text = "Base Voltage for Dip && Swell:";
            labelBaseVoltageDipSwell.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelVoltageSwellOVLimit
            // 
            labelVoltageSwellOVLimit.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            labelVoltageSwellOVLimit.Location = new System.Drawing.Point(88, 62);
            labelVoltageSwellOVLimit.Name = "labelVoltageSwellOVLimit";
            labelVoltageSwellOVLimit.Size = new System.Drawing.Size(244, 24);
            labelVoltageSwellOVLimit.TabIndex = 0;
            labelVoltageSwellOVLimit.Text = "Voltage Swell Limit:";
            labelVoltageSwellOVLimit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelVoltageDipLimit
            // 
            labelVoltageDipLimit.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            labelVoltageDipLimit.Location = new System.Drawing.Point(88, 14);
            labelVoltageDipLimit.Name = "labelVoltageDipLimit";
            labelVoltageDipLimit.Size = new System.Drawing.Size(244, 24);
            labelVoltageDipLimit.TabIndex = 75;
            labelVoltageDipLimit.Text = "Voltage Dip Limit:";
            labelVoltageDipLimit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tabPageExpertMode
            // 
            tabPageExpertMode.BackColor = System.Drawing.SystemColors.ControlLight;
            tabPageExpertMode.Controls.Add(panelExpert3);
            tabPageExpertMode.Controls.Add(panelExpert2);
            tabPageExpertMode.Controls.Add(panel1);
            tabPageExpertMode.Location = new System.Drawing.Point(4, 4);
            tabPageExpertMode.Name = "tabPageExpertMode";
            tabPageExpertMode.Size = new System.Drawing.Size(793, 314);
            tabPageExpertMode.TabIndex = 3;
            tabPageExpertMode.Text = "Expert";
            tabPageExpertMode.UseVisualStyleBackColor = true;
            // 
            // panelExpert3
            // 
            panelExpert3.BackColor = System.Drawing.SystemColors.ControlLight;
            panelExpert3.Controls.Add(label2);
            panelExpert3.Controls.Add(btSetSalveTO);
            panelExpert3.Controls.Add(btSetSlavePort);
            panelExpert3.Controls.Add(tBSlaveTO);
            panelExpert3.Controls.Add(lbExpTabSlaveTO);
            panelExpert3.Controls.Add(tbSlavePort);
            panelExpert3.Controls.Add(lbExpTabSlavePort);
            panelExpert3.Location = new System.Drawing.Point(0, 200);
            panelExpert3.Name = "panelExpert3";
            panelExpert3.Size = new System.Drawing.Size(798, 39);
            panelExpert3.TabIndex = 10;
            panelExpert3.Visible = false;
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(456, 8);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(34, 18);
            label2.TabIndex = 24;
            label2.Text = "sec";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btSetSalveTO
            // 
            btSetSalveTO.Location = new System.Drawing.Point(493, 5);
            btSetSalveTO.Name = "btSetSalveTO";
            btSetSalveTO.Size = new System.Drawing.Size(49, 25);
            btSetSalveTO.TabIndex = 23;
            btSetSalveTO.Text = "Set";
            btSetSalveTO.UseVisualStyleBackColor = true;
            // 
            // btSetSlavePort
            // 
            btSetSlavePort.Location = new System.Drawing.Point(188, 5);
            btSetSlavePort.Name = "btSetSlavePort";
            btSetSlavePort.Size = new System.Drawing.Size(49, 25);
            btSetSlavePort.TabIndex = 22;
            btSetSlavePort.Text = "Set";
            btSetSlavePort.UseVisualStyleBackColor = true;
            // 
            // tBSlaveTO
            // 
            tBSlaveTO.Location = new System.Drawing.Point(390, 5);
            tBSlaveTO.Name = "tBSlaveTO";
            tBSlaveTO.Size = new System.Drawing.Size(64, 26);
            tBSlaveTO.TabIndex = 21;
            tBSlaveTO.Text = "65535";
            tBSlaveTO.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbExpTabSlaveTO
            // 
            lbExpTabSlaveTO.Location = new System.Drawing.Point(259, 8);
            lbExpTabSlaveTO.Name = "lbExpTabSlaveTO";
            lbExpTabSlaveTO.Size = new System.Drawing.Size(129, 18);
            lbExpTabSlaveTO.TabIndex = 20;
            lbExpTabSlaveTO.Text = "Slave Timeout:";
            lbExpTabSlaveTO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbSlavePort
            // 
            tbSlavePort.Location = new System.Drawing.Point(118, 5);
            tbSlavePort.Name = "tbSlavePort";
            tbSlavePort.Size = new System.Drawing.Size(64, 26);
            tbSlavePort.TabIndex = 19;
            tbSlavePort.Text = "65535";
            tbSlavePort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbExpTabSlavePort
            // 
            lbExpTabSlavePort.Location = new System.Drawing.Point(1, 8);
            lbExpTabSlavePort.Name = "lbExpTabSlavePort";
            lbExpTabSlavePort.Size = new System.Drawing.Size(112, 18);
            lbExpTabSlavePort.TabIndex = 18;
            lbExpTabSlavePort.Text = "Slave Port:";
            lbExpTabSlavePort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelExpert2
            // 
            panelExpert2.BackColor = System.Drawing.SystemColors.ControlLight;
            panelExpert2.Controls.Add(cBEnDiagnostic);
            panelExpert2.Controls.Add(tBBuildDate);
            panelExpert2.Controls.Add(lbExpTabBuildDate);
            panelExpert2.Controls.Add(tBSubVer);
            panelExpert2.Controls.Add(lbExpTabSubVer);
            panelExpert2.Controls.Add(tBLoopVer);
            panelExpert2.Controls.Add(lbExpTabLoopVer);
            panelExpert2.Controls.Add(btSetFreq);
            panelExpert2.Controls.Add(tBDiagMsg);
            panelExpert2.Controls.Add(btnDefaultFactory);
            panelExpert2.Controls.Add(tBReadedFreq);
            panelExpert2.Controls.Add(comboBoxSetFreq);
            panelExpert2.Controls.Add(lbExpTabFreq);
            panelExpert2.Location = new System.Drawing.Point(0, 39);
            panelExpert2.Name = "panelExpert2";
            panelExpert2.Size = new System.Drawing.Size(798, 162);
            panelExpert2.TabIndex = 9;
            panelExpert2.Visible = false;
            // 
            // cBEnDiagnostic
            // 
            cBEnDiagnostic.AutoSize = true;
            cBEnDiagnostic.Location = new System.Drawing.Point(329, 4);
            cBEnDiagnostic.Name = "cBEnDiagnostic";
            cBEnDiagnostic.Size = new System.Drawing.Size(106, 22);
            cBEnDiagnostic.TabIndex = 31;
            cBEnDiagnostic.Text = "Diagnostic";
            cBEnDiagnostic.UseVisualStyleBackColor = true;
            // 
            // tBBuildDate
            // 
            tBBuildDate.BackColor = System.Drawing.Color.LightYellow;
            tBBuildDate.Location = new System.Drawing.Point(119, 133);
            tBBuildDate.Name = "tBBuildDate";
            tBBuildDate.ReadOnly = true;
            tBBuildDate.Size = new System.Drawing.Size(89, 26);
            tBBuildDate.TabIndex = 30;
            // 
            // lbExpTabBuildDate
            // 
            lbExpTabBuildDate.Location = new System.Drawing.Point(3, 136);
            lbExpTabBuildDate.Name = "lbExpTabBuildDate";
            lbExpTabBuildDate.Size = new System.Drawing.Size(110, 18);
            lbExpTabBuildDate.TabIndex = 29;
            lbExpTabBuildDate.Text = "Build Date:";
            lbExpTabBuildDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tBSubVer
            // 
            tBSubVer.BackColor = System.Drawing.Color.LightYellow;
            tBSubVer.Location = new System.Drawing.Point(119, 102);
            tBSubVer.Name = "tBSubVer";
            tBSubVer.ReadOnly = true;
            tBSubVer.Size = new System.Drawing.Size(46, 26);
            tBSubVer.TabIndex = 28;
            // 
            // lbExpTabSubVer
            // 
            lbExpTabSubVer.Location = new System.Drawing.Point(3, 105);
            lbExpTabSubVer.Name = "lbExpTabSubVer";
            lbExpTabSubVer.Size = new System.Drawing.Size(110, 18);
            lbExpTabSubVer.TabIndex = 27;
            lbExpTabSubVer.Text = "Sub Version:";
            lbExpTabSubVer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tBLoopVer
            // 
            tBLoopVer.BackColor = System.Drawing.Color.LightYellow;
            tBLoopVer.Location = new System.Drawing.Point(119, 70);
            tBLoopVer.Name = "tBLoopVer";
            tBLoopVer.ReadOnly = true;
            tBLoopVer.Size = new System.Drawing.Size(167, 26);
            tBLoopVer.TabIndex = 26;
            // 
            // lbExpTabLoopVer
            // 
            lbExpTabLoopVer.Location = new System.Drawing.Point(3, 74);
            lbExpTabLoopVer.Name = "lbExpTabLoopVer";
            lbExpTabLoopVer.Size = new System.Drawing.Size(110, 18);
            lbExpTabLoopVer.TabIndex = 25;
            lbExpTabLoopVer.Text = "Loop Version:";
            lbExpTabLoopVer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btSetFreq
            // 
            btSetFreq.Location = new System.Drawing.Point(236, 39);
            btSetFreq.Name = "btSetFreq";
            btSetFreq.Size = new System.Drawing.Size(49, 25);
            btSetFreq.TabIndex = 24;
            btSetFreq.Text = "Set";
            btSetFreq.UseVisualStyleBackColor = true;
            // 
            // tBDiagMsg
            // 
            tBDiagMsg.BackColor = System.Drawing.Color.LightYellow;
            tBDiagMsg.Location = new System.Drawing.Point(329, 26);
            tBDiagMsg.Multiline = true;
            tBDiagMsg.Name = "tBDiagMsg";
            tBDiagMsg.ReadOnly = true;
            tBDiagMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            tBDiagMsg.Size = new System.Drawing.Size(442, 70);
            tBDiagMsg.TabIndex = 23;
            // 
            // btnDefaultFactory
            // 
            btnDefaultFactory.Location = new System.Drawing.Point(5, 3);
            btnDefaultFactory.Name = "btnDefaultFactory";
            btnDefaultFactory.Size = new System.Drawing.Size(138, 29);
            btnDefaultFactory.TabIndex = 10;
            btnDefaultFactory.Text = "Default Factory";
            btnDefaultFactory.UseVisualStyleBackColor = true;
            // 
            // tBReadedFreq
            // 
            tBReadedFreq.BackColor = System.Drawing.Color.LightYellow;
            tBReadedFreq.Location = new System.Drawing.Point(119, 39);
            tBReadedFreq.Name = "tBReadedFreq";
            tBReadedFreq.ReadOnly = true;
            tBReadedFreq.Size = new System.Drawing.Size(46, 26);
            tBReadedFreq.TabIndex = 13;
            tBReadedFreq.Text = "50";
            tBReadedFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // comboBoxSetFreq
            // 
            comboBoxSetFreq.FormattingEnabled = true;
            comboBoxSetFreq.Items.AddRange(new object[] {
            "Auto",
            "50",
            "60"});
            comboBoxSetFreq.Location = new System.Drawing.Point(171, 39);
            comboBoxSetFreq.Name = "comboBoxSetFreq";
            comboBoxSetFreq.Size = new System.Drawing.Size(63, 26);
            comboBoxSetFreq.TabIndex = 12;
            // 
            // lbExpTabFreq
            // 
            lbExpTabFreq.Location = new System.Drawing.Point(1, 42);
            lbExpTabFreq.Name = "lbExpTabFreq";
            lbExpTabFreq.Size = new System.Drawing.Size(112, 18);
            lbExpTabFreq.TabIndex = 11;
            lbExpTabFreq.Text = "Frequency:";
            lbExpTabFreq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            panel1.Controls.Add(panelExpert1);
            panel1.Location = new System.Drawing.Point(0, -1);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(852, 315);
            panel1.TabIndex = 12;
            // 
            // panelExpert1
            // 
            panelExpert1.BackColor = System.Drawing.SystemColors.ControlLight;
            panelExpert1.Controls.Add(button2);
            panelExpert1.Location = new System.Drawing.Point(0, 3);
            panelExpert1.Name = "panelExpert1";
            panelExpert1.Size = new System.Drawing.Size(798, 38);
            panelExpert1.TabIndex = 11;
            // 
            // button2
            // 
            button2.BackColor = System.Drawing.Color.Brown;
            button2.Location = new System.Drawing.Point(6, 3);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(137, 29);
            button2.TabIndex = 60;
            button2.Text = "Reset Energy";
            button2.UseVisualStyleBackColor = true;
            // 
            // Timer_DataLog
            // 
            Timer_DataLog.Interval = 1000;
            Timer_DataLog.Tick += new System.EventHandler(Timer_DataLog_Tick);
            // 
            // PM_4324A
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(tabControl2);
            this.Controls.Add(tableLayoutPanelStatusBar);
            this.Controls.Add(groupBoxPMInfo);
            this.Name = "PM_4324A";
            this.Size = new System.Drawing.Size(813, 560);
            this.Load += new System.EventHandler(PM_4324A_Load);
            groupBoxPMInfo.ResumeLayout(false);
            groupBoxPMInfo.PerformLayout();
            groupBoxPMInfoWrite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pictureModify)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownPTRatio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownCTRatio)).EndInit();
            tableLayoutPanelStatusBar.ResumeLayout(false);
            tableLayoutPanelStatusBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxStatus)).EndInit();
            tabControl2.ResumeLayout(false);
            tabPageRealtimeMeasure.ResumeLayout(false);
            panelPowerMesurements.ResumeLayout(false);
            panelPowerMesurements.PerformLayout();
            panel_grpCh5.ResumeLayout(false);
            panel_grpCh5.PerformLayout();
            panel_grpCh3.ResumeLayout(false);
            panel_grpCh3.PerformLayout();
            panel_grpCh4.ResumeLayout(false);
            panel_grpCh4.PerformLayout();
            gb_dataLog.ResumeLayout(false);
            gb_dataLog.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(numericSaveTime)).EndInit();
            panel_grpCh2.ResumeLayout(false);
            panel_grpCh2.PerformLayout();
            panel_grpCh1.ResumeLayout(false);
            panel_grpCh1.PerformLayout();
            panel2.ResumeLayout(false);
            tabPageAnalysisInformation.ResumeLayout(false);
            groupBoxHarmonic.ResumeLayout(false);
            groupBoxHarmonic.PerformLayout();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(chartAngle)).EndInit();
            tabPageDoRelay.ResumeLayout(false);
            panelDORelay.ResumeLayout(false);
            panelDORelay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(PB_DO2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(PB_DO1)).EndInit();
            tabPageHarmonics.ResumeLayout(false);
            panelHarmonics.ResumeLayout(false);
            panelHarmonics.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(HarmonicChart)).EndInit();
            tabPageVoltageDipSwell.ResumeLayout(false);
            panel9.ResumeLayout(false);
            groupBoxDip.ResumeLayout(false);
            groupBoxSwell.ResumeLayout(false);
            panelDipSwellSet.ResumeLayout(false);
            panelDipSwellSet.PerformLayout();
            tabPageExpertMode.ResumeLayout(false);
            panelExpert3.ResumeLayout(false);
            panelExpert3.PerformLayout();
            panelExpert2.ResumeLayout(false);
            panelExpert2.PerformLayout();
            panel1.ResumeLayout(false);
            panelExpert1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
