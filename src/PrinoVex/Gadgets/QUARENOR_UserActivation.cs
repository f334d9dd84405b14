/*
 * A Windows Forms dialog that collects a policy value, user count, email address and license key,
 * checks them with ActivateProductClass.IsLicenseValid and, when they pass, records the
 * activation. The constructor fills in the machine name and the decrypted "Policy" app setting.
 * Activate needs all five text fields to be non-empty, disables both buttons, runs ActivateProd
 * and closes the form once it returns. A valid license writes config.ini, names a second file
 * after the MD5 hash of that text, mails the text and stores the encoded user count under the
 * "Users" setting.
 */
using System;

namespace PrinoVex.Gadgets
{
    using System;
    using System.ComponentModel;
    using System.Configuration;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;

    public class QUARENOR_UserActivation : Form
    {
        private IContainer components;
        private TextBox txtMachineName;
        private Label label4;
        private Button btnActivate;
        private Panel panel1;
        private Button btnCancel;
        private TextBox txtProductKey;
        private Label label3;
        private TextBox txtEmailAddress;
        private Label label1;
        private TextBox txtUserCnt;
        private Label lblEmail;
        private TextBox txtDomainName;
        private Label label5;
        /// <summary>
        /// Hidden and read-only, and nothing in this class sets its Text, yet the Activate check
        /// requires it to be non-empty.
        /// </summary>
        internal TextBox ProductName;

        public QUARENOR_UserActivation()
        {
            this.components = null;
            this.InitializeComponent();
            this.txtMachineName.Text = Environment.MachineName;
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // The settings indexer returns null for a missing key, so without a "Policy" entry
            // this line throws and the form cannot be built.
            string strAppSetting = config.AppSettings.Settings["Policy"].Value.ToString();
            string key = Util.Decrypt(strAppSetting, true);
            this.txtDomainName.Text = key;
        }

       private void btnActivate_Click(object sender, EventArgs e)
        {
            string str = this.txtEmailAddress.Text;
            string str2 = this.txtProductKey.Text;
            string str3 = this.ProductName.Text;
            string str4 = this.txtDomainName.Text;
            string str5 = this.txtUserCnt.Text;
            // Only exactly empty strings are rejected; whitespace-only input gets through and is
            // trimmed later in ActivateProd.
            if ((((str == "") || (str2 == "")) || ((str3 == "") || (str4 == ""))) || (str5 == ""))
            {
                Util.ShowAlert("", "Fill the Required Informations!", "", Choice.OK, IconType.INFORMATION);

            }
            else
            {
                // ActivateProd runs synchronously on the UI thread, and the buttons stay disabled
                // until the form closes.
                this.btnActivate.Enabled = false;
                this.btnCancel.Enabled = false;
                this.ActivateProd(str, str2, str3, str4, str5);
                this.Close();
            }
        }

        private void ActivateProd(string emailAddress, string productKey, string productName, string domainName, string userCnt)
        {
           
                // The domain and user count are trimmed and joined behind a fixed prefix, e.g.
                // domain " abc " and count "10" give "DSCIabc10".
                string plainText = "DSCI" + domainName.Trim() + userCnt.Trim();
                bool flag = ActivateProductClass.IsLicenseValid(plainText, emailAddress, productKey);
                if (flag)
                {
                    string directoryName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    directoryName = directoryName + @"\config.ini";
                    // Passing false overwrites any earlier config.ini in the assembly's folder
                    // instead of appending.
                    StreamWriter writer = new StreamWriter(directoryName, false);
                    writer.WriteLine(this.ProductName.Text);
                    writer.WriteLine("======================");
                    writer.WriteLine("Email Address: " + emailAddress);
                    writer.WriteLine("License Key: " + productKey);
                    writer.WriteLine("Product Name: " + productName);
                    writer.WriteLine("Domain Name: " + domainName);
                    writer.WriteLine("No. of User: " + userCnt);
                    writer.WriteLine("Installed on: " + DateTime.Now.ToLongDateString() + " At " + DateTime.Now.ToLongTimeString());
                    writer.WriteLine("Machine Name: " + Environment.MachineName);
                    // This value is an MD5 hash of the machine name, OS version and processor
                    // count joined together, not a network address.
                    writer.WriteLine("MAC: " + ActivateProductClass.GetMD5Hash(Environment.MachineName + Environment.OSVersion + Environment.ProcessorCount));
                    writer.WriteLine("======================");
                    writer.Close();
                    // The file is read back after closing, so the hash covers exactly the written
                    // text, including the timestamp, and the second file's name changes with each
                    // activation.
                    string input = File.ReadAllText(directoryName);
                    string str7 = ActivateProductClass.GetMD5Hash(input);
                    directoryName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    directoryName = directoryName + @"\Lapplication" + str7 + ".ini";
                    writer = new StreamWriter(directoryName, false);
                    writer.WriteLine(this.ProductName);
                    writer.WriteLine("======================");
                    writer.WriteLine("Email Address: " + emailAddress);
                    writer.WriteLine("License Key: " + productKey);
                    writer.WriteLine("Product Name: " + productName);
                    writer.WriteLine("Domain Name: " + domainName);
                    writer.WriteLine("No. of User: " + userCnt);
                    // Unlike config.ini, this copy records only the date, so its content is not
                    // the text that was hashed.
                    writer.WriteLine("Installed on: " + DateTime.Now.ToLongDateString());
                    writer.WriteLine("Machine Name: " + Environment.MachineName);
                    writer.WriteLine("MAC: " + ActivateProductClass.GetMD5Hash(Environment.MachineName + Environment.OSVersion + Environment.ProcessorCount));
                    writer.WriteLine("======================");
                    writer.Close();
                    // Mail errors are swallowed so the user count is still saved and the success
                    // alert still shows.
                    try
                    {
                        Util.SendMailForActivation(emailAddress, input);
                    }
                    catch
                    {
                    }
                    saveUserPolicyCnt();
                    Util.ShowAlert("", "Activation Successful.", "", Choice.OK, IconType.INFORMATION);
                }
                else
                {
                    // The failure notice is also best-effort; the alert below appears even if
                    // sending throws.
                    try
                    {
                        Util.SendFailedActivation(emailAddress, productKey, productKey);
                    }
                    catch
                    {
                    }
                    Util.ShowAlert("", "Incorrect Activation Data!", "", Choice.OK, IconType.INFORMATION);
                }
           
        }

