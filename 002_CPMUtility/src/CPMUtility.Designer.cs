namespace CPMUtility
{
    partial class CPMUtility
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Label1 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.Combo_Driver = new System.Windows.Forms.ComboBox();
            this.Combo_Board = new System.Windows.Forms.ComboBox();
            this.Combo_Baud = new System.Windows.Forms.ComboBox();
            this.Btn_Initial = new System.Windows.Forms.Button();
            this.Btn_Shutdown = new System.Windows.Forms.Button();
            this.Btn_Scan = new System.Windows.Forms.Button();
            this.List_Node = new System.Windows.Forms.ListBox();
            this.Tab_Demo = new System.Windows.Forms.TabControl();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(12, 15);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(60, 19);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Driver";
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(12, 44);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(60, 19);
            this.Label2.TabIndex = 2;
            this.Label2.Text = "Board";
            // 
            // Label3
            // 
            this.Label3.Location = new System.Drawing.Point(12, 73);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(60, 19);
            this.Label3.TabIndex = 4;
            this.Label3.Text = "Baud Rate";
            // 
            // Combo_Driver
            // 
            this.Combo_Driver.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combo_Driver.Items.AddRange(new object[] {
            "CPM100",
            "I-7565-CPM",
            "PISO-CAN"});
            this.Combo_Driver.Location = new System.Drawing.Point(78, 12);
            this.Combo_Driver.Name = "Combo_Driver";
            this.Combo_Driver.Size = new System.Drawing.Size(126, 20);
            this.Combo_Driver.TabIndex = 1;
            this.Combo_Driver.SelectedIndexChanged += new System.EventHandler(this.Combo_Driver_SelectedIndexChanged);
            // 
            // Combo_Board
            // 
            this.Combo_Board.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combo_Board.Location = new System.Drawing.Point(78, 41);
            this.Combo_Board.Name = "Combo_Board";
            this.Combo_Board.Size = new System.Drawing.Size(126, 20);
            this.Combo_Board.TabIndex = 3;
            // 
            // Combo_Baud
            // 
            this.Combo_Baud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Combo_Baud.Items.AddRange(new object[] {
            "    10 kbps",
            "    20 kbps",
            "    50 kbps",
            "  125 kbps",
            "  250 kbps",
            "  500 kbps",
            "  800 kbps",
            "1000 kbps"});
            this.Combo_Baud.Location = new System.Drawing.Point(78, 70);
            this.Combo_Baud.Name = "Combo_Baud";
            this.Combo_Baud.Size = new System.Drawing.Size(126, 20);
            this.Combo_Baud.TabIndex = 5;
            // 
            // Btn_Initial
            // 
            this.Btn_Initial.Location = new System.Drawing.Point(12, 100);
            this.Btn_Initial.Name = "Btn_Initial";
            this.Btn_Initial.Size = new System.Drawing.Size(92, 23);
            this.Btn_Initial.TabIndex = 6;
            this.Btn_Initial.Text = "Init";
            this.Btn_Initial.Click += new System.EventHandler(this.Btn_Initial_Click);
            // 
            // Btn_Shutdown
            // 
            this.Btn_Shutdown.Enabled = false;
            this.Btn_Shutdown.Location = new System.Drawing.Point(112, 100);
            this.Btn_Shutdown.Name = "Btn_Shutdown";
            this.Btn_Shutdown.Size = new System.Drawing.Size(92, 23);
            this.Btn_Shutdown.TabIndex = 7;
            this.Btn_Shutdown.Text = "Shutdown";
            this.Btn_Shutdown.Click += new System.EventHandler(this.Btn_Shutdown_Click);
            // 
            // Btn_Scan
            // 
            this.Btn_Scan.Enabled = false;
            this.Btn_Scan.Location = new System.Drawing.Point(12, 129);
            this.Btn_Scan.Name = "Btn_Scan";
            this.Btn_Scan.Size = new System.Drawing.Size(192, 23);
            this.Btn_Scan.TabIndex = 8;
            this.Btn_Scan.Text = "Scan Node";
            this.Btn_Scan.Click += new System.EventHandler(this.Btn_Scan_Click);
            // 
            // List_Node
            // 
            this.List_Node.ItemHeight = 12;
            this.List_Node.Location = new System.Drawing.Point(12, 158);
            this.List_Node.Name = "List_Node";
            this.List_Node.Size = new System.Drawing.Size(192, 400);
            this.List_Node.TabIndex = 9;
            this.List_Node.SelectedIndexChanged += new System.EventHandler(this.List_Node_SelectedIndexChanged);
            // 
            // Tab_Demo
            // 
            this.Tab_Demo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Tab_Demo.Location = new System.Drawing.Point(214, 12);
            this.Tab_Demo.Name = "Tab_Demo";
            this.Tab_Demo.SelectedIndex = 0;
            this.Tab_Demo.Size = new System.Drawing.Size(840, 590);
            this.Tab_Demo.TabIndex = 10;
            // 
            // CPMUtility
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1066, 614);
            this.Controls.Add(this.Tab_Demo);
            this.Controls.Add(this.List_Node);
            this.Controls.Add(this.Btn_Scan);
            this.Controls.Add(this.Btn_Shutdown);
            this.Controls.Add(this.Btn_Initial);
            this.Controls.Add(this.Combo_Baud);
            this.Controls.Add(this.Combo_Board);
            this.Controls.Add(this.Combo_Driver);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label1);
            this.Name = "CPMUtility";
            this.Text = "CPMUtility";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CPMUtility_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.ComboBox Combo_Driver;
        internal System.Windows.Forms.ComboBox Combo_Board;
        internal System.Windows.Forms.ComboBox Combo_Baud;
        internal System.Windows.Forms.Button Btn_Initial;
        internal System.Windows.Forms.Button Btn_Shutdown;
        internal System.Windows.Forms.Button Btn_Scan;
        internal System.Windows.Forms.ListBox List_Node;
        internal System.Windows.Forms.TabControl Tab_Demo;
    }
}
