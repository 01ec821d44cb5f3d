namespace Listen_Mode
{
    partial class Form1
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.List_EntryData = new System.Windows.Forms.ListBox();
            this.Btn_AddNode = new System.Windows.Forms.Button();
            this.Btn_Remove = new System.Windows.Forms.Button();
            this.Btn_Initial = new System.Windows.Forms.Button();
            this.Btn_Shutdown = new System.Windows.Forms.Button();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.Combo_Node = new System.Windows.Forms.ComboBox();
            this.Combo_Baud = new System.Windows.Forms.ComboBox();
            this.Combo_Board = new System.Windows.Forms.ComboBox();
            this.Btn_LoadEDS = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // List_EntryData
            // 
            this.List_EntryData.ItemHeight = 12;
            this.List_EntryData.Location = new System.Drawing.Point(14, 105);
            this.List_EntryData.Name = "List_EntryData";
            this.List_EntryData.Size = new System.Drawing.Size(323, 208);
            this.List_EntryData.TabIndex = 16;
            this.List_EntryData.UseWaitCursor = true;
            // 
            // Btn_AddNode
            // 
            this.Btn_AddNode.Location = new System.Drawing.Point(216, 67);
            this.Btn_AddNode.Name = "Btn_AddNode";
            this.Btn_AddNode.Size = new System.Drawing.Size(61, 23);
            this.Btn_AddNode.TabIndex = 13;
            this.Btn_AddNode.Text = "Add Node";
            this.Btn_AddNode.UseWaitCursor = true;
            this.Btn_AddNode.Click += new System.EventHandler(this.Btn_AddNode_Click);
            // 
            // Btn_Remove
            // 
            this.Btn_Remove.Location = new System.Drawing.Point(216, 68);
            this.Btn_Remove.Name = "Btn_Remove";
            this.Btn_Remove.Size = new System.Drawing.Size(121, 23);
            this.Btn_Remove.TabIndex = 14;
            this.Btn_Remove.Text = "Remove Node";
            this.Btn_Remove.UseWaitCursor = true;
            this.Btn_Remove.Click += new System.EventHandler(this.Btn_Remove_Click);
            // 
            // Btn_Initial
            // 
            this.Btn_Initial.Location = new System.Drawing.Point(216, 38);
            this.Btn_Initial.Name = "Btn_Initial";
            this.Btn_Initial.Size = new System.Drawing.Size(121, 23);
            this.Btn_Initial.TabIndex = 12;
            this.Btn_Initial.Text = "Initial Master";
            this.Btn_Initial.UseWaitCursor = true;
            this.Btn_Initial.Click += new System.EventHandler(this.Btn_Initial_Click);
            // 
            // Btn_Shutdown
            // 
            this.Btn_Shutdown.Location = new System.Drawing.Point(216, 39);
            this.Btn_Shutdown.Name = "Btn_Shutdown";
            this.Btn_Shutdown.Size = new System.Drawing.Size(121, 23);
            this.Btn_Shutdown.TabIndex = 15;
            this.Btn_Shutdown.Text = "Shutdown";
            this.Btn_Shutdown.UseWaitCursor = true;
            this.Btn_Shutdown.Click += new System.EventHandler(this.Btn_Shutdown_Click);
            // 
            // Label3
            // 
            this.Label3.Location = new System.Drawing.Point(14, 72);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(60, 19);
            this.Label3.TabIndex = 17;
            this.Label3.Text = "Node ID";
            this.Label3.UseWaitCursor = true;
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(14, 43);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(68, 19);
            this.Label2.TabIndex = 18;
            this.Label2.Text = "Baud Rate";
            this.Label2.UseWaitCursor = true;
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(14, 14);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(60, 19);
            this.Label1.TabIndex = 19;
            this.Label1.Text = "Board No.";
            this.Label1.UseWaitCursor = true;
            // 
            // Timer1
            // 
            this.Timer1.Interval = 500;
            this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // Combo_Node
            // 
            this.Combo_Node.Items.AddRange(new object[] {
            "    1",
            "    2",
            "    3",
            "    4",
            "    5",
            "    6",
            "    7",
            "    8",
            "    9",
            "  10",
            "  11",
            "  12",
            "  13",
            "  14",
            "  15",
            "  16",
            "  17",
            "  18",
            "  19",
            "  20",
            "  21",
            "  22",
            "  23",
            "  24",
            "  25",
            "  26",
            "  27",
            "  28",
            "  29",
            "  30",
            "  31",
            "  32",
            "  33",
            "  34",
            "  35",
            "  36",
            "  37",
            "  38",
            "  39",
            "  40",
            "  41",
            "  42",
            "  43",
            "  44",
            "  45",
            "  46",
            "  47",
            "  48",
            "  49",
            "  50",
            "  51",
            "  52",
            "  53",
            "  54",
            "  55",
            "  56",
            "  57",
            "  58",
            "  59",
            "  60",
            "  61",
            "  62",
            "  63",
            "  64",
            "  65",
            "  66",
            "  67",
            "  68",
            "  69",
            "  70",
            "  71",
            "  72",
            "  73",
            "  74",
            "  75",
            "  76",
            "  77",
            "  78",
            "  79",
            "  80",
            "  81",
            "  82",
            "  83",
            "  84",
            "  85",
            "  86",
            "  87",
            "  88",
            "  89",
            "  90",
            "  91",
            "  92",
            "  93",
            "  94",
            "  95",
            "  96",
            "  97",
            "  98",
            "  99",
            "100",
            "101",
            "102",
            "103",
            "104",
            "105",
            "106",
            "107",
            "108",
            "109",
            "110",
            "111",
            "112",
            "113",
            "114",
            "115",
            "116",
            "117",
            "118",
            "119",
            "120",
            "121",
            "122",
            "123",
            "124",
            "125",
            "126",
            "127"});
            this.Combo_Node.Location = new System.Drawing.Point(74, 68);
            this.Combo_Node.Name = "Combo_Node";
            this.Combo_Node.Size = new System.Drawing.Size(126, 20);
            this.Combo_Node.TabIndex = 10;
            this.Combo_Node.UseWaitCursor = true;
            this.Combo_Node.SelectedIndexChanged += new System.EventHandler(this.Combo_Node_SelectedIndexChanged);
            // 
            // Combo_Baud
            // 
            this.Combo_Baud.Items.AddRange(new object[] {
            "    10 kbps",
            "    20 kbps",
            "    50 kbps",
            "  125 kbps",
            "  250 kbps",
            "  500 kbps",
            "  800 kbps",
            "1000 kbps"});
            this.Combo_Baud.Location = new System.Drawing.Point(74, 39);
            this.Combo_Baud.Name = "Combo_Baud";
            this.Combo_Baud.Size = new System.Drawing.Size(126, 20);
            this.Combo_Baud.TabIndex = 9;
            this.Combo_Baud.UseWaitCursor = true;
            this.Combo_Baud.SelectedIndexChanged += new System.EventHandler(this.Combo_Baud_SelectedIndexChanged);
            // 
            // Combo_Board
            // 
            this.Combo_Board.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.Combo_Board.Location = new System.Drawing.Point(74, 10);
            this.Combo_Board.Name = "Combo_Board";
            this.Combo_Board.Size = new System.Drawing.Size(126, 20);
            this.Combo_Board.TabIndex = 11;
            this.Combo_Board.UseWaitCursor = true;
            this.Combo_Board.SelectedIndexChanged += new System.EventHandler(this.Combo_Board_SelectedIndexChanged);
            // 
            // Btn_LoadEDS
            // 
            this.Btn_LoadEDS.Location = new System.Drawing.Point(276, 67);
            this.Btn_LoadEDS.Name = "Btn_LoadEDS";
            this.Btn_LoadEDS.Size = new System.Drawing.Size(61, 23);
            this.Btn_LoadEDS.TabIndex = 13;
            this.Btn_LoadEDS.Text = "Load EDS";
            this.Btn_LoadEDS.UseWaitCursor = true;
            this.Btn_LoadEDS.Click += new System.EventHandler(this.Btn_LoadEDS_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 323);
            this.Controls.Add(this.List_EntryData);
            this.Controls.Add(this.Btn_LoadEDS);
            this.Controls.Add(this.Btn_AddNode);
            this.Controls.Add(this.Btn_Remove);
            this.Controls.Add(this.Btn_Initial);
            this.Controls.Add(this.Btn_Shutdown);
            this.Controls.Add(this.Combo_Node);
            this.Controls.Add(this.Combo_Baud);
            this.Controls.Add(this.Combo_Board);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label1);
            this.Name = "Form1";
            this.Text = "Listen_Mode";
            this.UseWaitCursor = true;
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.ListBox List_EntryData;
        internal System.Windows.Forms.Button Btn_AddNode;
        internal System.Windows.Forms.Button Btn_Remove;
        internal System.Windows.Forms.Button Btn_Initial;
        internal System.Windows.Forms.Button Btn_Shutdown;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Timer Timer1;
        internal System.Windows.Forms.ComboBox Combo_Node;
        internal System.Windows.Forms.ComboBox Combo_Baud;
        internal System.Windows.Forms.ComboBox Combo_Board;
        internal System.Windows.Forms.Button Btn_LoadEDS;



    }
}
