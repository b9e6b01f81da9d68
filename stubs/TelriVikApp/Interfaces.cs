// Stand-in for the maker's wizard framework TelriVikApp (not available): the main-form interrupt and panel marker interfaces.
namespace TelriVikApp
{
    /// <summary>Lets pages (and their worker threads) move the wizard on.</summary>
    public interface IfWzdMainFormInterrupt
    {
        void doNextEvent();
    }

    /// <summary>The running wizard frame (set by AbWzdMainFormCtrl.InitWizard).</summary>
    public static class InstanceMainForm
    {
        public static IfWzdMainFormInterrupt WzdMainFormInterrupt { get; set; }
    }

    /// <summary>Marker for panels that raise events to their controller.</summary>
    public interface IfWzdPanelPageEvent
    {
    }
}
