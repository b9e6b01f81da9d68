/*
 * A concrete wizard main-form controller that adds only a public parameterless constructor to
 * AbWzdMainFormCtrl.
 */
using TelriVikApp;

namespace App.Strings
{
    internal class WzdMainFormCtrl : AbWzdMainFormCtrl
    {
        public WzdMainFormCtrl()
        {
        }
    }
}
