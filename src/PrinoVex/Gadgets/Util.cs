using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net.Configuration;
using System.Net.Mail;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace PrinoVex.Gadgets
{
    /// <summary>
    /// Alerts, the licence state, web links, the settings cipher and the activation mails.
    /// </summary>
    public class Util
    {
        private const string LICENSE_FILE = "license.key";
        private const string SECURITY_KEY_SETTING = "SecurityKey";

        public static DialogResult ShowAlert(string p_strTitle, string p_strMessage)
        {
            return ShowAlert(p_strTitle, p_strMessage, Choice.OK);
        }

        public static DialogResult ShowAlert(string p_strTitle, string p_strMessage, Choice p_objChoice)
        {
            return MessageBox.Show(p_strMessage, p_strTitle, GetButtons(p_objChoice));
        }

        /// <summary>
        /// Shows p_strMessage under the caption p_strCaption. p_strShowMethod names the call that
        /// displays the alert, which is always MessageBox.Show.
        /// </summary>
        public static DialogResult ShowAlert(string p_strMessage, string p_strCaption, string p_strShowMethod, Choice p_objChoice, IconType p_objIcon)
        {
            return MessageBox.Show(p_strMessage, p_strCaption, GetButtons(p_objChoice), p_objIcon == IconType.ERROR ? MessageBoxIcon.Error : MessageBoxIcon.Information);
        }

        private static MessageBoxButtons GetButtons(Choice p_objChoice)
        {
            return p_objChoice == Choice.YESNO ? MessageBoxButtons.YesNo : MessageBoxButtons.OK;
        }

        /// <summary>
        /// True only when the licence that the activation dialog wrote beside the program is
        /// accepted by the licence authority. Without that file the program is a demo.
        /// </summary>
        public static bool IsFullVersion()
        {
            string l_strFile = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), LICENSE_FILE);
            if (!File.Exists(l_strFile))
            {
                return false;
            }
            string l_strEmail = null, l_strKey = null, l_strApplication = null;
            foreach (string l_strLine in File.ReadAllLines(l_strFile))
            {
                int l_intPos = l_strLine.IndexOf(" = ");
                if (l_intPos < 0)
                {
                    continue;
                }
                string l_strValue = l_strLine.Substring(l_intPos + 3);
                switch (l_strLine.Substring(0, l_intPos))
                {
                    case "Email Address":
                        l_strEmail = l_strValue;
                        break;
                    case "Product Key":
                        l_strKey = l_strValue;
                        break;
                    case "Application":
                        l_strApplication = l_strValue;
                        break;
                }
            }
            return ActivateProductClass.IsLicenseValid(l_strApplication, l_strEmail, l_strKey);
        }

        /// <summary>
        /// Opens the address in the system's browser. An address that cannot be opened is
        /// ignored.
        /// </summary>
        public static void LaunchWebsite(string p_strUrl)
        {
            try
            {
                Process.Start(p_strUrl);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Triple DES (ECB) with the SecurityKey setting, or with its MD5 hash when
        /// p_blnUseHashing is set; the inverse of EncodePasswordWithKey.
        /// </summary>
        public static string Decrypt(string p_strCipherText, bool p_blnUseHashing)
        {
            byte[] l_objData = Convert.FromBase64String(p_strCipherText);
            using (TripleDESCryptoServiceProvider l_objDes = CreateCipher(p_blnUseHashing))
            {
                byte[] l_objPlain = l_objDes.CreateDecryptor().TransformFinalBlock(l_objData, 0, l_objData.Length);
                return Encoding.UTF8.GetString(l_objPlain);
            }
        }

        public static string EncodePasswordWithKey(string p_strPlainText, bool p_blnUseHashing)
        {
            byte[] l_objData = Encoding.UTF8.GetBytes(p_strPlainText);
            using (TripleDESCryptoServiceProvider l_objDes = CreateCipher(p_blnUseHashing))
            {
                return Convert.ToBase64String(l_objDes.CreateEncryptor().TransformFinalBlock(l_objData, 0, l_objData.Length));
            }
        }

        private static TripleDESCryptoServiceProvider CreateCipher(bool p_blnUseHashing)
        {
            byte[] l_objKey = Encoding.UTF8.GetBytes(ConfigurationManager.AppSettings[SECURITY_KEY_SETTING]);
            if (p_blnUseHashing)
            {
                using (MD5CryptoServiceProvider l_objMd5 = new MD5CryptoServiceProvider())
                {
                    l_objKey = l_objMd5.ComputeHash(l_objKey);
                }
            }
            TripleDESCryptoServiceProvider l_objDes = new TripleDESCryptoServiceProvider();
            l_objDes.Key = l_objKey;
            l_objDes.Mode = CipherMode.ECB;
            l_objDes.Padding = PaddingMode.PKCS7;
            return l_objDes;
        }

        /// <summary>
        /// Sends the activation record to the activation mailbox, the sender named in the
        /// config's mail settings, through the SMTP host named there.
        /// </summary>
        public static void SendMailForActivation(string p_strEmail, string p_strActivity)
        {
            SendMail("Product activated: " + p_strEmail, p_strActivity);
        }

        public static void SendFailedActivation(string p_strEmail, string p_strKey, string p_strProductKey)
        {
            SendMail("Product activation failed: " + p_strEmail, "Email Address = " + p_strEmail + Environment.NewLine + "Product Key = " + p_strProductKey);
        }

        private static void SendMail(string p_strSubject, string p_strBody)
        {
            SmtpSection l_objSettings = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
            using (MailMessage l_objMail = new MailMessage(l_objSettings.From, l_objSettings.From, p_strSubject, p_strBody))
            {
                new SmtpClient().Send(l_objMail);
            }
        }
    }
}
