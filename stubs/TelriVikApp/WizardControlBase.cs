// Stand-in for the maker's wizard framework TelriVikApp (not available): the page controller base class.
using System;
using System.Windows.Forms;

namespace TelriVikApp
{
    public abstract class WizardControlBase
    {
        /// <summary>Next page no.</summary>
        public int propNextPanelPageNo { get; set; }
        /// <summary>This page's no.</summary>
        protected internal int propPanelPageNo { get; set; }
        /// <summary>Processing page (ends by doNextEvent); Back passes over it.</summary>
        protected internal bool propProcessingPage { get; set; }
        /// <summary>Last page (Next = Finish, closes).</summary>
        protected internal bool propLastPage { get; set; }
        protected internal bool propNextButtonVisible { get; set; }
        protected internal bool propBackButtonVisible { get; set; }
        protected internal bool propCancelButtonVisible { get; set; }
        protected internal bool propNextButtonEnable { get; set; }
        protected internal bool propBackButtonEnable { get; set; }
        protected internal bool propCancelButtonEnable { get; set; }
        /// <summary>Next/Finish text.</summary>
        protected internal string propNextButtonText { get; set; }
        protected internal string propBackButtonText { get; set; }
        protected internal string propCancelButtonText { get; set; }
        /// <summary>The window may be closed on this page.</summary>
        protected internal bool propCloseEnable { get; set; }
        /// <summary>The page's panel.</summary>
        protected internal Control propCtrlPanelPage { get; set; }

        /// <summary>Create the panel (set propCtrlPanelPage).</summary>
        protected internal virtual bool CreatePanelPage() { return true; }
        /// <summary>Localize the panel.</summary>
        protected internal virtual bool LocalizePanel() { return true; }
        /// <summary>Called on arrival by Next.</summary>
        public virtual bool preProcessing() { return true; }
        /// <summary>Called on Next / doNextEvent; false stays on the page.</summary>
        public virtual bool postProcessing() { return true; }
        /// <summary>Called on arrival by Back.</summary>
        public virtual bool RestorationPanelPage() { return true; }
        /// <summary>Events raised by the page's panel.</summary>
        public virtual void GenerateEvent(int eventID, object sender, EventArgs e) { }
    }
}
