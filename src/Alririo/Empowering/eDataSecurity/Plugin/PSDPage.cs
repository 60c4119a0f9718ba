/*
 * The disk page of the page matrix: the one disk page there is, the Egis PSDPage, carried in a
 * page of this folder's kind so that it can be a function button's page, and handed every hook.
 */
namespace Alririo.Empowering.eDataSecurity.Plugin
{
    using System.Windows.Forms;

    internal class PSDPage : BasePage
    {
        private readonly Egis.eDataSecurity.Plugin.PSDPage Page = new Egis.eDataSecurity.Plugin.PSDPage();

        public PSDPage()
        {
            Controls.Add(Page);
        }

        public override bool Show_Event()
        {
            base.Show_Event();
            return Page.Show_Event();
        }

        public override bool Hide_Event()
        {
            // The disk page may keep the user on it to apply a change first.
            return Page.Hide_Event() && base.Hide_Event();
        }

        public override bool Close_Event()
        {
            return Page.Close_Event();
        }

        public override bool Observer(Message Msg)
        {
            return Page.Observer(Msg);
        }
    }
}
