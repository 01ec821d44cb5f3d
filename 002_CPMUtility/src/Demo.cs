/*
 * Builds a tab page hosting one device control chosen by model name and given the main form; an
 * unknown name leaves it empty and named None.
 */
namespace CPMUtility {
    using CAN_2000C;
    using PM_Utility;

    internal class Demo : System.Windows.Forms.TabPage {
        private CPMUtility MForm;
        private System.Windows.Forms.UserControl Democontrol;
        private string MName;

        public Demo(CPMUtility main_form, string name) {
            MForm = main_form;
            MName = name;
            // Runs after MName is stored because the control choice reads it.
            InitializeComponent();
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {

            if (this.MName == "CAN-2015C") {
                this.Democontrol = new CAN_2015C(MForm);
            } else if (this.MName == "CAN-2017C") {
                this.Democontrol = new CAN_2017C(MForm);
            } else if (this.MName == "CAN-2018C") {
                this.Democontrol = new CAN_2018C(MForm);
            } else if (this.MName == "CAN-2019C") {
                this.Democontrol = new CAN_2019C(MForm);
            } else if (this.MName == "CAN-2024C") {
                this.Democontrol = new CAN_2024C(MForm);
            } else if (this.MName == "CAN-2026C") {
                this.Democontrol = new CAN_2026C(MForm);
            } else if (this.MName == "CAN-2053C") {
                this.Democontrol = new CAN_2053C(MForm);
            } else if (this.MName == "CAN-2054C") {
                this.Democontrol = new CAN_2054C(MForm);
            } else if (this.MName == "CAN-2055C") {
                this.Democontrol = new CAN_2055C(MForm);
            } else if (this.MName == "CAN-2057C") {
                this.Democontrol = new CAN_2057C(MForm);
            } else if (this.MName == "CAN-2060C") {
                this.Democontrol = new CAN_2060C(MForm);
            } else if (this.MName == "CAN-2084C") {
                this.Democontrol = new CAN_2084C(MForm);
            } else if (this.MName == "CAN-2088C") {
                this.Democontrol = new CAN_2088C(MForm);
            } else if (
                (this.MName == "PM-3112-CPS") ||
                (this.MName == "PM-3114-CPS") ||
                (this.MName == "PM-3133-CPS") ||
                (this.MName == "PM-3033-CPS")) {
                    this.Democontrol = new PM_Utility.PM_Utility(MForm, MName);
            } else if (this.MName == "PM-4324A-CPS") {
                    this.Democontrol = new PM_4324A(MForm);
            } else {
                this.MName = "";
                this.Name = "None";
            }

            if (this.MName != "") {
                //
                // Demopage
                //
                this.AutoScroll = true;
                this.ClientSize = new System.Drawing.Size(402, 330);
 
                this.Controls.Add(this.Democontrol);
                this.Name = "Demopage";
                this.Text = this.MName;
                this.ResumeLayout(false);
                this.PerformLayout();
            }
        }
    }
}
