// Stand-in for the maker's wizard framework TelriVikApp (not available): the page controller base class.
using System;
using System.Windows.Forms;

namespace TelriVikApp
{
    public abstract class WizardControlBase
    {
        protected internal int __n3fa3454d96333fde8d620741;      // next page no
        protected internal int __nc5383d74e734367e19be43f8;      // this page's no
        protected internal bool __n616640bdbdbc96da3e7e3c80;     // processing page (ends by doNextEvent)
        protected internal bool __n3d3349087c730588af439d31;     // last page (Next = Finish, closes)
        protected internal bool __n533d2978eadb09ee0026ac71;     // Next visible
        protected internal bool __n401df8852b47f7aaf76f2d73;     // Back visible
        protected internal bool __ndbc95e79fb9bd86347b16794;     // Cancel visible
        protected internal bool __nb5da8e88f67daa8c2746bbdd;     // Next enabled
        protected internal bool __ndfd7d29c05086126e73ea61d;     // Back enabled
        protected internal bool __n9649ab416e87a58af2d1df7b;     // Cancel enabled
        protected internal string __n3804750dd9dabb8f909b2f7a;   // Next/Finish text
        protected internal string __nbb0cd9a692cca395308cff9a;   // Back text
        protected internal string __nbd8140fadb68551617b361fe;   // Cancel text
        protected internal bool __nbfe45deaec55893893ba27fa;     // window may be closed on this page
        protected internal Control __n63c094373a4b57e1d7c51a7a;  // the page's panel

        public int propNextPanelPageNo
        {
            get { return __n3fa3454d96333fde8d620741; }
            set { __n3fa3454d96333fde8d620741 = value; }
        }

        /// <summary>Create the panel (set __n63c094373a4b57e1d7c51a7a).</summary>
        protected internal virtual bool __n354f1a6f3a95332079c1475b() { return true; }
        /// <summary>Localize the panel.</summary>
        protected internal virtual bool __n6cf96a82e80af72d8d6e0d86() { return true; }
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
