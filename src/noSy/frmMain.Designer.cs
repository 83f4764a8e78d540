namespace noSy
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ucJobSheet1 = new noSyControls.ucJobSheet();
            this.panelStatus = new System.Windows.Forms.Panel();
            this.ledGreen = new System.Windows.Forms.Panel();
            this.lblGreen = new System.Windows.Forms.Label();
            this.ledOrange = new System.Windows.Forms.Panel();
            this.lblOrange = new System.Windows.Forms.Label();
            this.btnSettings = new System.Windows.Forms.Button();
            this.timerScheduler = new System.Windows.Forms.Timer(this.components);
            this.panelStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucJobSheet1
            // 
            this.ucJobSheet1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucJobSheet1.Location = new System.Drawing.Point(0, 0);
            this.ucJobSheet1.Name = "ucJobSheet1";
            this.ucJobSheet1.Size = new System.Drawing.Size(550, 570);
            this.ucJobSheet1.TabIndex = 0;
            this.ucJobSheet1.GreenLedOn += new System.EventHandler(this.ucJobSheet1_GreenLedOn);
            this.ucJobSheet1.GreenLedOff += new System.EventHandler(this.ucJobSheet1_GreenLedOff);
            this.ucJobSheet1.GreenLedToggle += new System.EventHandler(this.ucJobSheet1_GreenLedToggle);
            this.ucJobSheet1.OrangeLedOn += new System.EventHandler(this.ucJobSheet1_OrangeLedOn);
            this.ucJobSheet1.OrangeLedOff += new System.EventHandler(this.ucJobSheet1_OrangeLedOff);
            this.ucJobSheet1.OrangeLedToggle += new System.EventHandler(this.ucJobSheet1_OrangeLedToggle);
            // 
            // panelStatus
            // 
            this.panelStatus.BackColor = System.Drawing.Color.Black;
            this.panelStatus.Controls.Add(this.ledGreen);
            this.panelStatus.Controls.Add(this.lblGreen);
            this.panelStatus.Controls.Add(this.ledOrange);
            this.panelStatus.Controls.Add(this.lblOrange);
            this.panelStatus.Controls.Add(this.btnSettings);
            this.panelStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelStatus.Location = new System.Drawing.Point(0, 570);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Size = new System.Drawing.Size(550, 30);
            this.panelStatus.TabIndex = 1;
            // 
            // ledGreen
            // 
            this.ledGreen.BackColor = System.Drawing.Color.DimGray;
            this.ledGreen.Location = new System.Drawing.Point(10, 9);
            this.ledGreen.Name = "ledGreen";
            this.ledGreen.Size = new System.Drawing.Size(12, 12);
            this.ledGreen.TabIndex = 0;
            // 
            // lblGreen
            // 
            this.lblGreen.AutoSize = true;
            this.lblGreen.ForeColor = System.Drawing.Color.White;
            this.lblGreen.Location = new System.Drawing.Point(26, 8);
            this.lblGreen.Name = "lblGreen";
            this.lblGreen.Size = new System.Drawing.Size(49, 13);
            this.lblGreen.TabIndex = 1;
            this.lblGreen.Text = "Fetching";
            // 
            // ledOrange
            // 
            this.ledOrange.BackColor = System.Drawing.Color.DimGray;
            this.ledOrange.Location = new System.Drawing.Point(100, 9);
            this.ledOrange.Name = "ledOrange";
            this.ledOrange.Size = new System.Drawing.Size(12, 12);
            this.ledOrange.TabIndex = 2;
            // 
            // lblOrange
            // 
            this.lblOrange.AutoSize = true;
            this.lblOrange.ForeColor = System.Drawing.Color.White;
            this.lblOrange.Location = new System.Drawing.Point(116, 8);
            this.lblOrange.Name = "lblOrange";
            this.lblOrange.Size = new System.Drawing.Size(103, 13);
            this.lblOrange.TabIndex = 3;
            this.lblOrange.Text = "Downloading to PSP";
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSettings.BackColor = System.Drawing.SystemColors.Control;
            this.btnSettings.Location = new System.Drawing.Point(465, 4);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 4;
            this.btnSettings.Text = "Settings";
            this.btnSettings.UseVisualStyleBackColor = false;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // timerScheduler
            // 
            this.timerScheduler.Enabled = true;
            this.timerScheduler.Interval = 1000;
            this.timerScheduler.Tick += new System.EventHandler(this.timerScheduler_Tick);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(550, 600);
            this.Controls.Add(this.ucJobSheet1);
            this.Controls.Add(this.panelStatus);
            this.Name = "frmMain";
            this.Text = "noSy";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.panelStatus.ResumeLayout(false);
            this.panelStatus.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private noSyControls.ucJobSheet ucJobSheet1;
        private System.Windows.Forms.Panel panelStatus;
        private System.Windows.Forms.Panel ledGreen;
        private System.Windows.Forms.Label lblGreen;
        private System.Windows.Forms.Panel ledOrange;
        private System.Windows.Forms.Label lblOrange;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Timer timerScheduler;
    }
}
