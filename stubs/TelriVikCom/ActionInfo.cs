// Stand-in for the maker's common library TelriVikCom (not available): the base of the program's action data.
namespace TelriVikCom.ActionInfo
{
    public abstract class AbActionInfo
    {
    }
}
