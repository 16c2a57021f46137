//------------------------------------------------------------------------------
// Strongly typed accessor for Resources.resx (blank placeholder images).
//------------------------------------------------------------------------------

namespace BravoRo.Properties
{
    using System.Drawing;

    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("BravoRo.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap ZimmerSplash
        {
            get { return (Bitmap)ResourceManager.GetObject("ZimmerSplash"); }
        }

        internal static Bitmap ZCreditSplashNew
        {
            get { return (Bitmap)ResourceManager.GetObject("ZCreditSplashNew"); }
        }

        internal static Bitmap B_on1
        {
            get { return (Bitmap)ResourceManager.GetObject("B_on1"); }
        }

        internal static Bitmap add16
        {
            get { return (Bitmap)ResourceManager.GetObject("add16"); }
        }

        internal static Bitmap smalldelete
        {
            get { return (Bitmap)ResourceManager.GetObject("smalldelete"); }
        }

        internal static Bitmap spacer
        {
            get { return (Bitmap)ResourceManager.GetObject("spacer"); }
        }

        internal static Bitmap spacer16
        {
            get { return (Bitmap)ResourceManager.GetObject("spacer16"); }
        }

        internal static Bitmap apply16
        {
            get { return (Bitmap)ResourceManager.GetObject("apply16"); }
        }
    }
}
