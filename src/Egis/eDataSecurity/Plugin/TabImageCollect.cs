/*
 * Holds normal, disabled and pressed tab images for two model series and returns the set that
 * matches AlririoModel.CurrentSeries. The series is checked on every call, so a change takes
 * effect on the next lookup.
 */
using System.Drawing;
using System.Security.Cryptography;
using Framework.PluginInterface;
using Framework.UIComponent;
using EDS.Windows.Forms;

namespace Egis.eDataSecurity.Plugin
{
    internal class TabImageCollect
    {
        private Bitmap Aspire_Normal;
        private Bitmap Aspire_Disable;
        private Bitmap Aspire_Press;

        private Bitmap Travelmate_Normal;
        private Bitmap Travelmate_Disable;
        private Bitmap Travelmate_Press;

        public TabImageCollect(Bitmap ANormal, Bitmap ADisable,Bitmap APress,
                                Bitmap TNormal, Bitmap TDisable, Bitmap TPress)
        {
            Aspire_Normal = ANormal;
            Aspire_Disable = ADisable;
            Aspire_Press = APress;
            Travelmate_Normal = TNormal;
            Travelmate_Disable = TDisable;
            Travelmate_Press = TPress;
        }

        public Bitmap GetNormal()
        {
            if (AlririoModel.CurrentSeries == AlririoModel.Series.Aspire)
                return Aspire_Normal;
            // Every series other than Aspire, not only Travelmate, receives the Travelmate images.
            return Travelmate_Normal;
        }

        public Bitmap GetDisable()
        {
            if (AlririoModel.CurrentSeries == AlririoModel.Series.Aspire)
                return Aspire_Disable;
            return Travelmate_Disable;
        }

        public Bitmap GetPress()
        {
            if (AlririoModel.CurrentSeries == AlririoModel.Series.Aspire)
                return Aspire_Press;
            return Travelmate_Press;
        }
    }
}
