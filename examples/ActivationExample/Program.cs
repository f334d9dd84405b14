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
            AddButton(l_objForm, "SYNOMEX activation", 20, () =>
            {
                SYNOMEX_FrmActivation l_objDialog = new SYNOMEX_FrmActivation();
                l_objDialog.ProductName.Text = PRODUCT;
                return l_objDialog;
            });
            AddButton(l_objForm, "QUARENOR activation", 60, () =>
            {
                QUARENOR_UserActivation l_objDialog = new QUARENOR_UserActivation();
                l_objDialog.ProductName.Text = PRODUCT;
                return l_objDialog;
            });
            Application.Run(l_objForm);
        }

        private static void AddButton(Form p_objForm, string p_strText, int p_intTop, Func<Form> p_objDialog)
        {
            Button l_objButton = new Button();
            l_objButton.Text = p_strText;
            l_objButton.SetBounds(20, p_intTop, 260, 30);
            l_objButton.Click += (s, e) => p_objDialog().ShowDialog(p_objForm);
            p_objForm.Controls.Add(l_objButton);
        }
    }
}
