namespace UCSRelayControl
{
    partial class FormMain
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFile_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditAddOwner = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditSepEditOwner = new System.Windows.Forms.ToolStripSeparator();
            this.menuEditEditOwner = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditSepRemoveOwner = new System.Windows.Forms.ToolStripSeparator();
            this.menuEditRemoveOwner = new System.Windows.Forms.ToolStripMenuItem();
            this.menuService = new System.Windows.Forms.ToolStripMenuItem();
            this.menuService_Start = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuService_Stop = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuContextServiceStart = new System.Windows.Forms.ToolStripMenuItem();
            this.menuContextServiceStop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolServiceStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuContextAddOwner = new System.Windows.Forms.ToolStripMenuItem();
            this.menuContextSepEditOwner = new System.Windows.Forms.ToolStripSeparator();
            this.menuContextEditOwner = new System.Windows.Forms.ToolStripMenuItem();
            this.menuContextSepRemoveOwner = new System.Windows.Forms.ToolStripSeparator();
            this.menuContextRemoveOwner = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuEdit,
            this.menuService});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(334, 26);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile_Exit});
            this.menuFile.Name = "menuFile";
            this.menuFile.Size = new System.Drawing.Size(57, 22);
            this.menuFile.Text = "File(&F)";
            // 
            // menuFile_Exit
            // 
            this.menuFile_Exit.Name = "menuFile_Exit";
            this.menuFile_Exit.Size = new System.Drawing.Size(115, 22);
            this.menuFile_Exit.Text = "Exit(&E)";
            this.menuFile_Exit.Click += new System.EventHandler(this.menuFile_Exit_Click);
            // 
            // menuEdit
            // 
            this.menuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuEditAddOwner,
            this.menuEditSepEditOwner,
            this.menuEditEditOwner,
            this.menuEditSepRemoveOwner,
            this.menuEditRemoveOwner});
            this.menuEdit.Name = "menuEdit";
            this.menuEdit.Size = new System.Drawing.Size(59, 22);
            this.menuEdit.Text = "Edit(&E)";
            // 
            // menuEditAddOwner
            // 
            this.menuEditAddOwner.Name = "menuEditAddOwner";
            this.menuEditAddOwner.Size = new System.Drawing.Size(166, 22);
            this.menuEditAddOwner.Text = "Add Owner...";
            this.menuEditAddOwner.Click += new System.EventHandler(this.menuEditAddOwner_Click);
            // 
            // menuEditSepEditOwner
            // 
            this.menuEditSepEditOwner.Name = "menuEditSepEditOwner";
            this.menuEditSepEditOwner.Size = new System.Drawing.Size(163, 6);
            // 
            // menuEditEditOwner
            // 
            this.menuEditEditOwner.Name = "menuEditEditOwner";
            this.menuEditEditOwner.Size = new System.Drawing.Size(166, 22);
            this.menuEditEditOwner.Text = "Edit Owner...";
            this.menuEditEditOwner.Click += new System.EventHandler(this.menuEditEditOwner_Click);
            // 
            // menuEditSepRemoveOwner
            // 
            this.menuEditSepRemoveOwner.Name = "menuEditSepRemoveOwner";
            this.menuEditSepRemoveOwner.Size = new System.Drawing.Size(163, 6);
            // 
            // menuEditRemoveOwner
            // 
            this.menuEditRemoveOwner.Name = "menuEditRemoveOwner";
            this.menuEditRemoveOwner.Size = new System.Drawing.Size(166, 22);
            this.menuEditRemoveOwner.Text = "Remove Owner";
            this.menuEditRemoveOwner.Click += new System.EventHandler(this.menuEditRemoveOwner_Click);
            // 
            // menuService
            // 
            this.menuService.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuService_Start,
            this.toolStripSeparator1,
            this.menuService_Stop});
            this.menuService.Name = "menuService";
            this.menuService.Size = new System.Drawing.Size(81, 22);
            this.menuService.Text = "Service(&S)";
            // 
            // menuService_Start
            // 
            this.menuService_Start.Name = "menuService_Start";
            this.menuService_Start.Size = new System.Drawing.Size(106, 22);
            this.menuService_Start.Text = "Start";
            this.menuService_Start.Click += new System.EventHandler(this.menuService_Start_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(103, 6);
            // 
            // menuService_Stop
            // 
            this.menuService_Stop.Name = "menuService_Stop";
            this.menuService_Stop.Size = new System.Drawing.Size(106, 22);
            this.menuService_Stop.Text = "Stop";
            this.menuService_Stop.Click += new System.EventHandler(this.menuService_Stop_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ContextMenuStrip = this.contextMenuStrip2;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolServiceStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 169);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(334, 23);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.Stretch = false;
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuContextServiceStart,
            this.menuContextServiceStop});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(154, 48);
            this.contextMenuStrip2.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip2_Opening);
            // 
            // menuContextServiceStart
            // 
            this.menuContextServiceStart.Name = "menuContextServiceStart";
            this.menuContextServiceStart.Size = new System.Drawing.Size(153, 22);
            this.menuContextServiceStart.Text = "Service Start";
            this.menuContextServiceStart.Click += new System.EventHandler(this.menuService_Start_Click);
            // 
            // menuContextServiceStop
            // 
            this.menuContextServiceStop.Name = "menuContextServiceStop";
            this.menuContextServiceStop.Size = new System.Drawing.Size(153, 22);
            this.menuContextServiceStop.Text = "Service Stop";
            this.menuContextServiceStop.Click += new System.EventHandler(this.menuService_Stop_Click);
            // 
            // toolServiceStatus
            // 
            this.toolServiceStatus.Image = global::UCSRelayControl.Properties.Resources.stop2;
            this.toolServiceStatus.Name = "toolServiceStatus";
            this.toolServiceStatus.Size = new System.Drawing.Size(42, 18);
            this.toolServiceStatus.Text = "???";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listView1.ContextMenuStrip = this.contextMenuStrip1;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.Location = new System.Drawing.Point(9, 29);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(317, 137);
            this.listView1.TabIndex = 5;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "OwnerCD";
            this.columnHeader1.Width = 172;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Enable";
            this.columnHeader2.Width = 76;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuContextAddOwner,
            this.menuContextSepEditOwner,
            this.menuContextEditOwner,
            this.menuContextSepRemoveOwner,
            this.menuContextRemoveOwner});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(167, 82);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // menuContextAddOwner
            // 
            this.menuContextAddOwner.Name = "menuContextAddOwner";
            this.menuContextAddOwner.Size = new System.Drawing.Size(166, 22);
            this.menuContextAddOwner.Text = "Add Owner...";
            this.menuContextAddOwner.Click += new System.EventHandler(this.menuContextAddOwner_Click);
            // 
            // menuContextSepEditOwner
            // 
            this.menuContextSepEditOwner.Name = "menuContextSepEditOwner";
            this.menuContextSepEditOwner.Size = new System.Drawing.Size(163, 6);
            // 
            // menuContextEditOwner
            // 
            this.menuContextEditOwner.Name = "menuContextEditOwner";
            this.menuContextEditOwner.Size = new System.Drawing.Size(166, 22);
            this.menuContextEditOwner.Text = "Edit Owner...";
            this.menuContextEditOwner.Click += new System.EventHandler(this.menuContextEditOwner_Click);
            // 
            // menuContextSepRemoveOwner
            // 
            this.menuContextSepRemoveOwner.Name = "menuContextSepRemoveOwner";
            this.menuContextSepRemoveOwner.Size = new System.Drawing.Size(163, 6);
            // 
            // menuContextRemoveOwner
            // 
            this.menuContextRemoveOwner.Name = "menuContextRemoveOwner";
            this.menuContextRemoveOwner.Size = new System.Drawing.Size(166, 22);
            this.menuContextRemoveOwner.Text = "Remove Owner";
            this.menuContextRemoveOwner.Click += new System.EventHandler(this.menuContextRemoveOwner_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 192);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(350, 230);
            this.Name = "FormMain";
            this.Text = "Relay Service Control";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuFile;
        private System.Windows.Forms.ToolStripMenuItem menuFile_Exit;
        private System.Windows.Forms.ToolStripMenuItem menuService;
        private System.Windows.Forms.ToolStripMenuItem menuService_Start;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuService_Stop;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripStatusLabel toolServiceStatus;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ToolStripMenuItem menuEdit;
        private System.Windows.Forms.ToolStripMenuItem menuEditAddOwner;
        private System.Windows.Forms.ToolStripSeparator menuEditSepEditOwner;
        private System.Windows.Forms.ToolStripMenuItem menuEditEditOwner;
        private System.Windows.Forms.ToolStripSeparator menuEditSepRemoveOwner;
        private System.Windows.Forms.ToolStripMenuItem menuEditRemoveOwner;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuContextEditOwner;
        private System.Windows.Forms.ToolStripSeparator menuContextSepRemoveOwner;
        private System.Windows.Forms.ToolStripMenuItem menuContextRemoveOwner;
        private System.Windows.Forms.ToolStripMenuItem menuContextAddOwner;
        private System.Windows.Forms.ToolStripSeparator menuContextSepEditOwner;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem menuContextServiceStart;
        private System.Windows.Forms.ToolStripMenuItem menuContextServiceStop;
    }
}
