namespace Ralralio.NORVIRA.Properties
{
    /// <summary>
    /// The images the forms show, from Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("Ralralio.NORVIRA.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap windows_tstsabas
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("windows_tstsabas", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap BRIDARIX_VELROVIK_BG
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("BRIDARIX_VELROVIK_BG", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap dm
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("dm", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap dmd
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("dmd", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap aa
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("aa", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap ap
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ap", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap apd
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("apd", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap exit
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("exit", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap fp
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("fp", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap iris
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("iris", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Rightmark
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Rightmark", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap wrong
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("wrong", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap clear
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("clear", resourceCulture))); }
        }
    }
}
