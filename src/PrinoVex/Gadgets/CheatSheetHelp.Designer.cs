namespace PrinoVex.Gadgets
{
    partial class CheatSheetHelp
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnl_Help = new System.Windows.Forms.Panel();
            this.pnl_support = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.pnl_Help, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnl_support, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 65.30215F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34.69786F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(278, 513);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // pnl_Help
            // 
            this.pnl_Help.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Help.Location = new System.Drawing.Point(0, 0);
            this.pnl_Help.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_Help.Name = "pnl_Help";
            this.pnl_Help.Size = new System.Drawing.Size(278, 334);
            this.pnl_Help.TabIndex = 0;
            // 
            // pnl_support
            // 
            this.pnl_support.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_support.Location = new System.Drawing.Point(0, 334);
            this.pnl_support.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_support.Name = "pnl_support";
            this.pnl_support.Size = new System.Drawing.Size(278, 179);
            this.pnl_support.TabIndex = 1;
            // 
            // CheatSheetHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CheatSheetHelp";
            this.Size = new System.Drawing.Size(278, 513);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

       
        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnl_Help;
        private System.Windows.Forms.Panel pnl_support;
    }
}
