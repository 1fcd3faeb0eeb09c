// Stand-in for the Visual Studio Tools for Office add-in base (Microsoft.Office.Tools.AddIn): the
// host loads an add-in by initializing it, asking for its ribbons and raising Startup.
using System;

namespace Microsoft.Office.Tools
{
    public class AddIn
    {
        public event EventHandler Startup;
        public event EventHandler Shutdown;

        /// <summary>
        /// The add-in's generated set-up, run first when the host loads it.
        /// </summary>
        protected virtual void Initialize()
        {
        }

        protected virtual Ribbon.OfficeRibbon[] CreateRibbonObjects()
        {
            return new Ribbon.OfficeRibbon[0];
        }

        /// <summary>
        /// What the host does to load the add-in; answers the ribbons to show.
        /// </summary>
        public Ribbon.OfficeRibbon[] load()
        {
            Initialize();
            Ribbon.OfficeRibbon[] ribbons = CreateRibbonObjects();
            if (Startup != null)
            {
                Startup(this, EventArgs.Empty);
            }
            return ribbons;
        }

        public void unload()
        {
            if (Shutdown != null)
            {
                Shutdown(this, EventArgs.Empty);
            }
        }
    }
}
