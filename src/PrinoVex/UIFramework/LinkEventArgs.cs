using System;
using System.Windows.Forms;

namespace PrinoVex.UIFramework
{
    /// <summary>
    /// Passes a quick link's click on to the program that handles it.
    /// </summary>
    public class LinkEventArgs : EventArgs
    {
        public LinkEventArgs(LinkLabelLinkClickedEventArgs p_objLinkArgs)
        {
        }
    }
}
