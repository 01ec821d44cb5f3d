/*
 * Drives the meter pages through the inherited main form and checks what the meter holds
 * afterwards. Each test opens a node's page with Page or Choose, and sets controls or clicks
 * buttons through Dialogs. It then reads the meter's objects back with SDO reads. Live readings
 * appear only between two clicks of Btn_START, so any test that waits on them toggles it twice,
 * even when an assert fails. Nodes 10 and 11 open PM_Utility pages, node 12 a PM_4324A page, and
 * node 13 a PM_Utility page whose replies differ.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CPMUtility.PM_Utility;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The meter pages through Demo with the main form, and the rules they rest on.
    /// </summary>
    public class PMTests : MainForm
    {
        /// <summary>
        /// Casts the first child control of what OpenNode returns, so T must match the page type
        /// the node shows.
        /// </summary>
        T Page<T>(int node) where T : UserControl
        {
            return (T)OpenNode(node).Controls[0];
        }

        /// <summary>
        /// Chooses another node of the scanned list and returns its page.
        /// </summary>
        T Choose<T>(int node) where T : Control
        {
            // The list text is zero-padded to three digits, so node 11 selects "Node: 011".
            Control<ListBox>("List_Node").SelectedItem = "Node: " + node.ToString("D3");
            return (T)Control<TabControl>("Tab_Demo").SelectedTab.Controls[0];
        }

        static string Text(object page, string name)
        {
            return Dialogs.Field<Control>(page, name).Text;
        }

        /// <summary>
        /// Reads into a 100-byte buffer, asserts a 0 return code and keeps only the len bytes the
        /// reply reported.
        /// </summary>
        byte[] Read(ushort index, byte subIndex)
        {
            var data = new byte[100];
            uint len;
            Assert.Equal(0, form.API.SDOReadData(form.API.NodeNo, index, subIndex, out len, data));
            return data.Take((int)len).ToArray();
        }

        /// <summary>
        /// Presses Start, waits for the page to show what the condition wants, and stops again
        /// (the page's timer thread would otherwise go on after the test).
        /// </summary>
        static void WhileStarted(object page, Func<bool> until)
        {
            Dialogs.Click(page, "Btn_START");
            // Pump must report that the condition became true; the second click in finally stops
            // the page even if it did not.
            try { Assert.True(Dialogs.Pump(until)); }
            finally { Dialogs.Click(page, "Btn_START"); }
        }

        static void Select(object page, string tab)
        {
            Dialogs.Field<TabControl>(page, "tabControl2").SelectedTab = Dialogs.Field<TabPage>(page, tab);
        }

        [Fact]
        public void MeterPageShowsTheReadingsWhileStarted()
        {
            var page = Page<PM_Utility>(10);
            Assert.Equal(new[] { "3P4W", "Positive", "1.05" }, new[] { Text(page, "textBoxWiringType"), Text(page, "textBoxPhaseSequence"), Text(page, "textBoxFirmwareVer") });

            // TB_V_a stays empty until the first update, so a non-empty value shows the readings
            // have arrived.
            WhileStarted(page, () => Text(page, "TB_V_a") != "");
            Assert.Equal(new[] { "220.00000000", "221.00000000", "6.00000000", "60.00000000" },
                new[] { Text(page, "TB_V_a"), Text(page, "TB_V_b"), Text(page, "TB_kW_tot"), Text(page, "TB_Freq_a") });
            Assert.Equal("Disconnected", Text(page, "labelConnStatusStr"));
        }

        [Fact]
        public void ModifyWritesTheScaledRatiosAndShowsTheWiringReadBack()
        {
            var page = Page<PM_Utility>(10);
            // The ratio is stored times 100, truncated, low byte first: 2.345 becomes 234 (bytes
            // 234, 0), and 40 is written as 40.
            Dialogs.Field<NumericUpDown>(page, "numericUpDownPTRatio").Value = 2.345m;
            Dialogs.Field<NumericUpDown>(page, "numericUpDownCTRatio").Value = 40;
            // The meter receives the index plus one, so index 2 writes 3, and the page then shows
            // 3P3W2CT.
            Dialogs.Field<ComboBox>(page, "comboBoxWiringMode").SelectedIndex = 2;
            Dialogs.Click(page, "buttonModify");
            Assert.Equal(new byte[] { 234, 0 }, Read(0x320B, 1));
            Assert.Equal(new byte[] { 40, 0 }, Read(0x320B, 2));
            Assert.Equal(3, Read(0x320B, 3)[0]);
            Assert.Equal("3P3W2CT", Text(page, "textBoxWiringType"));

            Dialogs.Field<ComboBox>(page, "comboBoxWiringMode").SelectedIndex = 4;
            Dialogs.Click(page, "buttonModify");
            // Index 4 brings the displayed wiring back to 3P4W.
            Assert.Equal("3P4W", Text(page, "textBoxWiringType"));
        }

        [Fact]
        public void RelayAndPowerOnButtonsToggleTheirBits()
        {
            var page = Page<PM_Utility>(10);
            Select(page, "tabPageDoRelay");
            // DO1's bit is already set, so turning on DO2 gives 0x03; clicking DO1 then clears bit
            // 0, leaving 0x02.
            Dialogs.Click(page, "btn_DO2");
            Assert.Equal(0x03, Read(0x6200, 1)[0]);
            Dialogs.Click(page, "btn_DO1");
            Assert.Equal(0x02, Read(0x6200, 1)[0]);
            Assert.Equal("ON", Text(page, "btn_DO1"));
            Dialogs.Click(page, "btn_PwrOn2");
            Assert.Equal(0x02, Read(0x2010, 1)[0]);
            // After a power-on click, 0x1010 sub 1 holds the ASCII bytes "save".
            Assert.Equal("save", System.Text.Encoding.ASCII.GetString(Read(0x1010, 1)));
        }

        [Fact]
        public void HarmonicsAndDipSwellTabsShowTheirValues()
        {
            var page = Page<PM_Utility>(10);
            Select(page, "tabPageHarmonics");
            WhileStarted(page, () => Text(page, "textBoxTHD") != "");
            Assert.Equal("0.0310", Text(page, "textBoxTHD"));
            var chart = Dialogs.Field<System.Windows.Forms.DataVisualization.Charting.Chart>(page, "HarmonicChart");
            // The first harmonic point must be 0.5, compared to 5 decimal places.
            Assert.Equal(0.5, chart.Series["HarmonicSeries"].Points[0].YValues[0], 5);

            Select(page, "tabPageVoltageDipSwell");
            WhileStarted(page, () => Text(page, "labelDipC_nowValue") == "2");
            Assert.Equal(new[] { "5", "4" }, new[] { Text(page, "labelDipA_AccumValue"), Text(page, "labelSwellB_AccumValue") });

            Dialogs.Field<TextBox>(page, "textBoxVoltageDipLimit").Text = "190";
            Dialogs.Field<TextBox>(page, "textBoxVoltageSwellLimit").Text = "250";
            Dialogs.Field<TextBox>(page, "textBoxBaseVoltageDipSwell").Text = "300";
            Dialogs.Click(page, "buttonModifyVoltageDipSwell");
            // Each limit is written low byte first, so 300 becomes 0x2C, 0x01 in sub 3.
            Assert.Equal(new byte[] { 190, 0, 250, 0, 0x2C, 1 }, Read(0x3217, 1).Concat(Read(0x3217, 2)).Concat(Read(0x3217, 3)));
            Dialogs.Field<TextBox>(page, "textBoxVoltageDipLimit").Text = "200";
            Dialogs.Field<TextBox>(page, "textBoxVoltageSwellLimit").Text = "";
            // With the swell limit empty, the click shows only the failure message, and the dip
            // limit of 200 is never written: sub 1 keeps 190.
            Assert.Equal(new[] { "Modify Fail!!" }, Dialogs.Run(() => Dialogs.Click(page, "buttonModifyVoltageDipSwell")));
            Assert.Equal(new byte[] { 190, 0 }, Read(0x3217, 1));
            Dialogs.Click(page, "buttonVolDipSwellDisable");
            Assert.Equal(new byte[] { 0, 0 }, Read(0x3217, 3));
        }

        [Fact]
        public void ResetEnergyAndModifyUseEachModelsObjects()
        {
            var threePhase = Page<PM_Utility>(10);
            // Reset energy is clicked while started, and each model must write 0x55 to its own
            // object: 0x320C here, two bytes at 0x320A for node 11, 0x320D for PM_4324A.
            Dialogs.Click(threePhase, "Btn_START");
            Dialogs.Click(threePhase, "btnResetEnergy");
            Dialogs.Click(threePhase, "Btn_START");
            Assert.Equal(new byte[] { 0x55 }, Read(0x320C, 1));

            var page = Choose<PM_Utility>(11);
            // Node 11's page hides the channel 1 panel and keeps the relay tab; its wiring shows
            // N/A.
            Assert.False(Dialogs.Field<Panel>(page, "panel_grpCh1").Visible);
            Assert.Contains(Dialogs.Field<TabPage>(page, "tabPageDoRelay"), Dialogs.Field<TabControl>(page, "tabControl2").TabPages.Cast<TabPage>());
            Assert.Equal("N/A", Text(page, "textBoxWiringType"));
            Dialogs.Field<NumericUpDown>(page, "numericUpDownPTRatio").Value = 1.5m;
            Dialogs.Click(page, "buttonModify");
            // On node 11 the PT ratio goes to 0x3209 instead of 0x320B, again scaled by 100: 1.5
            // becomes 150.
            Assert.Equal(new byte[] { 150, 0 }, Read(0x3209, 1));
            Dialogs.Click(page, "Btn_START");
            Dialogs.Click(page, "btnResetEnergy");
            Dialogs.Click(page, "Btn_START");
            Assert.Equal(new byte[] { 0x55, 0 }, Read(0x320A, 1));

            var pm4324A = Choose<PM_4324A>(12);
            Dialogs.Click(pm4324A, "Btn_START");
            Dialogs.Click(pm4324A, "btnResetEnergy");
            Dialogs.Click(pm4324A, "Btn_START");
            Assert.Equal(new byte[] { 0x55 }, Read(0x320D, 1));
            // The PM_4324A reset leaves 0x320C at 0, so it did not use the three-phase object.
            Assert.Equal(new byte[] { 0 }, Read(0x320C, 1));
        }

        [Fact]
        public void DataLogWritesTheHeaderAndRows()
        {
            var page = Page<PM_Utility>(10);
            string path = Path.Combine(Path.GetTempPath(), "pm_log_test.csv");
            // Deleting the file first ensures the line count below counts only rows from this run.
            File.Delete(path);
            Dialogs.Click(page, "Btn_START");
            try
            {
                // The log path is handed to Dialogs.Run together with the click that opens the
                // save-path choice.
                Dialogs.Run(() => Dialogs.Click(page, "btn_savePath"), path);
                Dialogs.Click(page, "btn_StartLog");
                Assert.True(Dialogs.Pump(() => File.ReadAllLines(path).Length >= 2));
                Dialogs.Click(page, "btn_StopLog");
                // Stopping the log must also disable its timer.
                Assert.False(Dialogs.Field<Timer>(page, "Timer_DataLog").Enabled);
            }
            finally { Dialogs.Click(page, "Btn_START"); }
            string[] lines = File.ReadAllLines(path);
            Assert.StartsWith("DateTime,V_a,I_a,kW_a,", lines[0]);
            // Each data row must have as many comma-separated fields as the header.
            Assert.Equal(lines[0].Split(',').Length, lines[1].Split(',').Length);
            // The first row must hold V_a 220, I_a 5 and kW_a 1, in that order after the
            // timestamp.
            Assert.Contains(",220.00000000,5.00000000,1.00000000,", lines[1]);
        }

        [Fact]
        public void PM4324APageShowsTheChosenSubMeter()
        {
            var page = Page<PM_4324A>(12);
            Assert.Equal("3P4W", Text(page, "textBoxWiringType"));
            WhileStarted(page, () => Text(page, "TB_V_a") != "");
            Assert.Equal("230.00000000", Text(page, "TB_V_a"));

            // Choosing sub-meter 2 switches the readings, so the page must show 240 instead of
            // 230.
            Dialogs.Field<ComboBox>(page, "comboBoxSubMeter").SelectedIndex = 1;
            WhileStarted(page, () => Text(page, "TB_V_a") == "240.00000000");
            Dialogs.Field<NumericUpDown>(page, "numericUpDownPTRatio").Value = 1.15m;
            Dialogs.Field<ComboBox>(page, "comboBoxWiringMode").SelectedIndex = 4;
            Dialogs.Click(page, "buttonModify");
            // For the PM_4324A, the wiring mode goes to sub 6 instead of 3; index 4 writes 5.
            Assert.Equal(new byte[] { 115, 0 }, Read(0x320B, 1));
            Assert.Equal(5, Read(0x320B, 6)[0]);
            Assert.Equal("3P4W", Text(page, "textBoxWiringType"));

            // Sub-meter 3's angles fail to read: the chart is still drawn.
            Dialogs.Field<ComboBox>(page, "comboBoxSubMeter").SelectedIndex = 2;
            Select(page, "tabPageAnalysisInformation");
            WhileStarted(page, () => Text(page, "textBoxVAngleAB") != "");
        }

        [Fact]
        public void FirmwareVersionIsReadWhateverTheCultureOrTheReply()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                // Under de-DE the version is formatted with a decimal comma, so the meter's 1.05
                // shows as 1,05.
                Assert.Equal("1,05", Text(Page<PM_Utility>(10), "textBoxFirmwareVer"));
                Assert.Equal("2,01", Text(Choose<PM_4324A>(12), "textBoxFirmwareVer"));
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
            // Node 13's reply shows as "0"; this check runs after the culture has been restored.
            Assert.Equal("0", Text(Choose<PM_Utility>(13), "textBoxFirmwareVer"));
        }

        [Fact]
        public void ModifyStopsWaitingForAWiringTheMeterDoesNotReport()
        {
            // On node 13 the written wiring value lands in the meter, but the displayed wiring
            // stays 3P4W.
            var page = Page<PM_Utility>(13);
            Dialogs.Field<ComboBox>(page, "comboBoxWiringMode").SelectedIndex = 2;
            Dialogs.Click(page, "buttonModify");
            // The click returned, so Modify did not keep waiting for the new wiring to appear.
            Assert.Equal(3, Read(0x320B, 3)[0]);
            Assert.Equal("3P4W", Text(page, "textBoxWiringType"));

            var pm4324A = Choose<PM_4324A>(12);
            Dialogs.Field<ComboBox>(pm4324A, "comboBoxWiringMode").SelectedIndex = 2;
            Dialogs.Click(pm4324A, "buttonModify");
            // The PM_4324A behaves the same way through sub 6: 3 is stored while 3P4W stays shown.
            Assert.Equal(3, Read(0x320B, 6)[0]);
            Assert.Equal("3P4W", Text(pm4324A, "textBoxWiringType"));
        }
    }
}
