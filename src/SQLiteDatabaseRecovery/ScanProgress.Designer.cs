namespace SQLiteDatabaseRecovery
{
    partial class ScanProgress
    {
        #region ================================================= Required designer variable.

        private System.ComponentModel.IContainer components = null;
        
        #endregion 

        #region ================================================= Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScanProgress));
            this.progressBarScan = new System.Windows.Forms.ProgressBar();
            this.backgroundWorkerScan = new System.ComponentModel.BackgroundWorker();
            this.lblPersent = new System.Windows.Forms.Label();
            this.btnStop = new System.Windows.Forms.Button();
            this.groupBoxSQLiteDetail = new System.Windows.Forms.GroupBox();
            this.lblDbFileName = new System.Windows.Forms.Label();
            this.lblDatabaseFile = new System.Windows.Forms.Label();
            this.lblTriggersCnt = new System.Windows.Forms.Label();
            this.lblViewcnt = new System.Windows.Forms.Label();
            this.lblTablecnt = new System.Windows.Forms.Label();
            this.lblTriggers = new System.Windows.Forms.Label();
            this.lblViews = new System.Windows.Forms.Label();
            this.lblTable = new System.Windows.Forms.Label();
            this.lblScanning = new System.Windows.Forms.Label();
            this.groupBoxSQLiteDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBarScan
            // 
            this.progressBarScan.Location = new System.Drawing.Point(9, 15);
            this.progressBarScan.Margin = new System.Windows.Forms.Padding(0);
            this.progressBarScan.Name = "progressBarScan";
            this.progressBarScan.Size = new System.Drawing.Size(302, 16);
            this.progressBarScan.TabIndex = 0;
            // 
            // backgroundWorkerScan
            // 
            this.backgroundWorkerScan.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerScan_DoWork);
            this.backgroundWorkerScan.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerScan_RunWorkerCompleted);
            // 
            // lblPersent
            // 
            this.lblPersent.AutoSize = true;
            this.lblPersent.BackColor = System.Drawing.Color.Transparent;
            this.lblPersent.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPersent.Location = new System.Drawing.Point(315, 19);
            this.lblPersent.Margin = new System.Windows.Forms.Padding(0);
            this.lblPersent.Name = "lblPersent";
            this.lblPersent.Size = new System.Drawing.Size(33, 13);
            this.lblPersent.TabIndex = 1;
            this.lblPersent.Text = "Label1";
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.Color.Transparent;
            this.btnStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStop.Location = new System.Drawing.Point(362, 11);
            this.btnStop.Margin = new System.Windows.Forms.Padding(0);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(62, 25);
            this.btnStop.TabIndex = 2;
            this.btnStop.Text = "Cancel";
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            this.btnStop.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnStop_KeyDown);
            // 
            // groupBoxSQLiteDetail
            // 
            this.groupBoxSQLiteDetail.BackColor = System.Drawing.Color.White;
            this.groupBoxSQLiteDetail.Controls.Add(this.lblDbFileName);
            this.groupBoxSQLiteDetail.Controls.Add(this.lblDatabaseFile);
            this.groupBoxSQLiteDetail.Controls.Add(this.lblTriggersCnt);
            this.groupBoxSQLiteDetail.Controls.Add(this.lblViewcnt);
            this.groupBoxSQLiteDetail.Controls.Add(this.lblTablecnt);
            this.groupBoxSQLiteDetail.Controls.Add(this.lblTriggers);
            this.groupBoxSQLiteDetail.Controls.Add(this.lblViews);
            this.groupBoxSQLiteDetail.Controls.Add(this.lblTable);
            this.groupBoxSQLiteDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxSQLiteDetail.Location = new System.Drawing.Point(9, 63);
            this.groupBoxSQLiteDetail.Margin = new System.Windows.Forms.Padding(0);
            this.groupBoxSQLiteDetail.Name = "groupBoxSQLiteDetail";
            this.groupBoxSQLiteDetail.Padding = new System.Windows.Forms.Padding(0);
            this.groupBoxSQLiteDetail.Size = new System.Drawing.Size(415, 112);
            this.groupBoxSQLiteDetail.TabIndex = 3;
            this.groupBoxSQLiteDetail.TabStop = false;
            this.groupBoxSQLiteDetail.Text = "SQLite Database";
            // 
            // lblDbFileName
            // 
            this.lblDbFileName.AutoSize = true;
            this.lblDbFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDbFileName.Location = new System.Drawing.Point(164, 19);
            this.lblDbFileName.Margin = new System.Windows.Forms.Padding(0);
            this.lblDbFileName.Name = "lblDbFileName";
            this.lblDbFileName.Size = new System.Drawing.Size(27, 13);
            this.lblDbFileName.TabIndex = 7;
            this.lblDbFileName.Text = "----";
            // 
            // lblDatabaseFile
            // 
            this.lblDatabaseFile.AutoSize = true;
            this.lblDatabaseFile.Location = new System.Drawing.Point(70, 19);
            this.lblDatabaseFile.Margin = new System.Windows.Forms.Padding(0);
            this.lblDatabaseFile.Name = "lblDatabaseFile";
            this.lblDatabaseFile.Size = new System.Drawing.Size(77, 13);
            this.lblDatabaseFile.TabIndex = 6;
            this.lblDatabaseFile.Text = "Database File :";
            // 
            // lblTriggersCnt
            // 
            this.lblTriggersCnt.AutoSize = true;
            this.lblTriggersCnt.Location = new System.Drawing.Point(164, 80);
            this.lblTriggersCnt.Margin = new System.Windows.Forms.Padding(0);
            this.lblTriggersCnt.Name = "lblTriggersCnt";
            this.lblTriggersCnt.Size = new System.Drawing.Size(13, 13);
            this.lblTriggersCnt.TabIndex = 5;
            this.lblTriggersCnt.Text = "0";
            // 
            // lblViewcnt
            // 
            this.lblViewcnt.AutoSize = true;
            this.lblViewcnt.Location = new System.Drawing.Point(164, 60);
            this.lblViewcnt.Margin = new System.Windows.Forms.Padding(0);
            this.lblViewcnt.Name = "lblViewcnt";
            this.lblViewcnt.Size = new System.Drawing.Size(13, 13);
            this.lblViewcnt.TabIndex = 4;
            this.lblViewcnt.Text = "0";
            // 
            // lblTablecnt
            // 
            this.lblTablecnt.AutoSize = true;
            this.lblTablecnt.Location = new System.Drawing.Point(164, 40);
            this.lblTablecnt.Margin = new System.Windows.Forms.Padding(0);
            this.lblTablecnt.Name = "lblTablecnt";
            this.lblTablecnt.Size = new System.Drawing.Size(13, 13);
            this.lblTablecnt.TabIndex = 3;
            this.lblTablecnt.Text = "0";
            // 
            // lblTriggers
            // 
            this.lblTriggers.AutoSize = true;
            this.lblTriggers.Location = new System.Drawing.Point(97, 80);
            this.lblTriggers.Margin = new System.Windows.Forms.Padding(0);
            this.lblTriggers.Name = "lblTriggers";
            this.lblTriggers.Size = new System.Drawing.Size(53, 13);
            this.lblTriggers.TabIndex = 2;
            this.lblTriggers.Text = "Triggers :";
            // 
            // lblViews
            // 
            this.lblViews.AutoSize = true;
            this.lblViews.Location = new System.Drawing.Point(108, 60);
            this.lblViews.Margin = new System.Windows.Forms.Padding(0);
            this.lblViews.Name = "lblViews";
            this.lblViews.Size = new System.Drawing.Size(41, 13);
            this.lblViews.TabIndex = 1;
            this.lblViews.Text = "Views :";
            // 
            // lblTable
            // 
            this.lblTable.AutoSize = true;
            this.lblTable.Location = new System.Drawing.Point(104, 40);
            this.lblTable.Margin = new System.Windows.Forms.Padding(0);
            this.lblTable.Name = "lblTable";
            this.lblTable.Size = new System.Drawing.Size(45, 13);
            this.lblTable.TabIndex = 0;
            this.lblTable.Text = "Tables :";
            // 
            // lblScanning
            // 
            this.lblScanning.AutoSize = true;
            this.lblScanning.BackColor = System.Drawing.Color.Transparent;
            this.lblScanning.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScanning.Location = new System.Drawing.Point(4, 41);
            this.lblScanning.Margin = new System.Windows.Forms.Padding(0);
            this.lblScanning.Name = "lblScanning";
            this.lblScanning.Size = new System.Drawing.Size(165, 13);
            this.lblScanning.TabIndex = 5;
            this.lblScanning.Text = "Scanning";
            // 
            // ScanProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(433, 184);
            this.Controls.Add(this.lblScanning);
            this.Controls.Add(this.groupBoxSQLiteDetail);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.lblPersent);
            this.Controls.Add(this.progressBarScan);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScanProgress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.ScanProgress_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScanProgress_FormClosing);
            this.groupBoxSQLiteDetail.ResumeLayout(false);
            this.groupBoxSQLiteDetail.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }        

        #endregion

        private System.Windows.Forms.ProgressBar progressBarScan;
        private System.ComponentModel.BackgroundWorker backgroundWorkerScan;
        private System.Windows.Forms.Label lblPersent;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.GroupBox groupBoxSQLiteDetail;
        private System.Windows.Forms.Label lblTriggers;
        private System.Windows.Forms.Label lblViews;
        private System.Windows.Forms.Label lblTable;
        private System.Windows.Forms.Label lblTriggersCnt;
        private System.Windows.Forms.Label lblViewcnt;
        private System.Windows.Forms.Label lblTablecnt;
        private System.Windows.Forms.Label lblDatabaseFile;
        private System.Windows.Forms.Label lblDbFileName;
        private System.Windows.Forms.Label lblScanning;
    }

}