        /// <summary>
        /// The "Users" entry must already exist or the indexer returns null and the assignment
        /// throws. Save with Modified writes only changed settings, and RefreshSection makes later
        /// AppSettings reads see the new value rather than the cached one.
        /// </summary>
        private void saveUserPolicyCnt()
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            string newValue = Util.EncodePasswordWithKey(this.txtUserCnt.Text, true);
            config.AppSettings.Settings["Users"].Value = newValue;
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code: the Activate and Cancel buttons sit in a panel docked to the
        /// bottom, and the visible fields tab in order from policy number through user count and
        /// email to license key.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(QUARENOR_UserActivation));
            this.txtMachineName = new TextBox();
            this.label4 = new Label();
            this.btnActivate = new Button();
            this.panel1 = new Panel();
            this.btnCancel = new Button();
            this.txtProductKey = new TextBox();
            this.label3 = new Label();
            this.txtEmailAddress = new TextBox();
            this.label1 = new Label();
            this.txtUserCnt = new TextBox();
            this.lblEmail = new Label();
            this.txtDomainName = new TextBox();
            this.label5 = new Label();
            this.ProductName = new TextBox();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.txtMachineName.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtMachineName.Location = new Point(0x95, 0x97);
            this.txtMachineName.Name = "txtMachineName";
            this.txtMachineName.ReadOnly = true;
            this.txtMachineName.Size = new Size(0x126, 0x15);
            this.txtMachineName.TabIndex = 20;
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(0x27, 0x97);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x69, 13);
            this.label4.TabIndex = 0x13;
            this.label4.Text = "Machine Name:";
            this.btnActivate.BackColor = Color.White;
            this.btnActivate.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnActivate.ForeColor = Color.MidnightBlue;
            this.btnActivate.Location = new Point(0x92, 10);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new Size(0x57, 0x20);
            this.btnActivate.TabIndex = 5;
            this.btnActivate.Text = "Activate";
            this.btnActivate.UseVisualStyleBackColor = false;
            this.btnActivate.Click += new EventHandler(this.btnActivate_Click);
            this.panel1.BackgroundImage = PrinoVex.Gadgets.Properties.Resources.helpHead;
            this.panel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel1.Controls.Add(this.btnActivate);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 0xbf);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x1e6, 0x31);
            this.panel1.TabIndex = 0x11;
            this.btnCancel.BackColor = Color.White;
            this.btnCancel.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnCancel.ForeColor = Color.MidnightBlue;
            this.btnCancel.Location = new Point(0xf8, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x57, 0x20);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.txtProductKey.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtProductKey.Location = new Point(0x95, 120);
            this.txtProductKey.Name = "txtProductKey";
            this.txtProductKey.Size = new Size(0x126, 0x15);
            this.txtProductKey.TabIndex = 4;
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(30, 120);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x71, 13);
            this.label3.TabIndex = 0x10;
            this.label3.Text = "License Key";
            this.txtEmailAddress.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtEmailAddress.Location = new Point(0x95, 0x58);
            this.txtEmailAddress.Name = "txtEmailAddress";
            this.txtEmailAddress.Size = new Size(0x126, 0x15);
            this.txtEmailAddress.TabIndex = 3;
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(0x27, 0x58);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x68, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Email Address:";
            this.txtUserCnt.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtUserCnt.Location = new Point(0x95, 0x37);
            this.txtUserCnt.Name = "txtUserCnt";
            this.txtUserCnt.Size = new Size(0x126, 0x15);
            this.txtUserCnt.TabIndex = 2;
            this.lblEmail.AutoSize = true;
            this.lblEmail.BackColor = Color.Transparent;
            this.lblEmail.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblEmail.ForeColor = Color.Black;
            this.lblEmail.Location = new Point(0x3d, 0x37);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new Size(0x52, 13);
            this.lblEmail.TabIndex = 0x16;
            this.lblEmail.Text = "No of Users:";
            this.txtDomainName.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtDomainName.Location = new Point(0x95, 0x19);
            this.txtDomainName.Name = "txtDomainName";
            this.txtDomainName.Size = new Size(0x126, 0x15);
            this.txtDomainName.TabIndex = 1;
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(0x2a, 0x19);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x65, 13);
            this.label5.TabIndex = 0x18;
            this.label5.Text = "Policy Number:";
            this.ProductName.Location = new Point(0x40, 2);
            this.ProductName.Name = "ProductName";
            this.ProductName.ReadOnly = true;
            this.ProductName.Size = new Size(0x13e, 20);
            this.ProductName.TabIndex = 0x19;
            this.ProductName.Visible = false;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = PrinoVex.Gadgets.Properties.Resources.quarenor_formBack;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            base.ClientSize = new Size(0x1e6, 240);
            base.Controls.Add(this.ProductName);
            base.Controls.Add(this.txtDomainName);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.txtUserCnt);
            base.Controls.Add(this.lblEmail);
            base.Controls.Add(this.txtMachineName);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.txtProductKey);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.txtEmailAddress);
            base.Controls.Add(this.label1);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "QUARENOR_ProductActivation";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Activation Form";
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
