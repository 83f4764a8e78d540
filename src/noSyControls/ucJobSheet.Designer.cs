namespace noSyControls
{
    partial class ucJobSheet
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucJobSheet));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelJobSheet = new System.Windows.Forms.Panel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.ucMessage1 = new noSyControls.ucMessage();
            this.ucDownloadProgress1 = new noSyControls.ucDownloadProgress();
            this.ucDownload1 = new noSyControls.ucDownload();
            this.ucDownloadJobs1 = new noSyControls.ucDownloadJobs();
            this.ucJobsComplete1 = new noSyControls.ucJobsComplete();
            this.ucRemoveJob1 = new noSyControls.ucRemoveJob();
            this.ucEditJob1 = new noSyControls.ucEditJob();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Index_Col = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Title_Col = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.URL_Col = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status_Col = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Files_Col = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Progress_Col = new noSyClasses.DataGridViewProgressColumn();
            this.ucAddJob1 = new noSyControls.ucAddJob();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewProgressColumn1 = new noSyClasses.DataGridViewProgressColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panelJobSheet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelJobSheet
            // 
            this.panelJobSheet.BackColor = System.Drawing.Color.White;
            this.panelJobSheet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelJobSheet.Controls.Add(this.pictureBox4);
            this.panelJobSheet.Controls.Add(this.pictureBox2);
            this.panelJobSheet.Controls.Add(this.pictureBox3);
            this.panelJobSheet.Controls.Add(this.ucMessage1);
            this.panelJobSheet.Controls.Add(this.ucDownloadProgress1);
            this.panelJobSheet.Controls.Add(this.ucDownload1);
            this.panelJobSheet.Controls.Add(this.ucDownloadJobs1);
            this.panelJobSheet.Controls.Add(this.ucJobsComplete1);
            this.panelJobSheet.Controls.Add(this.ucRemoveJob1);
            this.panelJobSheet.Controls.Add(this.ucEditJob1);
            this.panelJobSheet.Controls.Add(this.dataGridView1);
            this.panelJobSheet.Controls.Add(this.ucAddJob1);
            this.panelJobSheet.Controls.Add(this.toolStrip1);
            this.panelJobSheet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelJobSheet.Location = new System.Drawing.Point(0, 36);
            this.panelJobSheet.Name = "panelJobSheet";
            this.panelJobSheet.Size = new System.Drawing.Size(550, 1741);
            this.panelJobSheet.TabIndex = 2;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(233, 59);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(100, 50);
            this.pictureBox4.TabIndex = 19;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(20, 59);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(100, 50);
            this.pictureBox2.TabIndex = 18;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(127, 59);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(100, 50);
            this.pictureBox3.TabIndex = 17;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Visible = false;
            // 
            // ucMessage1
            // 
            this.ucMessage1.BackColor = System.Drawing.Color.Black;
            this.ucMessage1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucMessage1.Location = new System.Drawing.Point(0, 513);
            this.ucMessage1.Name = "ucMessage1";
            this.ucMessage1.Size = new System.Drawing.Size(550, 176);
            this.ucMessage1.TabIndex = 10;
            this.ucMessage1.Visible = false;
            // 
            // ucDownloadProgress1
            // 
            this.ucDownloadProgress1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucDownloadProgress1.Location = new System.Drawing.Point(0, 689);
            this.ucDownloadProgress1.Name = "ucDownloadProgress1";
            this.ucDownloadProgress1.Size = new System.Drawing.Size(550, 176);
            this.ucDownloadProgress1.TabIndex = 9;
            this.ucDownloadProgress1.Visible = false;
            // 
            // ucDownload1
            // 
            this.ucDownload1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDownload1.Location = new System.Drawing.Point(0, 25);
            this.ucDownload1.Name = "ucDownload1";
            this.ucDownload1.Size = new System.Drawing.Size(550, 840);
            this.ucDownload1.TabIndex = 8;
            this.ucDownload1.Visible = false;
            // 
            // ucDownloadJobs1
            // 
            this.ucDownloadJobs1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucDownloadJobs1.Location = new System.Drawing.Point(0, 865);
            this.ucDownloadJobs1.Name = "ucDownloadJobs1";
            this.ucDownloadJobs1.Size = new System.Drawing.Size(550, 172);
            this.ucDownloadJobs1.TabIndex = 7;
            this.ucDownloadJobs1.Visible = false;
            // 
            // ucJobsComplete1
            // 
            this.ucJobsComplete1.BackColor = System.Drawing.Color.Black;
            this.ucJobsComplete1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ucJobsComplete1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucJobsComplete1.Location = new System.Drawing.Point(0, 1037);
            this.ucJobsComplete1.Name = "ucJobsComplete1";
            this.ucJobsComplete1.Size = new System.Drawing.Size(550, 176);
            this.ucJobsComplete1.TabIndex = 6;
            this.ucJobsComplete1.Visible = false;
            // 
            // ucRemoveJob1
            // 
            this.ucRemoveJob1.BackColor = System.Drawing.Color.Black;
            this.ucRemoveJob1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ucRemoveJob1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucRemoveJob1.Location = new System.Drawing.Point(0, 1213);
            this.ucRemoveJob1.Name = "ucRemoveJob1";
            this.ucRemoveJob1.Size = new System.Drawing.Size(550, 176);
            this.ucRemoveJob1.TabIndex = 5;
            this.ucRemoveJob1.Visible = false;
            // 
            // ucEditJob1
            // 
            this.ucEditJob1.BackColor = System.Drawing.Color.Black;
            this.ucEditJob1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ucEditJob1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucEditJob1.Location = new System.Drawing.Point(0, 1389);
            this.ucEditJob1.Name = "ucEditJob1";
            this.ucEditJob1.Size = new System.Drawing.Size(550, 176);
            this.ucEditJob1.TabIndex = 4;
            this.ucEditJob1.Visible = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.Gray;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(30)))), ((int)(((byte)(133)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.MediumBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Index_Col,
            this.Title_Col,
            this.URL_Col,
            this.Status_Col,
            this.Files_Col,
            this.Progress_Col});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.GridColor = System.Drawing.Color.Black;
            this.dataGridView1.Location = new System.Drawing.Point(0, 25);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.ShowCellErrors = false;
            this.dataGridView1.ShowCellToolTips = false;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.ShowRowErrors = false;
            this.dataGridView1.Size = new System.Drawing.Size(550, 1540);
            this.dataGridView1.TabIndex = 2;
            // 
            // Index_Col
            // 
            this.Index_Col.HeaderText = "Job Id";
            this.Index_Col.Name = "Index_Col";
            this.Index_Col.ReadOnly = true;
            this.Index_Col.Visible = false;
            // 
            // Title_Col
            // 
            this.Title_Col.HeaderText = "Title";
            this.Title_Col.Name = "Title_Col";
            this.Title_Col.ReadOnly = true;
            // 
            // URL_Col
            // 
            this.URL_Col.FillWeight = 50F;
            this.URL_Col.HeaderText = "URL";
            this.URL_Col.Name = "URL_Col";
            this.URL_Col.ReadOnly = true;
            // 
            // Status_Col
            // 
            this.Status_Col.HeaderText = "Status";
            this.Status_Col.Name = "Status_Col";
            this.Status_Col.ReadOnly = true;
            // 
            // Files_Col
            // 
            this.Files_Col.HeaderText = "Files";
            this.Files_Col.Name = "Files_Col";
            this.Files_Col.ReadOnly = true;
            // 
            // Progress_Col
            // 
            this.Progress_Col.HeaderText = "Progress";
            this.Progress_Col.Name = "Progress_Col";
            this.Progress_Col.ReadOnly = true;
            // 
            // ucAddJob1
            // 
            this.ucAddJob1.BackColor = System.Drawing.Color.Black;
            this.ucAddJob1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ucAddJob1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucAddJob1.Location = new System.Drawing.Point(0, 1565);
            this.ucAddJob1.Name = "ucAddJob1";
            this.ucAddJob1.Size = new System.Drawing.Size(550, 176);
            this.ucAddJob1.TabIndex = 3;
            this.ucAddJob1.Visible = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripSeparator1,
            this.toolStripButton4,
            this.toolStripButton5,
            this.toolStripSeparator2,
            this.toolStripButton6,
            this.toolStripButton7,
            this.toolStripButton8});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(550, 25);
            this.toolStrip1.TabIndex = 16;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(46, 22);
            this.toolStripButton1.Text = "Add";
            this.toolStripButton1.ToolTipText = "Adds a new job";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripButton2.Enabled = false;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(45, 22);
            this.toolStripButton2.Text = "Edit";
            this.toolStripButton2.ToolTipText = "Edits the selected job";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripButton3.Enabled = false;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(66, 22);
            this.toolStripButton3.Text = "Remove";
            this.toolStripButton3.ToolTipText = "Removes the selected job";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripButton4.Enabled = false;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(54, 22);
            this.toolStripButton4.Text = "Fetch";
            this.toolStripButton4.ToolTipText = "Starts all fetch jobs";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(74, 22);
            this.toolStripButton5.Text = "Download";
            this.toolStripButton5.ToolTipText = "Download files to PSP";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripButton6.Enabled = false;
            this.toolStripButton6.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton6.Image")));
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(51, 22);
            this.toolStripButton6.Text = "Save";
            this.toolStripButton6.ToolTipText = "Save this Job Sheet";
            this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripButton7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton7.Image")));
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(50, 22);
            this.toolStripButton7.Text = "Load";
            this.toolStripButton7.ToolTipText = "Load a Job Sheet";
            this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.Enabled = false;
            this.toolStripButton8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton8.Image")));
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(59, 22);
            this.toolStripButton8.Text = "Cancel";
            this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click);
            // 
            // dataGridViewProgressColumn1
            // 
            this.dataGridViewProgressColumn1.HeaderText = "Progress";
            this.dataGridViewProgressColumn1.Name = "dataGridViewProgressColumn1";
            this.dataGridViewProgressColumn1.ReadOnly = true;
            this.dataGridViewProgressColumn1.Width = 81;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Black;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel3.Controls.Add(this.pictureBox1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(550, 36);
            this.panel3.TabIndex = 14;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(4, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(223, 29);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "noSy JobSheet|*.njs";
            this.saveFileDialog1.Title = "Save this Job Sheet as";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "noSy JobSheet|*.njs";
            this.openFileDialog1.Title = "Select a Job Sheet to load";
            // 
            // ucJobSheet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.panelJobSheet);
            this.Controls.Add(this.panel3);
            this.Name = "ucJobSheet";
            this.Size = new System.Drawing.Size(550, 1777);
            this.panelJobSheet.ResumeLayout(false);
            this.panelJobSheet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelJobSheet;
        private noSyClasses.DataGridViewProgressColumn dataGridViewProgressColumn1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.DataGridView dataGridView1;
        private ucAddJob ucAddJob1;
        private ucEditJob ucEditJob1;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private ucRemoveJob ucRemoveJob1;
        private ucJobsComplete ucJobsComplete1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Index_Col;
        private System.Windows.Forms.DataGridViewTextBoxColumn Title_Col;
        private System.Windows.Forms.DataGridViewTextBoxColumn URL_Col;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status_Col;
        private System.Windows.Forms.DataGridViewTextBoxColumn Files_Col;
        private noSyClasses.DataGridViewProgressColumn Progress_Col;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private ucDownloadJobs ucDownloadJobs1;
        private ucDownload ucDownload1;
        private ucDownloadProgress ucDownloadProgress1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private ucMessage ucMessage1;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
    }
}
