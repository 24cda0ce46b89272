namespace ComfyAccounting.Properties
{
    /// <summary>
    /// The icons of the main window; every one points at the blank placeholder Resources/blank.ico.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("ComfyAccounting.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Icon file
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("file"); }
        }

        internal static global::System.Drawing.Icon transaction
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("transaction"); }
        }

        internal static global::System.Drawing.Icon Ledger
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("Ledger"); }
        }

        internal static global::System.Drawing.Icon statistics
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("statistics"); }
        }

        internal static global::System.Drawing.Icon contacts
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("contacts"); }
        }

        internal static global::System.Drawing.Icon Help
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("Help"); }
        }

        internal static global::System.Drawing.Icon search
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("search"); }
        }

        internal static global::System.Drawing.Icon calculator
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("calculator"); }
        }

        internal static global::System.Drawing.Icon ComfyIcon2_3_32x32
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("ComfyIcon2_3_32x32"); }
        }

        internal static global::System.Drawing.Icon add
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("add"); }
        }

        internal static global::System.Drawing.Icon Edit
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("Edit"); }
        }

        internal static global::System.Drawing.Icon delete
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("delete"); }
        }

        internal static global::System.Drawing.Icon calculator1
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("calculator1"); }
        }

        internal static global::System.Drawing.Icon options
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("options"); }
        }

        internal static global::System.Drawing.Icon cabinet1
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("cabinet1"); }
        }
    }
}
