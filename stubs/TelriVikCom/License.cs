// Stand-in for the maker's common library TelriVikCom (not available): its licence check.
// The real check is not available, so this stand-in always refuses; there is no way around it.
namespace TelriVikCom.License.Confirm
{
    public class ConfirmLicense
    {
        /// <summary>Always false: the licence stand-in refuses.</summary>
        public bool IsLicense()
        {
            return false;
        }
    }
}
