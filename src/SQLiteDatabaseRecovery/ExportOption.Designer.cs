namespace SQLiteDatabaseRecovery
{
    partial class ExportOption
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportOption));
            System.Drawing.FontFamily fontFamily = System.Drawing.SystemFonts.DefaultFont.FontFamily;
            this.groupBxExportOption = new System.Windows.Forms.GroupBox();
            this.lblNoteDSN = new System.Windows.Forms.Label();
            this.rb_Sqllite = new System.Windows.Forms.RadioButton();
            this.radioBtnDefineMapping = new System.Windows.Forms.RadioButton();
            this.radioBtnOtherDb = new System.Windows.Forms.RadioButton();
            this.radioBtnAccessDb = new System.Windows.Forms.RadioButton();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.groupBoxDsn = new System.Windows.Forms.GroupBox();
            this.comboBxDsn = new System.Windows.Forms.ComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBxExportOption.SuspendLayout();
            this.groupBoxDsn.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBxExportOption
            // 
            this.groupBxExportOption.Controls.Add(this.lblNoteDSN);
            this.groupBxExportOption.Controls.Add(this.rb_Sqllite);
            this.groupBxExportOption.Controls.Add(this.radioBtnDefineMapping);
            this.groupBxExportOption.Controls.Add(this.radioBtnOtherDb);
            this.groupBxExportOption.Controls.Add(this.radioBtnAccessDb);
            this.groupBxExportOption.Font = new System.Drawing.Font(fontFamily, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBxExportOption.Location = new System.Drawing.Point(9, 6);
            this.groupBxExportOption.Margin = new System.Windows.Forms.Padding(0);
            this.groupBxExportOption.Name = "groupBxExportOption";
            this.groupBxExportOption.Size = new System.Drawing.Size(298, 89);
            this.groupBxExportOption.TabIndex = 0;
            this.groupBxExportOption.TabStop = false;
            // 
            // lblNoteDSN
            // 
            this.lblNoteDSN.AutoSize = true;
            this.lblNoteDSN.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoteDSN.ForeColor = System.Drawing.Color.Red;
            this.lblNoteDSN.Location = new System.Drawing.Point(20, 73);
            this.lblNoteDSN.Name = "lblNoteDSN";
            this.lblNoteDSN.Size = new System.Drawing.Size(275, 13);
            this.lblNoteDSN.TabIndex = 6;
            this.lblNoteDSN.Visible = false;
            // 
            // rb_Sqllite
            // 
            this.rb_Sqllite.AutoSize = true;
            this.rb_Sqllite.Font = new System.Drawing.Font(fontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb_Sqllite.Location = new System.Drawing.Point(8, 37);
            this.rb_Sqllite.Name = "rb_Sqllite";
            this.rb_Sqllite.Size = new System.Drawing.Size(109, 18);
            this.rb_Sqllite.TabIndex = 3;
            this.rb_Sqllite.TabStop = true;
            this.rb_Sqllite.UseVisualStyleBackColor = true;
            this.rb_Sqllite.CheckedChanged += new System.EventHandler(this.rb_Sqllite_CheckedChanged);
            // 
            // radioBtnDefineMapping
            // 
            this.radioBtnDefineMapping.AutoSize = true;
            this.radioBtnDefineMapping.Location = new System.Drawing.Point(234, 0);
            this.radioBtnDefineMapping.Name = "radioBtnDefineMapping";
            this.radioBtnDefineMapping.Size = new System.Drawing.Size(64, 18);
            this.radioBtnDefineMapping.TabIndex = 2;
            this.radioBtnDefineMapping.UseVisualStyleBackColor = true;
            this.radioBtnDefineMapping.Visible = false;
            this.radioBtnDefineMapping.CheckedChanged += new System.EventHandler(this.radioBtnDefineMapping_CheckedChanged);
            // 
            // radioBtnOtherDb
            // 
            this.radioBtnOtherDb.AutoSize = true;
            this.radioBtnOtherDb.Font = new System.Drawing.Font(fontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioBtnOtherDb.Location = new System.Drawing.Point(8, 55);
            this.radioBtnOtherDb.Margin = new System.Windows.Forms.Padding(0);
            this.radioBtnOtherDb.Name = "radioBtnOtherDb";
            this.radioBtnOtherDb.Size = new System.Drawing.Size(111, 18);
            this.radioBtnOtherDb.TabIndex = 1;
            this.radioBtnOtherDb.UseVisualStyleBackColor = true;
            this.radioBtnOtherDb.CheckedChanged += new System.EventHandler(this.radioBtnOtherDb_CheckedChanged);
            // 
            // radioBtnAccessDb
            // 
            this.radioBtnAccessDb.AutoSize = true;
            this.radioBtnAccessDb.Checked = true;
            this.radioBtnAccessDb.Font = new System.Drawing.Font(fontFamily, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioBtnAccessDb.Location = new System.Drawing.Point(8, 19);
            this.radioBtnAccessDb.Name = "radioBtnAccessDb";
            this.radioBtnAccessDb.Size = new System.Drawing.Size(169, 18);
            this.radioBtnAccessDb.TabIndex = 0;
            this.radioBtnAccessDb.TabStop = true;
            this.radioBtnAccessDb.UseVisualStyleBackColor = true;
            this.radioBtnAccessDb.CheckedChanged += new System.EventHandler(this.radioBtnAccessDb_CheckedChanged);
            // 
            // BtnOk
            // 
            this.BtnOk.BackColor = System.Drawing.Color.Transparent;
            this.BtnOk.Font = new System.Drawing.Font(fontFamily, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnOk.Location = new System.Drawing.Point(37, 143);
            this.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(118, 23);
            this.BtnOk.TabIndex = 2;
            this.BtnOk.UseVisualStyleBackColor = false;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = System.Drawing.Color.Transparent;
            this.BtnCancel.Font = new System.Drawing.Font(fontFamily, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnCancel.Location = new System.Drawing.Point(165, 143);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(118, 23);
            this.BtnCancel.TabIndex = 3;
            this.BtnCancel.UseVisualStyleBackColor = false;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // groupBoxDsn
            // 
            this.groupBoxDsn.Controls.Add(this.comboBxDsn);
            this.groupBoxDsn.Enabled = false;
            this.groupBoxDsn.Font = new System.Drawing.Font(fontFamily, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDsn.Location = new System.Drawing.Point(9, 95);
            this.groupBoxDsn.Margin = new System.Windows.Forms.Padding(0);
            this.groupBoxDsn.Name = "groupBoxDsn";
            this.groupBoxDsn.Size = new System.Drawing.Size(298, 46);
            this.groupBoxDsn.TabIndex = 4;
            this.groupBoxDsn.TabStop = false;
            this.groupBoxDsn.Enter += new System.EventHandler(this.groupBoxDsn_Enter);
            // 
            // comboBxDsn
            // 
            this.comboBxDsn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBxDsn.Font = new System.Drawing.Font(fontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBxDsn.FormattingEnabled = true;
            this.comboBxDsn.Location = new System.Drawing.Point(8, 18);
            this.comboBxDsn.Margin = new System.Windows.Forms.Padding(0);
            this.comboBxDsn.MaxDropDownItems = 50;
            this.comboBxDsn.Name = "comboBxDsn";
            this.comboBxDsn.Size = new System.Drawing.Size(282, 21);
            this.comboBxDsn.Sorted = true;
            this.comboBxDsn.TabIndex = 0;
            // 
            // ExportOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(316, 171);
            this.Controls.Add(this.groupBoxDsn);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.groupBxExportOption);
            this.Controls.Add(this.BtnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportOption";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.ExportOption_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExportOption_FormClosing);
            this.groupBxExportOption.ResumeLayout(false);
            this.groupBxExportOption.PerformLayout();
            this.groupBoxDsn.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBxExportOption;
        private System.Windows.Forms.RadioButton radioBtnAccessDb;
        private System.Windows.Forms.RadioButton radioBtnOtherDb;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.GroupBox groupBoxDsn;
        private System.Windows.Forms.ComboBox comboBxDsn;
        private System.Windows.Forms.RadioButton radioBtnDefineMapping;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.RadioButton rb_Sqllite;
        private System.Windows.Forms.Label lblNoteDSN;
    }
}
