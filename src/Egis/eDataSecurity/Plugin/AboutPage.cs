/*
 * Shows an about page listing the main product and its option packs, each with a version and a
 * status. Load_Event applies the INI-driven UI text and translates the column headers. Every
 * Show_Event clears and rebuilds the list, so the rows always reflect current option-pack status.
 * AddProduct builds each row, and AddOptionPack adds a row only for packs whose status is not
 * OP_NOT_ON_TRIAL.
 */
namespace Egis.eDataSecurity.Plugin
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Diagnostics;

    using Framework.PluginInterface;
    using EDS.Windows.Forms;
    using Message = eDataSecurity.Plugin.eDSMsg;

    public partial class AboutPage : BasePage
    {
        #region Constructor and Destructor
        /// <summary>
        /// Instans initialization
        /// </summary>
        public AboutPage()
        {
            InitializeComponent();
        }
        #endregion

        #region Interface Function
        public override bool Load_Event()
        {
            IniFile.LoadFormUI(this);
            // Each header keeps an INI section in Tag and a key in Text, and the looked-up value
            // replaces Text; a header with no Tag keeps its text.
            foreach (ColumnHeader ch in lstVersion.Columns)
            {
                if (ch.Tag != null)
                    ch.Text = IniFile.get_INIValue(ch.Tag.ToString(), ch.Text);
            }

            base.Load_Event();
            return true;
        }

        public override bool Show_Event()
        {
            this.Enabled = true;
            base.Show_Event();
            // The list is rebuilt after the base show handling, on every show.
            UpdateVersionColumn();
            return true;
        }

        public override bool Hide_Event()
        {
            base.Hide_Event();
            return true;
        }

        public override bool Close_Event()
        {
            base.Close_Event();
         
            return true;
        }
        #endregion
        #region Utility Function
        private void AddProduct(string Name, string Version, string Status)
        {
            EDS.Windows.Forms.eDSListViewItem eachInfo = new EDS.Windows.Forms.eDSListViewItem();
            eachInfo.Text = Name;
            eachInfo.SubItems.Add(Version);
            eachInfo.SubItems.Add(Status);
            // The row font copies lbEDSProduct's family and unit but is fixed at size 12 and
            // regular style, so rows are not bold like the label.
            eachInfo.Font = new System.Drawing.Font(lbEDSProduct.Font.FontFamily, 12, FontStyle.Regular, this.lbEDSProduct.Font.Unit);
            eachInfo.ForeColor = lbEDSProduct.ForeColor;
            lstVersion.Items.Add(eachInfo);
        }

        private void AddOptionPack(string Name, string Version, OptionPack.App Ap)
        {
            // A pack is listed only when its status is not OP_NOT_ON_TRIAL, and then its status
            // text fills the third column.
            if (OptionPack.Instance.GetStatus(Ap) != OptionPack.Status.OP_NOT_ON_TRIAL)
                AddProduct(Name, Version, OptionPack.Instance.GetStatusString(Ap));
        }
        #endregion
        #region Event Handler


        private void stEgisForAlririoLink_Click(object sender, EventArgs e)
        {
            try
            {
                // The hidden lbEgisSite label's text is handed to the shell to open; any failure
                // is swallowed, so nothing is shown to the user.
                Process.Start(this.lbEgisSite.Text);
            }
            catch
            {
            }
        }
        #endregion

        private void UpdateVersionColumn()
        {
            // Clearing first keeps repeated shows from duplicating rows.
            if (lstVersion.Items.Count > 0)
                lstVersion.Items.Clear();
            // eDataSecurity Product
            string RealUIVersion = "";
            // One version string is shared by the main product row and every option-pack row.
            SysEnv.GetSetting(SysEnv.HT_ITEM_NAME.HT_PRODUCT_VERSION, ref RealUIVersion);
            AddProduct(IniFile.get_INIValue("COMMON", "lbEDSProduct"), RealUIVersion, IniFile.get_INIValue("COMMON", "lbActivated"));

            // The padding separates the pack name from lbOptionMark's text: a name "A" and a mark
            // "B" give "A B".
            String Padding = " ";
            // Add Productivity Option Pack
            AddOptionPack(IniFile.get_INIValue("OptionPack", "lbIMProduct") + Padding + lbOptionMark.Text, RealUIVersion, OptionPack.App.WIN_LIVE_MSG);
            AddOptionPack(IniFile.get_INIValue("OptionPack", "lbDesktopMailProduct") + Padding + lbOptionMark.Text, RealUIVersion, OptionPack.App.WIN_MAIL);
            AddOptionPack(IniFile.get_INIValue("OptionPack", "lbWebMailProduct") + Padding + lbOptionMark.Text, RealUIVersion, OptionPack.App.WEB_MAIL);
            AddOptionPack(IniFile.get_INIValue("OptionPack", "lbDesktopSearchProduct") + Padding + lbOptionMark.Text, RealUIVersion, OptionPack.App.DTS);
        }
    }
}
