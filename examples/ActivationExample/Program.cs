using System;
using System.Drawing;
using System.Windows.Forms;
using PrinoVex.Gadgets;

namespace ActivationExample
{
    /// <summary>
    /// A window with a button for each activation dialog of the control library.
    /// </summary>
    internal static class Program
    {
        private const string PRODUCT = "Example Product";

        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Form l_objForm = new Form();
            l_objForm.Text = "Activation dialogs";
            l_objForm.ClientSize = new Size(300, 110);
            Button l_objSynomex = new Button();
            l_objSynomex.Text = "SYNOMEX activation";
            l_objSynomex.SetBounds(20, 20, 260, 30);
            l_objSynomex.Click += (s, e) =>
            {
                SYNOMEX_FrmActivation l_objDialog = new SYNOMEX_FrmActivation();
                l_objDialog.ProductName.Text = PRODUCT;
                l_objDialog.ShowDialog(l_objForm);
            };
            Button l_objQuarenor = new Button();
            l_objQuarenor.Text = "QUARENOR activation";
            l_objQuarenor.SetBounds(20, 60, 260, 30);
            l_objQuarenor.Click += (s, e) =>
            {
                QUARENOR_UserActivation l_objDialog = new QUARENOR_UserActivation();
                l_objDialog.ProductName.Text = PRODUCT;
                l_objDialog.ShowDialog(l_objForm);
            };
            l_objForm.Controls.Add(l_objSynomex);
            l_objForm.Controls.Add(l_objQuarenor);
            Application.Run(l_objForm);
        }
    }
}
