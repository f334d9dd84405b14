/*
 * Shows a fixed-size dialog where the user enters an email address and product key for the product
 * named in a read-only box, then checks them with ActivateProductClass.IsLicenseValid. On success
 * the click handler writes a license.key file beside the running assembly, hashes that file's text
 * to name a second .act record file, tries to mail the license text and reports success. On
 * failure it tries to send a failure notice and reports an error. Once both fields are non-blank,
 * the form closes after a single attempt.
 */
using System;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Cryptography;

namespace PrinoVex.Gadgets
{
    public class SYNOMEX_FrmActivation : Form
    {
        private const string COMPANY_NAME = "SYNOMEX";
        private const string MSG_CAPTION = "SynoMex Product Activation";

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// This field hides the inherited Form.ProductName property, so ProductName.Text in this
        /// class reads this box; the class only reads it, never assigns it.
        /// </summary>
        internal TextBox ProductName;
        private Button btnActivate;
        private Label label1;
        private Panel panel2;
        private Button btnCancel;
        private TextBox txtProductKey;
        private TextBox txtEmailAddress;
        private Panel panel1;
        private Label label3;
        private Label label2;

        public SYNOMEX_FrmActivation()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SYNOMEX_FrmActivation));
            ProductName = new TextBox();
            btnActivate = new Button();
            label1 = new Label();
            panel2 = new Panel();
            btnCancel = new Button();
            txtProductKey = new TextBox();
            txtEmailAddress = new TextBox();
            panel1 = new Panel();
            label3 = new Label();
            label2 = new Label();
            panel2.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // ProductName
            // 
            ProductName.BackColor = Color.Snow;
            ProductName.Location = new Point(120, 45);
            ProductName.Name = "ProductName";
            ProductName.ReadOnly = true;
            ProductName.Size = new Size(318, 20);
            ProductName.TabIndex = 15;
            // 
            // btnActivate
            // 
            btnActivate.BackColor = Color.FromArgb(8, 180, 242);
            btnActivate.Font = new Font(Control.DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnActivate.ForeColor = Color.Transparent;
            btnActivate.Image = PrinoVex.Gadgets.Properties.Resources.Key1;
            btnActivate.Location = new Point(142, 8);
            btnActivate.Name = "btnActivate";
            btnActivate.Size = new Size(118, 35);
            btnActivate.TabIndex = 2;
            btnActivate.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnActivate.UseVisualStyleBackColor = false;
            btnActivate.Click += new EventHandler(btnActivate_Click);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = Color.Transparent;
            label1.Font = new Font(Control.DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.ForeColor = Color.Black;
            label1.Location = new Point(8, 21);
            label1.Name = "label1";
            label1.Size = new Size(104, 13);
            label1.TabIndex = 11;
            // 
            // panel2
            // 
            panel2.BackColor = Color.WhiteSmoke;
            panel2.BorderStyle = BorderStyle.FixedSingle;
            panel2.Controls.Add(btnActivate);
            panel2.Controls.Add(btnCancel);
            panel2.Location = new Point(7, 136);
            panel2.Name = "panel2";
            panel2.Size = new Size(507, 51);
            panel2.TabIndex = 12;
            // 
            // btnCancel
            // 
            btnCancel.BackColor = Color.FromArgb(8, 180, 242);
            btnCancel.Font = new Font(Control.DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnCancel.ForeColor = Color.Transparent;
            btnCancel.Image = PrinoVex.Gadgets.Properties.Resources.Cancel1;
            btnCancel.Location = new Point(266, 8);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(113, 35);
            btnCancel.TabIndex = 4;
            btnCancel.TextAlign = ContentAlignment.MiddleRight;
            btnCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // txtProductKey
            // 
            txtProductKey.BackColor = Color.Snow;
            txtProductKey.Location = new Point(120, 80);
            txtProductKey.Name = "txtProductKey";
            txtProductKey.Size = new Size(318, 20);
            txtProductKey.TabIndex = 13;
            // 
            // txtEmailAddress
            // 
            txtEmailAddress.BackColor = Color.Snow;
            txtEmailAddress.Location = new Point(120, 13);
            txtEmailAddress.Name = "txtEmailAddress";
            txtEmailAddress.Size = new Size(318, 20);
            txtEmailAddress.TabIndex = 10;
            // 
            // panel1
            // 
            panel1.BackColor = Color.WhiteSmoke;
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(ProductName);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(txtProductKey);
            panel1.Controls.Add(txtEmailAddress);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(label2);
            panel1.Location = new Point(7, 7);
            panel1.Name = "panel1";
            panel1.Size = new Size(507, 125);
            panel1.TabIndex = 11;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = Color.Transparent;
            label3.Font = new Font(Control.DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label3.ForeColor = Color.Black;
            label3.Location = new Point(23, 88);
            label3.Name = "label3";
            label3.Size = new Size(89, 13);
            label3.TabIndex = 14;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = Color.Transparent;
            label2.Font = new Font(Control.DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label2.ForeColor = Color.Black;
            label2.Location = new Point(15, 53);
            label2.Name = "label2";
            label2.Size = new Size(97, 13);
            label2.TabIndex = 12;
            // 
            // SYNOMEX_FrmActivation
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Gainsboro;
            ClientSize = new Size(522, 192);
            Controls.Add(panel2);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SYNOMEX_FrmActivation";
            StartPosition = FormStartPosition.CenterScreen;
            panel2.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }

        #region Button Events

        private void btnActivate_Click(object sender, System.EventArgs e)
        {
            // Whitespace-only input counts as empty here, but the values used below are the
            // untrimmed Text, so surrounding spaces reach validation and both files.
            if (String.IsNullOrEmpty(txtEmailAddress.Text.Trim()))
            {
                Util.ShowAlert("Please enter Email Address ", "Product Activation", "System.Windows.Forms.MessageBox.Show", Choice.OK, IconType.ERROR);
                return;
            }
            if (String.IsNullOrEmpty(txtProductKey.Text.Trim()))
            {
                Util.ShowAlert("Please enter Product Key ", "Product Activation", "System.Windows.Forms.MessageBox.Show", Choice.OK, IconType.ERROR);
                return;
            }
            // match the email address with the key
            // if the key and email records match, activate the product
            string email = txtEmailAddress.Text;
            string key = txtProductKey.Text;
            // Both buttons stay disabled for validation and file writing; the handler ends by
            // closing the form rather than re-enabling them.
            btnActivate.Enabled = false;
            btnCancel.Enabled = false;
            bool valid_key = ActivateProductClass.IsLicenseValid(ProductName.Text, email, key);
            if (valid_key)
            {
                // Both files go in the executing assembly's directory, joined with a literal
                // backslash; append is false, so an existing license.key is overwritten.
                string fileName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                fileName += @"\license.key";
                StreamWriter sw = new StreamWriter(fileName, false);
                sw.WriteLine(ProductName.Text);
                sw.WriteLine("License");
                sw.WriteLine("Email Address = " + email);
                sw.WriteLine("Product Key = " + key);
                sw.WriteLine("Application = " + ProductName.Text);
                // This Date line includes the time of day, unlike the one in the .act file, so the
                // license text and its hash differ between activations.
                sw.WriteLine("Date = " + System.DateTime.Now.ToLongDateString() + " & " + System.DateTime.Now.ToLongTimeString());
                sw.WriteLine("Client = " + System.Environment.MachineName);
                // The device key hashes machine name, OS version and processor count run together,
                // so it stays the same on one machine while those values are unchanged.
                sw.WriteLine("Device_Key = " + ActivateProductClass.GetMD5Hash(System.Environment.MachineName + System.Environment.OSVersion + System.Environment.ProcessorCount));
                sw.WriteLine("Valid = True");
                sw.Close();
                // The file is read back after Close, so the hash covers the text as written, line
                // endings included; this same text is what gets mailed.
                string activity = File.ReadAllText(fileName);
                string md5_hash_text = ActivateProductClass.GetMD5Hash(activity);

                fileName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                // The .act file is named by the hash of the license text, so different license
                // contents produce separately named records.
                fileName = fileName + @"\" + md5_hash_text + ".act";
                sw = new StreamWriter(fileName, false);
                sw.WriteLine(ProductName.Text);
                sw.WriteLine("Activity");
                sw.WriteLine("Email Address = " + email);
                sw.WriteLine("Product Key = " + key);
                sw.WriteLine("Application = " + ProductName.Text);
                sw.WriteLine("Date = " + System.DateTime.Now.ToLongDateString());
                sw.WriteLine("Client = " + System.Environment.MachineName);
                sw.WriteLine("Device_Key = " + ActivateProductClass.GetMD5Hash(System.Environment.MachineName + System.Environment.OSVersion + System.Environment.ProcessorCount));
                sw.WriteLine("Success = Product successfully activated");
                sw.Close();

                try
                {
                    // Any mail exception is ignored, so the success message still shows; both
                    // files are already written by this point.
                    Util.SendMailForActivation(email, activity);
                }
                catch
                {
                }

                Util.ShowAlert("Congratulation!!! Product is activated successfully !!!", "Product Activation", "System.Windows.Forms.MessageBox.Show", Choice.OK, IconType.INFORMATION);
            }
            else
            {
                try
                {
                    // Any exception from sending the failure notice is ignored, so the error
                    // message below still appears.
                    Util.SendFailedActivation(email, key, txtProductKey.Text);
                }
                catch
                {
                }
                Util.ShowAlert("Product activation failed since Email Address and Product Key can not be matched ", "Product Activation", "System.Windows.Forms.MessageBox.Show", Choice.OK, IconType.ERROR);
            }
            Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Cancel closes the form without validating or writing anything.
            Close();
        }
        #endregion
    }
}
