namespace ExpenseManager.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// The module's images, read from Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("ExpenseManager.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap Add_16x16
        {
            get { return (Bitmap)ResourceManager.GetObject("Add_16x16"); }
        }

        internal static Bitmap Cancel_16x16
        {
            get { return (Bitmap)ResourceManager.GetObject("Cancel_16x16"); }
        }

        internal static Bitmap Close_16x16
        {
            get { return (Bitmap)ResourceManager.GetObject("Close_16x16"); }
        }

        internal static Bitmap Delete_16x16
        {
            get { return (Bitmap)ResourceManager.GetObject("Delete_16x16"); }
        }

        internal static Bitmap Pen_16x16
        {
            get { return (Bitmap)ResourceManager.GetObject("Pen_16x16"); }
        }

        internal static Bitmap Printer_16x16_2
        {
            get { return (Bitmap)ResourceManager.GetObject("Printer_16x16_2"); }
        }

        internal static Bitmap Zoom_16x16
        {
            get { return (Bitmap)ResourceManager.GetObject("Zoom_16x16"); }
        }

        internal static Bitmap _3floppy_unmount_16x16
        {
            get { return (Bitmap)ResourceManager.GetObject("_3floppy_unmount_16x16"); }
        }

        internal static Bitmap delete1
        {
            get { return (Bitmap)ResourceManager.GetObject("delete1"); }
        }

        internal static Bitmap edit1
        {
            get { return (Bitmap)ResourceManager.GetObject("edit1"); }
        }

        internal static Bitmap md_05_04_logo_on
        {
            get { return (Bitmap)ResourceManager.GetObject("md_05_04_logo_on"); }
        }

        internal static Bitmap md_06_03_logo_on
        {
            get { return (Bitmap)ResourceManager.GetObject("md_06_03_logo_on"); }
        }

        internal static Bitmap md_06_05_logo_on
        {
            get { return (Bitmap)ResourceManager.GetObject("md_06_05_logo_on"); }
        }

        internal static Bitmap md_06_06_logo_on
        {
            get { return (Bitmap)ResourceManager.GetObject("md_06_06_logo_on"); }
        }

        internal static Bitmap md_06_07_logo_on
        {
            get { return (Bitmap)ResourceManager.GetObject("md_06_07_logo_on"); }
        }
    }
}
