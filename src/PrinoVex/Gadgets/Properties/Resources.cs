using System.Drawing;
using System.Resources;

namespace PrinoVex.Gadgets.Properties
{
    /// <summary>
    /// The library's images.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan = new ResourceManager("PrinoVex.Gadgets.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap Key1
        {
            get { return (Bitmap)resourceMan.GetObject("Key1"); }
        }

        internal static Bitmap Cancel1
        {
            get { return (Bitmap)resourceMan.GetObject("Cancel1"); }
        }

        internal static Bitmap helpHead
        {
            get { return (Bitmap)resourceMan.GetObject("helpHead"); }
        }

        internal static Bitmap quarenor_formBack
        {
            get { return (Bitmap)resourceMan.GetObject("quarenor_formBack"); }
        }
    }
}
