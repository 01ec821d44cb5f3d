namespace CPMUtility.CAN_2000C
{
    partial class DS401_IO
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxDI = new System.Windows.Forms.GroupBox();
            this.groupBoxDO = new System.Windows.Forms.GroupBox();
            this.groupBoxAI = new System.Windows.Forms.GroupBox();
            this.groupBoxAO = new System.Windows.Forms.GroupBox();
            this.Timer_Refresh = new System.Windows.Forms.Timer(this.components);
            this.groupBoxDI.SuspendLayout();
            this.groupBoxDO.SuspendLayout();
            this.groupBoxAI.SuspendLayout();
            this.groupBoxAO.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxDI
            // 
            this.groupBoxDI.Location = new System.Drawing.Point(3, 3);
            this.groupBoxDI.Name = "groupBoxDI";
            this.groupBoxDI.Size = new System.Drawing.Size(390, 54);
            this.groupBoxDI.TabIndex = 0;
            this.groupBoxDI.TabStop = false;
            this.groupBoxDI.Text = "Digital Input (0x6000)";
            // 
            // groupBoxDO
            // 
            this.groupBoxDO.Location = new System.Drawing.Point(3, 103);
            this.groupBoxDO.Name = "groupBoxDO";
            this.groupBoxDO.Size = new System.Drawing.Size(390, 54);
            this.groupBoxDO.TabIndex = 1;
            this.groupBoxDO.TabStop = false;
            this.groupBoxDO.Text = "Digital Output (0x6200)";
            // 
            // groupBoxAI
            // 
            this.groupBoxAI.Location = new System.Drawing.Point(3, 203);
            this.groupBoxAI.Name = "groupBoxAI";
            this.groupBoxAI.Size = new System.Drawing.Size(390, 54);
            this.groupBoxAI.TabIndex = 2;
            this.groupBoxAI.TabStop = false;
            this.groupBoxAI.Text = "Analog Input (0x6401)";
            // 
            // groupBoxAO
            // 
            this.groupBoxAO.Location = new System.Drawing.Point(3, 303);
            this.groupBoxAO.Name = "groupBoxAO";
            this.groupBoxAO.Size = new System.Drawing.Size(390, 54);
            this.groupBoxAO.TabIndex = 3;
            this.groupBoxAO.TabStop = false;
            this.groupBoxAO.Text = "Analog Output (0x6411)";
            // 
            // Timer_Refresh
            // 
            this.Timer_Refresh.Interval = 500;
            this.Timer_Refresh.Tick += new System.EventHandler(this.Timer_Refresh_Tick);
            // 
            // DS401_IO
            // 
            this.Controls.Add(this.groupBoxDI);
            this.Controls.Add(this.groupBoxDO);
            this.Controls.Add(this.groupBoxAI);
            this.Controls.Add(this.groupBoxAO);
            this.Name = "DS401_IO";
            this.AutoScroll = true;
            this.Size = new System.Drawing.Size(398, 404);
            this.Load += new System.EventHandler(this.DS401_IO_Load);
            this.groupBoxDI.ResumeLayout(false);
            this.groupBoxDO.ResumeLayout(false);
            this.groupBoxAI.ResumeLayout(false);
            this.groupBoxAO.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxDI;
        private System.Windows.Forms.GroupBox groupBoxDO;
        private System.Windows.Forms.GroupBox groupBoxAI;
        private System.Windows.Forms.GroupBox groupBoxAO;
        private System.Windows.Forms.Timer Timer_Refresh;
    }
}
