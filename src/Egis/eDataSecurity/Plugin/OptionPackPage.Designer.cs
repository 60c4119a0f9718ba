namespace Egis.eDataSecurity.Plugin
{
    partial class OptionPackPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionPackPage));
            this.MainLayout = new System.Windows.Forms.Panel();
            this.RemovePanel = new System.Windows.Forms.Panel();
            this.lbRemoveOP = new EDS.Windows.Forms.eDSMngrNormalLabel();
            this.hT_Separation3 = new EDS.Windows.Forms.eDSSeparation();
            this.PurchasePanel = new System.Windows.Forms.Panel();
            this.DTSActivatedPanel = new System.Windows.Forms.Panel();
            this.DTSActivated = new EDS.Windows.Forms.eDSLabel();
            this.WMActivatedPanel = new System.Windows.Forms.Panel();
            this.WMActivated = new EDS.Windows.Forms.eDSLabel();
            this.lbDesktopSearchProduct = new EDS.Windows.Forms.eDSLabel();
            this.lbWebMailProduct = new EDS.Windows.Forms.eDSLabel();
            this.hT_Separation2 = new EDS.Windows.Forms.eDSSeparation();
            this.DTSTrialPanel = new System.Windows.Forms.Panel();
            this.DTSMore = new EDS.Windows.Forms.eDSMngrNormalLabel();
            this.DTSBuy = new EDS.Windows.Forms.eDSMngrNormalLabel();
            this.WMTrialPanel = new System.Windows.Forms.Panel();
            this.WMMore = new EDS.Windows.Forms.eDSMngrNormalLabel();
            this.WMBuy = new EDS.Windows.Forms.eDSMngrNormalLabel();
            this.DMActivatedPanel = new System.Windows.Forms.Panel();
            this.DMActivated = new EDS.Windows.Forms.eDSLabel();
            this.DMTrialPanel = new System.Windows.Forms.Panel();
            this.DMMore = new EDS.Windows.Forms.eDSMngrNormalLabel();
            this.DMBuy = new EDS.Windows.Forms.eDSMngrNormalLabel();
            this.lbActivated = new EDS.Windows.Forms.eDSLabel();
            this.lbMoreInfo = new EDS.Windows.Forms.eDSLabel();
            this.lbBuy = new EDS.Windows.Forms.eDSLabel();
            this.IMActivatedPanel = new System.Windows.Forms.Panel();
            this.IMActivated = new EDS.Windows.Forms.eDSLabel();
            this.IMTrialPanel = new System.Windows.Forms.Panel();
            this.IMMore = new EDS.Windows.Forms.eDSMngrNormalLabel();
            this.IMBuy = new EDS.Windows.Forms.eDSMngrNormalLabel();
            this.lbDesktopMailProduct = new EDS.Windows.Forms.eDSLabel();
            this.lbIMProduct = new EDS.Windows.Forms.eDSLabel();
            this.DTSIcon = new System.Windows.Forms.PictureBox();
            this.DesktopMailIcon = new System.Windows.Forms.PictureBox();
            this.WebMailIcon = new System.Windows.Forms.PictureBox();
            this.IMIcon = new System.Windows.Forms.PictureBox();
            this.lbPurchase = new EDS.Windows.Forms.eDSLabel();
            this.StatusPanel = new System.Windows.Forms.Panel();
            this.lbDay = new EDS.Windows.Forms.eDSLabel();
            this.lbNum = new EDS.Windows.Forms.eDSLabel();
            this.lbExpireWarning = new EDS.Windows.Forms.eDSLabel();
            this.lbOptionPackExpired = new EDS.Windows.Forms.eDSLabel();
            this.lbExpireWarningShow = new EDS.Windows.Forms.eDSLabel();
            this.lbOptionPackStatus = new EDS.Windows.Forms.eDSLabel();
            this.ActivationPanel = new System.Windows.Forms.Panel();
            this.hT_Separation1 = new EDS.Windows.Forms.eDSSeparation();
            this.lbOPMsg = new EDS.Windows.Forms.eDSLabel();
            this.lbActivationMsg = new EDS.Windows.Forms.eDSLabel();
            this.lbtrynow = new EDS.Windows.Forms.eDSButton();
            this.ActivationMsg = new EDS.Windows.Forms.eDSLabel();
            this.btnActivate = new EDS.Windows.Forms.eDSButton();
            this.lbActivationTitle = new EDS.Windows.Forms.eDSLabel();
            this.eDSPoweredByLogo1 = new EDS.Windows.Forms.eDSPoweredByLogo(this.components);
            this.MainLayout.SuspendLayout();
            this.RemovePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hT_Separation3)).BeginInit();
            this.PurchasePanel.SuspendLayout();
            this.DTSActivatedPanel.SuspendLayout();
            this.WMActivatedPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hT_Separation2)).BeginInit();
            this.DTSTrialPanel.SuspendLayout();
            this.WMTrialPanel.SuspendLayout();
            this.DMActivatedPanel.SuspendLayout();
            this.DMTrialPanel.SuspendLayout();
            this.IMActivatedPanel.SuspendLayout();
            this.IMTrialPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DTSIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DesktopMailIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WebMailIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IMIcon)).BeginInit();
            this.StatusPanel.SuspendLayout();
            this.ActivationPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hT_Separation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eDSPoweredByLogo1)).BeginInit();
            this.SuspendLayout();
            // 
            // MainLayout
            // 
            this.MainLayout.Controls.Add(this.eDSPoweredByLogo1);
            this.MainLayout.Controls.Add(this.RemovePanel);
            this.MainLayout.Controls.Add(this.PurchasePanel);
            this.MainLayout.Controls.Add(this.StatusPanel);
            this.MainLayout.Controls.Add(this.ActivationPanel);
            this.MainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainLayout.Location = new System.Drawing.Point(0, 0);
            this.MainLayout.Name = "MainLayout";
            this.MainLayout.Size = new System.Drawing.Size(512, 375);
            this.MainLayout.TabIndex = 5;
            this.MainLayout.Visible = false;
            // 
            // RemovePanel
            // 
            this.RemovePanel.Controls.Add(this.lbRemoveOP);
            this.RemovePanel.Controls.Add(this.hT_Separation3);
            this.RemovePanel.Location = new System.Drawing.Point(3, 301);
            this.RemovePanel.Name = "RemovePanel";
            this.RemovePanel.Size = new System.Drawing.Size(504, 40);
            this.RemovePanel.TabIndex = 82;
            // 
            // lbRemoveOP
            // 
            this.lbRemoveOP.AutoSize = true;
            this.lbRemoveOP.BackColor = System.Drawing.Color.Transparent;
            this.lbRemoveOP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbRemoveOP.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.lbRemoveOP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.lbRemoveOP.Location = new System.Drawing.Point(15, 9);
            this.lbRemoveOP.Name = "lbRemoveOP";
            this.lbRemoveOP.Size = new System.Drawing.Size(80, 15);
            this.lbRemoveOP.TabIndex = 76;
            this.lbRemoveOP.TabStop = true;
            this.lbRemoveOP.Tag = "OptionPack";
            this.lbRemoveOP.Text = "lbRemoveOP";
            this.lbRemoveOP.Click += new System.EventHandler(this.lbRemoveOP_Click);
            // 
            // hT_Separation3
            // 
            this.hT_Separation3.BackColor = System.Drawing.Color.Transparent;
            this.hT_Separation3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hT_Separation3.BackgroundImage")));
            this.hT_Separation3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.hT_Separation3.Location = new System.Drawing.Point(17, 0);
            this.hT_Separation3.Name = "hT_Separation3";
            this.hT_Separation3.Size = new System.Drawing.Size(466, 2);
            this.hT_Separation3.TabIndex = 75;
            this.hT_Separation3.TabStop = false;
            // 
            // PurchasePanel
            // 
            this.PurchasePanel.Controls.Add(this.DTSActivatedPanel);
            this.PurchasePanel.Controls.Add(this.WMActivatedPanel);
            this.PurchasePanel.Controls.Add(this.lbDesktopSearchProduct);
            this.PurchasePanel.Controls.Add(this.lbWebMailProduct);
            this.PurchasePanel.Controls.Add(this.hT_Separation2);
            this.PurchasePanel.Controls.Add(this.DTSTrialPanel);
            this.PurchasePanel.Controls.Add(this.WMTrialPanel);
            this.PurchasePanel.Controls.Add(this.DMActivatedPanel);
            this.PurchasePanel.Controls.Add(this.DMTrialPanel);
            this.PurchasePanel.Controls.Add(this.lbActivated);
            this.PurchasePanel.Controls.Add(this.lbMoreInfo);
            this.PurchasePanel.Controls.Add(this.lbBuy);
            this.PurchasePanel.Controls.Add(this.IMActivatedPanel);
            this.PurchasePanel.Controls.Add(this.IMTrialPanel);
            this.PurchasePanel.Controls.Add(this.lbDesktopMailProduct);
            this.PurchasePanel.Controls.Add(this.lbIMProduct);
            this.PurchasePanel.Controls.Add(this.DTSIcon);
            this.PurchasePanel.Controls.Add(this.DesktopMailIcon);
            this.PurchasePanel.Controls.Add(this.WebMailIcon);
            this.PurchasePanel.Controls.Add(this.IMIcon);
            this.PurchasePanel.Controls.Add(this.lbPurchase);
            this.PurchasePanel.Location = new System.Drawing.Point(0, 63);
            this.PurchasePanel.Name = "PurchasePanel";
            this.PurchasePanel.Size = new System.Drawing.Size(510, 150);
            this.PurchasePanel.TabIndex = 81;
            // 
            // DTSActivatedPanel
            // 
            this.DTSActivatedPanel.Controls.Add(this.DTSActivated);
            this.DTSActivatedPanel.Location = new System.Drawing.Point(302, 133);
            this.DTSActivatedPanel.Margin = new System.Windows.Forms.Padding(0);
            this.DTSActivatedPanel.Name = "DTSActivatedPanel";
            this.DTSActivatedPanel.Size = new System.Drawing.Size(205, 22);
            this.DTSActivatedPanel.TabIndex = 77;
            this.DTSActivatedPanel.Visible = false;
            // 
            // DTSActivated
            // 
            this.DTSActivated.AutoSize = true;
            this.DTSActivated.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.DTSActivated.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.DTSActivated.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.DTSActivated.Location = new System.Drawing.Point(7, 4);
            this.DTSActivated.Name = "DTSActivated";
            this.DTSActivated.Size = new System.Drawing.Size(61, 15);
            this.DTSActivated.TabIndex = 52;
            this.DTSActivated.Tag = "";
            this.DTSActivated.Text = "DTSMsg1";
            // 
            // WMActivatedPanel
            // 
            this.WMActivatedPanel.Controls.Add(this.WMActivated);
            this.WMActivatedPanel.Location = new System.Drawing.Point(73, 133);
            this.WMActivatedPanel.Margin = new System.Windows.Forms.Padding(0);
            this.WMActivatedPanel.Name = "WMActivatedPanel";
            this.WMActivatedPanel.Size = new System.Drawing.Size(173, 22);
            this.WMActivatedPanel.TabIndex = 75;
            this.WMActivatedPanel.Visible = false;
            // 
            // WMActivated
            // 
            this.WMActivated.AutoSize = true;
            this.WMActivated.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.WMActivated.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.WMActivated.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.WMActivated.Location = new System.Drawing.Point(7, 4);
            this.WMActivated.Name = "WMActivated";
            this.WMActivated.Size = new System.Drawing.Size(57, 15);
            this.WMActivated.TabIndex = 52;
            this.WMActivated.Tag = "";
            this.WMActivated.Text = "WMMsg1";
            // 
            // lbDesktopSearchProduct
            // 
            this.lbDesktopSearchProduct.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lbDesktopSearchProduct.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbDesktopSearchProduct.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.lbDesktopSearchProduct.Location = new System.Drawing.Point(308, 89);
            this.lbDesktopSearchProduct.MinimumSize = new System.Drawing.Size(0, 15);
            this.lbDesktopSearchProduct.Name = "lbDesktopSearchProduct";
            this.lbDesktopSearchProduct.Size = new System.Drawing.Size(199, 17);
            this.lbDesktopSearchProduct.TabIndex = 58;
            this.lbDesktopSearchProduct.Tag = "OptionPack";
            this.lbDesktopSearchProduct.Text = "lbDesktopSearchProduct";
            // 
            // lbWebMailProduct
            // 
            this.lbWebMailProduct.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lbWebMailProduct.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbWebMailProduct.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.lbWebMailProduct.Location = new System.Drawing.Point(80, 89);
            this.lbWebMailProduct.MinimumSize = new System.Drawing.Size(0, 15);
            this.lbWebMailProduct.Name = "lbWebMailProduct";
            this.lbWebMailProduct.Size = new System.Drawing.Size(155, 17);
            this.lbWebMailProduct.TabIndex = 56;
            this.lbWebMailProduct.Tag = "OptionPack";
            this.lbWebMailProduct.Text = "lbWebMailProduct";
            // 
            // hT_Separation2
            // 
            this.hT_Separation2.BackColor = System.Drawing.Color.Transparent;
            this.hT_Separation2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hT_Separation2.BackgroundImage")));
            this.hT_Separation2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.hT_Separation2.Location = new System.Drawing.Point(18, 22);
            this.hT_Separation2.Name = "hT_Separation2";
            this.hT_Separation2.Size = new System.Drawing.Size(469, 2);
            this.hT_Separation2.TabIndex = 78;
            this.hT_Separation2.TabStop = false;
            // 
            // DTSTrialPanel
            // 
            this.DTSTrialPanel.Controls.Add(this.DTSMore);
            this.DTSTrialPanel.Controls.Add(this.DTSBuy);
            this.DTSTrialPanel.Location = new System.Drawing.Point(302, 108);
            this.DTSTrialPanel.Name = "DTSTrialPanel";
            this.DTSTrialPanel.Size = new System.Drawing.Size(205, 40);
            this.DTSTrialPanel.TabIndex = 76;
            this.DTSTrialPanel.Visible = false;
            // 
            // DTSMore
            // 
            this.DTSMore.AutoSize = true;
            this.DTSMore.BackColor = System.Drawing.Color.Transparent;
            this.DTSMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DTSMore.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.DTSMore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.DTSMore.Location = new System.Drawing.Point(64, 4);
            this.DTSMore.MaximumSize = new System.Drawing.Size(104, 0);
            this.DTSMore.Name = "DTSMore";
            this.DTSMore.Size = new System.Drawing.Size(61, 15);
            this.DTSMore.TabIndex = 1;
            this.DTSMore.TabStop = true;
            this.DTSMore.Tag = "";
            this.DTSMore.Text = "DTSLink2";
            // 
            // DTSBuy
            // 
            this.DTSBuy.AutoSize = true;
            this.DTSBuy.BackColor = System.Drawing.Color.Transparent;
            this.DTSBuy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DTSBuy.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.DTSBuy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.DTSBuy.Location = new System.Drawing.Point(8, 4);
            this.DTSBuy.Name = "DTSBuy";
            this.DTSBuy.Size = new System.Drawing.Size(61, 15);
            this.DTSBuy.TabIndex = 0;
            this.DTSBuy.TabStop = true;
            this.DTSBuy.Tag = "";
            this.DTSBuy.Text = "DTSLink1";
            // 
            // WMTrialPanel
            // 
            this.WMTrialPanel.Controls.Add(this.WMMore);
            this.WMTrialPanel.Controls.Add(this.WMBuy);
            this.WMTrialPanel.Location = new System.Drawing.Point(73, 108);
            this.WMTrialPanel.Name = "WMTrialPanel";
            this.WMTrialPanel.Size = new System.Drawing.Size(173, 40);
            this.WMTrialPanel.TabIndex = 74;
            this.WMTrialPanel.Visible = false;
            // 
            // WMMore
            // 
            this.WMMore.AutoSize = true;
            this.WMMore.BackColor = System.Drawing.Color.Transparent;
            this.WMMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.WMMore.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.WMMore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.WMMore.Location = new System.Drawing.Point(64, 4);
            this.WMMore.MaximumSize = new System.Drawing.Size(104, 0);
            this.WMMore.Name = "WMMore";
            this.WMMore.Size = new System.Drawing.Size(57, 15);
            this.WMMore.TabIndex = 1;
            this.WMMore.TabStop = true;
            this.WMMore.Tag = "";
            this.WMMore.Text = "WMLink2";
            // 
            // WMBuy
            // 
            this.WMBuy.AutoSize = true;
            this.WMBuy.BackColor = System.Drawing.Color.Transparent;
            this.WMBuy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.WMBuy.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.WMBuy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.WMBuy.Location = new System.Drawing.Point(8, 4);
            this.WMBuy.Name = "WMBuy";
            this.WMBuy.Size = new System.Drawing.Size(57, 15);
            this.WMBuy.TabIndex = 0;
            this.WMBuy.TabStop = true;
            this.WMBuy.Tag = "";
            this.WMBuy.Text = "WMLink1";
            // 
            // DMActivatedPanel
            // 
            this.DMActivatedPanel.Controls.Add(this.DMActivated);
            this.DMActivatedPanel.Location = new System.Drawing.Point(302, 85);
            this.DMActivatedPanel.Margin = new System.Windows.Forms.Padding(0);
            this.DMActivatedPanel.Name = "DMActivatedPanel";
            this.DMActivatedPanel.Size = new System.Drawing.Size(205, 22);
            this.DMActivatedPanel.TabIndex = 73;
            this.DMActivatedPanel.Visible = false;
            // 
            // DMActivated
            // 
            this.DMActivated.AutoSize = true;
            this.DMActivated.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.DMActivated.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.DMActivated.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.DMActivated.Location = new System.Drawing.Point(7, 4);
            this.DMActivated.Name = "DMActivated";
            this.DMActivated.Size = new System.Drawing.Size(54, 15);
            this.DMActivated.TabIndex = 52;
            this.DMActivated.Tag = "";
            this.DMActivated.Text = "OEMsg1";
            // 
            // DMTrialPanel
            // 
            this.DMTrialPanel.Controls.Add(this.DMMore);
            this.DMTrialPanel.Controls.Add(this.DMBuy);
            this.DMTrialPanel.Location = new System.Drawing.Point(302, 51);
            this.DMTrialPanel.Name = "DMTrialPanel";
            this.DMTrialPanel.Size = new System.Drawing.Size(205, 40);
            this.DMTrialPanel.TabIndex = 72;
            this.DMTrialPanel.Visible = false;
            // 
            // DMMore
            // 
            this.DMMore.AutoSize = true;
            this.DMMore.BackColor = System.Drawing.Color.Transparent;
            this.DMMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DMMore.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.DMMore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.DMMore.Location = new System.Drawing.Point(69, 4);
            this.DMMore.MaximumSize = new System.Drawing.Size(104, 0);
            this.DMMore.Name = "DMMore";
            this.DMMore.Size = new System.Drawing.Size(54, 15);
            this.DMMore.TabIndex = 1;
            this.DMMore.TabStop = true;
            this.DMMore.Tag = "";
            this.DMMore.Text = "OELink2";
            // 
            // DMBuy
            // 
            this.DMBuy.AutoSize = true;
            this.DMBuy.BackColor = System.Drawing.Color.Transparent;
            this.DMBuy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DMBuy.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.DMBuy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.DMBuy.Location = new System.Drawing.Point(8, 4);
            this.DMBuy.Name = "DMBuy";
            this.DMBuy.Size = new System.Drawing.Size(54, 15);
            this.DMBuy.TabIndex = 0;
            this.DMBuy.TabStop = true;
            this.DMBuy.Tag = "";
            this.DMBuy.Text = "OELink1";
            // 
            // lbActivated
            // 
            this.lbActivated.AutoSize = true;
            this.lbActivated.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lbActivated.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbActivated.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.lbActivated.Location = new System.Drawing.Point(309, 0);
            this.lbActivated.Name = "lbActivated";
            this.lbActivated.Size = new System.Drawing.Size(65, 15);
            this.lbActivated.TabIndex = 71;
            this.lbActivated.Tag = "COMMON";
            this.lbActivated.Text = "lbActivated";
            this.lbActivated.Visible = false;
            // 
            // lbMoreInfo
            // 
            this.lbMoreInfo.AutoSize = true;
            this.lbMoreInfo.Location = new System.Drawing.Point(241, 2);
            this.lbMoreInfo.Name = "lbMoreInfo";
            this.lbMoreInfo.Size = new System.Drawing.Size(59, 12);
            this.lbMoreInfo.TabIndex = 70;
            this.lbMoreInfo.TabStop = true;
            this.lbMoreInfo.Tag = "COMMON";
            this.lbMoreInfo.Text = "lbMoreInfo";
            this.lbMoreInfo.Visible = false;
            // 
            // lbBuy
            // 
            this.lbBuy.AutoSize = true;
            this.lbBuy.Location = new System.Drawing.Point(185, 3);
            this.lbBuy.Name = "lbBuy";
            this.lbBuy.Size = new System.Drawing.Size(34, 12);
            this.lbBuy.TabIndex = 69;
            this.lbBuy.TabStop = true;
            this.lbBuy.Tag = "COMMON";
            this.lbBuy.Text = "lbBuy";
            this.lbBuy.Visible = false;
            // 
            // IMActivatedPanel
            // 
            this.IMActivatedPanel.Controls.Add(this.IMActivated);
            this.IMActivatedPanel.Location = new System.Drawing.Point(73, 85);
            this.IMActivatedPanel.Margin = new System.Windows.Forms.Padding(0);
            this.IMActivatedPanel.Name = "IMActivatedPanel";
            this.IMActivatedPanel.Size = new System.Drawing.Size(173, 22);
            this.IMActivatedPanel.TabIndex = 60;
            this.IMActivatedPanel.Visible = false;
            // 
            // IMActivated
            // 
            this.IMActivated.AutoSize = true;
            this.IMActivated.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.IMActivated.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.IMActivated.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.IMActivated.Location = new System.Drawing.Point(7, 4);
            this.IMActivated.Name = "IMActivated";
            this.IMActivated.Size = new System.Drawing.Size(49, 15);
            this.IMActivated.TabIndex = 52;
            this.IMActivated.Tag = "";
            this.IMActivated.Text = "IMMsg1";
            // 
            // IMTrialPanel
            // 
            this.IMTrialPanel.Controls.Add(this.IMMore);
            this.IMTrialPanel.Controls.Add(this.IMBuy);
            this.IMTrialPanel.Location = new System.Drawing.Point(73, 51);
            this.IMTrialPanel.Name = "IMTrialPanel";
            this.IMTrialPanel.Size = new System.Drawing.Size(173, 40);
            this.IMTrialPanel.TabIndex = 59;
            this.IMTrialPanel.Visible = false;
            // 
            // IMMore
            // 
            this.IMMore.AutoSize = true;
            this.IMMore.BackColor = System.Drawing.Color.Transparent;
            this.IMMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.IMMore.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.IMMore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.IMMore.Location = new System.Drawing.Point(64, 4);
            this.IMMore.MaximumSize = new System.Drawing.Size(104, 0);
            this.IMMore.Name = "IMMore";
            this.IMMore.Size = new System.Drawing.Size(49, 15);
            this.IMMore.TabIndex = 1;
            this.IMMore.TabStop = true;
            this.IMMore.Tag = "";
            this.IMMore.Text = "IMLink2";
            // 
            // IMBuy
            // 
            this.IMBuy.AutoSize = true;
            this.IMBuy.BackColor = System.Drawing.Color.Transparent;
            this.IMBuy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.IMBuy.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel);
            this.IMBuy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.IMBuy.Location = new System.Drawing.Point(8, 4);
            this.IMBuy.Name = "IMBuy";
            this.IMBuy.Size = new System.Drawing.Size(49, 15);
            this.IMBuy.TabIndex = 0;
            this.IMBuy.TabStop = true;
            this.IMBuy.Tag = "";
            this.IMBuy.Text = "IMLink1";
            // 
            // lbDesktopMailProduct
            // 
            this.lbDesktopMailProduct.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lbDesktopMailProduct.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbDesktopMailProduct.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.lbDesktopMailProduct.Location = new System.Drawing.Point(308, 33);
            this.lbDesktopMailProduct.MinimumSize = new System.Drawing.Size(0, 15);
            this.lbDesktopMailProduct.Name = "lbDesktopMailProduct";
            this.lbDesktopMailProduct.Size = new System.Drawing.Size(199, 17);
            this.lbDesktopMailProduct.TabIndex = 57;
            this.lbDesktopMailProduct.Tag = "OptionPack";
            this.lbDesktopMailProduct.Text = "lbDesktopMailProduct";
            // 
            // lbIMProduct
            // 
            this.lbIMProduct.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lbIMProduct.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbIMProduct.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.lbIMProduct.Location = new System.Drawing.Point(80, 33);
            this.lbIMProduct.MinimumSize = new System.Drawing.Size(0, 15);
            this.lbIMProduct.Name = "lbIMProduct";
            this.lbIMProduct.Size = new System.Drawing.Size(155, 17);
            this.lbIMProduct.TabIndex = 55;
            this.lbIMProduct.Tag = "OptionPack";
            this.lbIMProduct.Text = "lbIMProduct";
            // 
            // DTSIcon
            // 
            this.DTSIcon.Location = new System.Drawing.Point(247, 89);
            this.DTSIcon.Name = "DTSIcon";
            this.DTSIcon.Size = new System.Drawing.Size(46, 41);
            this.DTSIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DTSIcon.TabIndex = 54;
            this.DTSIcon.TabStop = false;
            // 
            // DesktopMailIcon
            // 
            this.DesktopMailIcon.Location = new System.Drawing.Point(247, 33);
            this.DesktopMailIcon.Name = "DesktopMailIcon";
            this.DesktopMailIcon.Size = new System.Drawing.Size(46, 41);
            this.DesktopMailIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DesktopMailIcon.TabIndex = 53;
            this.DesktopMailIcon.TabStop = false;
            // 
            // WebMailIcon
            // 
            this.WebMailIcon.Location = new System.Drawing.Point(21, 89);
            this.WebMailIcon.Name = "WebMailIcon";
            this.WebMailIcon.Size = new System.Drawing.Size(46, 41);
            this.WebMailIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.WebMailIcon.TabIndex = 52;
            this.WebMailIcon.TabStop = false;
            // 
            // IMIcon
            // 
            this.IMIcon.Location = new System.Drawing.Point(21, 33);
            this.IMIcon.Name = "IMIcon";
            this.IMIcon.Size = new System.Drawing.Size(46, 41);
            this.IMIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.IMIcon.TabIndex = 51;
            this.IMIcon.TabStop = false;
            // 
            // lbPurchase
            // 
            this.lbPurchase.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lbPurchase.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbPurchase.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.lbPurchase.Location = new System.Drawing.Point(18, 2);
            this.lbPurchase.Name = "lbPurchase";
            this.lbPurchase.Size = new System.Drawing.Size(466, 20);
            this.lbPurchase.TabIndex = 49;
            this.lbPurchase.Tag = "OptionPack";
            this.lbPurchase.Text = "lbPurchase";
            // 
            // StatusPanel
            // 
            this.StatusPanel.Controls.Add(this.lbDay);
            this.StatusPanel.Controls.Add(this.lbNum);
            this.StatusPanel.Controls.Add(this.lbExpireWarning);
            this.StatusPanel.Controls.Add(this.lbOptionPackExpired);
            this.StatusPanel.Controls.Add(this.lbExpireWarningShow);
            this.StatusPanel.Controls.Add(this.lbOptionPackStatus);
            this.StatusPanel.Location = new System.Drawing.Point(0, 2);
            this.StatusPanel.Name = "StatusPanel";
            this.StatusPanel.Size = new System.Drawing.Size(510, 60);
            this.StatusPanel.TabIndex = 80;
            // 
            // lbDay
            // 
            this.lbDay.AutoSize = true;
            this.lbDay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lbDay.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbDay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.lbDay.Location = new System.Drawing.Point(244, 30);
            this.lbDay.MaximumSize = new System.Drawing.Size(450, 0);
            this.lbDay.MinimumSize = new System.Drawing.Size(0, 15);
            this.lbDay.Name = "lbDay";
            this.lbDay.Size = new System.Drawing.Size(38, 15);
            this.lbDay.TabIndex = 72;
            this.lbDay.Tag = "";
            this.lbDay.Text = "lbDay";
            this.lbDay.Visible = false;
            // 
            // lbNum
            // 
            this.lbNum.AutoSize = true;
            this.lbNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lbNum.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbNum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.lbNum.Location = new System.Drawing.Point(191, 29);
            this.lbNum.MaximumSize = new System.Drawing.Size(450, 0);
            this.lbNum.MinimumSize = new System.Drawing.Size(0, 15);
            this.lbNum.Name = "lbNum";
            this.lbNum.Size = new System.Drawing.Size(43, 15);
            this.lbNum.TabIndex = 71;
            this.lbNum.Tag = "";
            this.lbNum.Text = "lbNum";
            this.lbNum.Visible = false;
            // 
            // lbExpireWarning
            // 
            this.lbExpireWarning.AutoSize = true;
            this.lbExpireWarning.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lbExpireWarning.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbExpireWarning.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.lbExpireWarning.Location = new System.Drawing.Point(184, 11);
            this.lbExpireWarning.MaximumSize = new System.Drawing.Size(450, 0);
            this.lbExpireWarning.MinimumSize = new System.Drawing.Size(0, 15);
            this.lbExpireWarning.Name = "lbExpireWarning";
            this.lbExpireWarning.Size = new System.Drawing.Size(128, 15);
            this.lbExpireWarning.TabIndex = 70;
            this.lbExpireWarning.Tag = "OptionPack";
            this.lbExpireWarning.Text = "lbExpireWarningShow";
            this.lbExpireWarning.Visible = false;
            // 
            // lbOptionPackExpired
            // 
            this.lbOptionPackExpired.AutoSize = true;
            this.lbOptionPackExpired.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lbOptionPackExpired.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbOptionPackExpired.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.lbOptionPackExpired.Location = new System.Drawing.Point(323, 11);
            this.lbOptionPackExpired.MaximumSize = new System.Drawing.Size(450, 0);
            this.lbOptionPackExpired.MinimumSize = new System.Drawing.Size(0, 15);
            this.lbOptionPackExpired.Name = "lbOptionPackExpired";
            this.lbOptionPackExpired.Size = new System.Drawing.Size(121, 15);
            this.lbOptionPackExpired.TabIndex = 69;
            this.lbOptionPackExpired.Tag = "OptionPack";
            this.lbOptionPackExpired.Text = "lbOptionPackExpired";
            this.lbOptionPackExpired.Visible = false;
            // 
            // lbExpireWarningShow
            // 
            this.lbExpireWarningShow.AutoSize = true;
            this.lbExpireWarningShow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lbExpireWarningShow.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbExpireWarningShow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.lbExpireWarningShow.Location = new System.Drawing.Point(18, 22);
            this.lbExpireWarningShow.MaximumSize = new System.Drawing.Size(0, 19);
            this.lbExpireWarningShow.MinimumSize = new System.Drawing.Size(0, 15);
            this.lbExpireWarningShow.Name = "lbExpireWarningShow";
            this.lbExpireWarningShow.Size = new System.Drawing.Size(128, 15);
            this.lbExpireWarningShow.TabIndex = 66;
            this.lbExpireWarningShow.Tag = "";
            this.lbExpireWarningShow.Text = "lbExpireWarningShow";
            this.lbExpireWarningShow.Visible = false;
            // 
            // lbOptionPackStatus
            // 
            this.lbOptionPackStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lbOptionPackStatus.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbOptionPackStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.lbOptionPackStatus.Location = new System.Drawing.Point(18, 2);
            this.lbOptionPackStatus.Name = "lbOptionPackStatus";
            this.lbOptionPackStatus.Size = new System.Drawing.Size(466, 17);
            this.lbOptionPackStatus.TabIndex = 65;
            this.lbOptionPackStatus.Tag = "OptionPack";
            this.lbOptionPackStatus.Text = "lbOptionPackStatus";
            this.lbOptionPackStatus.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ActivationPanel
            // 
            this.ActivationPanel.Controls.Add(this.hT_Separation1);
            this.ActivationPanel.Controls.Add(this.lbOPMsg);
            this.ActivationPanel.Controls.Add(this.lbActivationMsg);
            this.ActivationPanel.Controls.Add(this.lbtrynow);
            this.ActivationPanel.Controls.Add(this.ActivationMsg);
            this.ActivationPanel.Controls.Add(this.btnActivate);
            this.ActivationPanel.Controls.Add(this.lbActivationTitle);
            this.ActivationPanel.Location = new System.Drawing.Point(0, 213);
            this.ActivationPanel.Name = "ActivationPanel";
            this.ActivationPanel.Size = new System.Drawing.Size(510, 83);
            this.ActivationPanel.TabIndex = 79;
            // 
            // hT_Separation1
            // 
            this.hT_Separation1.BackColor = System.Drawing.Color.Transparent;
            this.hT_Separation1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hT_Separation1.BackgroundImage")));
            this.hT_Separation1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.hT_Separation1.Location = new System.Drawing.Point(18, 22);
            this.hT_Separation1.Name = "hT_Separation1";
            this.hT_Separation1.Size = new System.Drawing.Size(469, 2);
            this.hT_Separation1.TabIndex = 86;
            this.hT_Separation1.TabStop = false;
            // 
            // lbOPMsg
            // 
            this.lbOPMsg.AutoSize = true;
            this.lbOPMsg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lbOPMsg.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbOPMsg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.lbOPMsg.Location = new System.Drawing.Point(224, 87);
            this.lbOPMsg.Name = "lbOPMsg";
            this.lbOPMsg.Size = new System.Drawing.Size(57, 15);
            this.lbOPMsg.TabIndex = 85;
            this.lbOPMsg.Tag = "OptionPack";
            this.lbOPMsg.Text = "lbOPMsg";
            this.lbOPMsg.Visible = false;
            // 
            // lbActivationMsg
            // 
            this.lbActivationMsg.AutoSize = true;
            this.lbActivationMsg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lbActivationMsg.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbActivationMsg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.lbActivationMsg.Location = new System.Drawing.Point(103, 87);
            this.lbActivationMsg.Name = "lbActivationMsg";
            this.lbActivationMsg.Size = new System.Drawing.Size(91, 15);
            this.lbActivationMsg.TabIndex = 84;
            this.lbActivationMsg.Tag = "OptionPack";
            this.lbActivationMsg.Text = "lbActivationMsg";
            this.lbActivationMsg.Visible = false;
            // 
            // lbtrynow
            // 
            this.lbtrynow.AutoResizeWithText = true;
            this.lbtrynow.ButtonIcon = null;
            this.lbtrynow.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(168)))), ((int)(((byte)(168)))));
            this.lbtrynow.DocksOnTranslucentParent = false;
            this.lbtrynow.EnabledTextColor = System.Drawing.Color.White;
            this.lbtrynow.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbtrynow.ForeColor = System.Drawing.Color.White;
            this.lbtrynow.Location = new System.Drawing.Point(382, 75);
            this.lbtrynow.MaximumSize = new System.Drawing.Size(123, 0);
            this.lbtrynow.Name = "lbtrynow";
            this.lbtrynow.SetTransparency = false;
            this.lbtrynow.Size = new System.Drawing.Size(105, 26);
            this.lbtrynow.TabIndex = 83;
            this.lbtrynow.Tag = "COMMON";
            this.lbtrynow.Text = "lbtrynow";
            this.lbtrynow.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.lbtrynow.UseVisualStyleBackColor = true;
            this.lbtrynow.Click += new System.EventHandler(this.btnTrial_Click);
            this.lbtrynow.Visible = false;
            // 
            // ActivationMsg
            // 
            this.ActivationMsg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.ActivationMsg.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ActivationMsg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.ActivationMsg.Location = new System.Drawing.Point(18, 31);
            this.ActivationMsg.Name = "ActivationMsg";
            this.ActivationMsg.Size = new System.Drawing.Size(353, 71);
            this.ActivationMsg.TabIndex = 82;
            this.ActivationMsg.Tag = "";
            this.ActivationMsg.Text = "ActivationMsg";
            // 
            // btnActivate
            // 
            this.btnActivate.AutoResizeWithText = true;
            this.btnActivate.ButtonIcon = null;
            this.btnActivate.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(168)))), ((int)(((byte)(168)))));
            this.btnActivate.DocksOnTranslucentParent = false;
            this.btnActivate.EnabledTextColor = System.Drawing.Color.White;
            this.btnActivate.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnActivate.ForeColor = System.Drawing.Color.White;
            this.btnActivate.Location = new System.Drawing.Point(382, 43);
            this.btnActivate.MaximumSize = new System.Drawing.Size(123, 0);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.SetTransparency = false;
            this.btnActivate.Size = new System.Drawing.Size(105, 26);
            this.btnActivate.TabIndex = 81;
            this.btnActivate.Tag = "COMMON";
            this.btnActivate.Text = "btnActivate";
            this.btnActivate.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnActivate.UseVisualStyleBackColor = true;
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // lbActivationTitle
            // 
            this.lbActivationTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.lbActivationTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbActivationTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(41)))), ((int)(((byte)(68)))));
            this.lbActivationTitle.Location = new System.Drawing.Point(18, 2);
            this.lbActivationTitle.Name = "lbActivationTitle";
            this.lbActivationTitle.Size = new System.Drawing.Size(466, 20);
            this.lbActivationTitle.TabIndex = 79;
            this.lbActivationTitle.Tag = "OptionPack";
            this.lbActivationTitle.Text = "lbActivationTitle";
            // 
            // eDSPoweredByLogo1
            // 
            this.eDSPoweredByLogo1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.eDSPoweredByLogo1.Image = ((System.Drawing.Image)(resources.GetObject("eDSPoweredByLogo1.Image")));
            this.eDSPoweredByLogo1.Location = new System.Drawing.Point(22, 349);
            this.eDSPoweredByLogo1.Name = "eDSPoweredByLogo1";
            this.eDSPoweredByLogo1.Size = new System.Drawing.Size(94, 15);
            this.eDSPoweredByLogo1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.eDSPoweredByLogo1.TabIndex = 83;
            this.eDSPoweredByLogo1.TabStop = false;
            // 
            // OptionPackPage
            // 
            this.Controls.Add(this.MainLayout);
            this.Name = "OptionPackPage";
            this.MainLayout.ResumeLayout(false);
            this.MainLayout.PerformLayout();
            this.RemovePanel.ResumeLayout(false);
            this.RemovePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hT_Separation3)).EndInit();
            this.PurchasePanel.ResumeLayout(false);
            this.PurchasePanel.PerformLayout();
            this.DTSActivatedPanel.ResumeLayout(false);
            this.DTSActivatedPanel.PerformLayout();
            this.WMActivatedPanel.ResumeLayout(false);
            this.WMActivatedPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hT_Separation2)).EndInit();
            this.DTSTrialPanel.ResumeLayout(false);
            this.DTSTrialPanel.PerformLayout();
            this.WMTrialPanel.ResumeLayout(false);
            this.WMTrialPanel.PerformLayout();
            this.DMActivatedPanel.ResumeLayout(false);
            this.DMActivatedPanel.PerformLayout();
            this.DMTrialPanel.ResumeLayout(false);
            this.DMTrialPanel.PerformLayout();
            this.IMActivatedPanel.ResumeLayout(false);
            this.IMActivatedPanel.PerformLayout();
            this.IMTrialPanel.ResumeLayout(false);
            this.IMTrialPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DTSIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DesktopMailIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WebMailIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IMIcon)).EndInit();
            this.StatusPanel.ResumeLayout(false);
            this.StatusPanel.PerformLayout();
            this.ActivationPanel.ResumeLayout(false);
            this.ActivationPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hT_Separation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eDSPoweredByLogo1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel MainLayout;
        private System.Windows.Forms.Panel DTSActivatedPanel;
        private EDS.Windows.Forms.eDSLabel DTSActivated;
        private System.Windows.Forms.Panel DTSTrialPanel;
        private EDS.Windows.Forms.eDSMngrNormalLabel DTSMore;
        private EDS.Windows.Forms.eDSMngrNormalLabel DTSBuy;
        private System.Windows.Forms.Panel WMActivatedPanel;
        private EDS.Windows.Forms.eDSLabel WMActivated;
        private System.Windows.Forms.Panel WMTrialPanel;
        private EDS.Windows.Forms.eDSMngrNormalLabel WMMore;
        private EDS.Windows.Forms.eDSMngrNormalLabel WMBuy;
        private System.Windows.Forms.Panel DMActivatedPanel;
        private EDS.Windows.Forms.eDSLabel DMActivated;
        private System.Windows.Forms.Panel DMTrialPanel;
        private EDS.Windows.Forms.eDSMngrNormalLabel DMMore;
        private EDS.Windows.Forms.eDSMngrNormalLabel DMBuy;
        private EDS.Windows.Forms.eDSLabel lbActivated;
        private EDS.Windows.Forms.eDSLabel lbMoreInfo;
        private EDS.Windows.Forms.eDSLabel lbBuy;
        private EDS.Windows.Forms.eDSLabel lbExpireWarningShow;
        private EDS.Windows.Forms.eDSLabel lbOptionPackStatus;
        private System.Windows.Forms.Panel IMActivatedPanel;
        private EDS.Windows.Forms.eDSLabel IMActivated;
        private System.Windows.Forms.Panel IMTrialPanel;
        private EDS.Windows.Forms.eDSMngrNormalLabel IMMore;
        private EDS.Windows.Forms.eDSMngrNormalLabel IMBuy;
        private EDS.Windows.Forms.eDSLabel lbDesktopSearchProduct;
        private EDS.Windows.Forms.eDSLabel lbDesktopMailProduct;
        private EDS.Windows.Forms.eDSLabel lbWebMailProduct;
        private EDS.Windows.Forms.eDSLabel lbIMProduct;
        private System.Windows.Forms.PictureBox DTSIcon;
        private System.Windows.Forms.PictureBox DesktopMailIcon;
        private System.Windows.Forms.PictureBox WebMailIcon;
        private System.Windows.Forms.PictureBox IMIcon;
        private EDS.Windows.Forms.eDSLabel lbPurchase;
        private System.Windows.Forms.Panel ActivationPanel;
        private EDS.Windows.Forms.eDSButton lbtrynow;
        private EDS.Windows.Forms.eDSLabel ActivationMsg;
        private EDS.Windows.Forms.eDSButton btnActivate;
        private EDS.Windows.Forms.eDSLabel lbActivationTitle;
        private System.Windows.Forms.Panel PurchasePanel;
        private System.Windows.Forms.Panel StatusPanel;
        private EDS.Windows.Forms.eDSLabel lbActivationMsg;
        private EDS.Windows.Forms.eDSLabel lbOptionPackExpired;
        private EDS.Windows.Forms.eDSSeparation hT_Separation2;
        private EDS.Windows.Forms.eDSSeparation hT_Separation1;
        private EDS.Windows.Forms.eDSLabel lbOPMsg;
        private System.Windows.Forms.Panel RemovePanel;
        private EDS.Windows.Forms.eDSMngrNormalLabel lbRemoveOP;
        private EDS.Windows.Forms.eDSSeparation hT_Separation3;
        private EDS.Windows.Forms.eDSLabel lbExpireWarning;
        private EDS.Windows.Forms.eDSLabel lbDay;
        private EDS.Windows.Forms.eDSLabel lbNum;
        private EDS.Windows.Forms.eDSPoweredByLogo eDSPoweredByLogo1;
    }
}
