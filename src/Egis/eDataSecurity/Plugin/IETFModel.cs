/*
 * Declares a two-value Series enum inside an otherwise empty class.
 */
namespace Egis.eDataSecurity.Plugin
{
    using EDS.Windows.Forms;
    using Egis.eDataSecurity.Plugin.Properties;

    class IETFModel
    {
        public enum Series
        {
            v25,
            v30
        }
    }
}
