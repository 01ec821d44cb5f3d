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
            this.flowDI = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxDO = new System.Windows.Forms.GroupBox();
            this.flowDO = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxAI = new System.Windows.Forms.GroupBox();
            this.flowAI = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxAO = new System.Windows.Forms.GroupBox();
            this.flowAO = new System.Windows.Forms.FlowLayoutPanel();
            this.Timer_Refresh = new System.Windows.Forms.Timer(this.components);
            this.groupBoxDI.SuspendLayout();
            this.groupBoxDO.SuspendLayout();
            this.groupBoxAI.SuspendLayout();
            this.groupBoxAO.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxDI
            // 
            this.groupBoxDI.Controls.Add(this.flowDI);
            this.groupBoxDI.Location = new System.Drawing.Point(3, 3);
            this.groupBoxDI.Name = "groupBoxDI";
            this.groupBoxDI.Size = new System.Drawing.Size(390, 96);
            this.groupBoxDI.TabIndex = 0;
            this.groupBoxDI.TabStop = false;
            this.groupBoxDI.Text = "Digital Input (0x6000)";
            // 
            // flowDI
            // 
            this.flowDI.AutoScroll = true;
            this.flowDI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowDI.Name = "flowDI";
            this.flowDI.TabIndex = 0;
            // 
            // groupBoxDO
            // 
            this.groupBoxDO.Controls.Add(this.flowDO);
            this.groupBoxDO.Location = new System.Drawing.Point(3, 103);
            this.groupBoxDO.Name = "groupBoxDO";
            this.groupBoxDO.Size = new System.Drawing.Size(390, 96);
            this.groupBoxDO.TabIndex = 1;
            this.groupBoxDO.TabStop = false;
            this.groupBoxDO.Text = "Digital Output (0x6200)";
            // 
            // flowDO
            // 
            this.flowDO.AutoScroll = true;
            this.flowDO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowDO.Name = "flowDO";
            this.flowDO.TabIndex = 0;
            // 
            // groupBoxAI
            // 
            this.groupBoxAI.Controls.Add(this.flowAI);
            this.groupBoxAI.Location = new System.Drawing.Point(3, 203);
            this.groupBoxAI.Name = "groupBoxAI";
            this.groupBoxAI.Size = new System.Drawing.Size(390, 96);
            this.groupBoxAI.TabIndex = 2;
            this.groupBoxAI.TabStop = false;
            this.groupBoxAI.Text = "Analog Input (0x6401)";
            // 
            // flowAI
            // 
            this.flowAI.AutoScroll = true;
            this.flowAI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowAI.Name = "flowAI";
            this.flowAI.TabIndex = 0;
            // 
            // groupBoxAO
            // 
            this.groupBoxAO.Controls.Add(this.flowAO);
            this.groupBoxAO.Location = new System.Drawing.Point(3, 303);
            this.groupBoxAO.Name = "groupBoxAO";
            this.groupBoxAO.Size = new System.Drawing.Size(390, 96);
            this.groupBoxAO.TabIndex = 3;
            this.groupBoxAO.TabStop = false;
            this.groupBoxAO.Text = "Analog Output (0x6411)";
            // 
            // flowAO
            // 
            this.flowAO.AutoScroll = true;
            this.flowAO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowAO.Name = "flowAO";
            this.flowAO.TabIndex = 0;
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
        private System.Windows.Forms.FlowLayoutPanel flowDI;
        private System.Windows.Forms.GroupBox groupBoxDO;
        private System.Windows.Forms.FlowLayoutPanel flowDO;
        private System.Windows.Forms.GroupBox groupBoxAI;
        private System.Windows.Forms.FlowLayoutPanel flowAI;
        private System.Windows.Forms.GroupBox groupBoxAO;
        private System.Windows.Forms.FlowLayoutPanel flowAO;
        private System.Windows.Forms.Timer Timer_Refresh;
    }
}
