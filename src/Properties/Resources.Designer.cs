using System.Drawing;
using System.Resources;

namespace ETDSimpleUI.Properties
{
    /// <summary>
    /// A strongly-typed resource class, for looking up the images in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("ETDSimpleUI.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap dropdown_N => (Bitmap)ResourceManager.GetObject("dropdown_N");

        internal static Bitmap dropdown_H => (Bitmap)ResourceManager.GetObject("dropdown_H");

        internal static Bitmap dropdown_P => (Bitmap)ResourceManager.GetObject("dropdown_P");

        internal static Bitmap dropdown_N_RtoL => (Bitmap)ResourceManager.GetObject("dropdown_N_RtoL");

        internal static Bitmap dropdown_H_RtoL => (Bitmap)ResourceManager.GetObject("dropdown_H_RtoL");

        internal static Bitmap dropdown_P_RtoL => (Bitmap)ResourceManager.GetObject("dropdown_P_RtoL");
    }
}
