namespace ImpulseVision.Properties
{
    /// <summary>
    /// Строго типизированный доступ к изображениям Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("ImpulseVision.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap _103515_text_document_information_icon
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_103515_text_document_information_icon"); }
        }

        internal static System.Drawing.Bitmap _352303_delete_icon
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_352303_delete_icon"); }
        }

        internal static System.Drawing.Bitmap _392530_add_create_cross_new_plus_icon
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_392530_add_create_cross_new_plus_icon"); }
        }

        internal static System.Drawing.Bitmap _8530613_edit_icon
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_8530613_edit_icon"); }
        }

        internal static System.Drawing.Bitmap _9110852_video_no_icon
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("_9110852_video_no_icon"); }
        }
    }
}
