/*
 * Picture box that shows the logo image with a hand cursor and, when clicked, calls
 * eDataSecurity.Visit_egisWebSite.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Alririo.Empowering.eDataSecurity.Plugin.Properties;

namespace Alririo.Empowering.eDataSecurity.Plugin
{
    /// <summary>
    /// A pictiure box that can link to Egis web site.
    /// </summary>
    public class IxtaToLink : PictureBox
    {
        private System.ComponentModel.IContainer components;

        public IxtaToLink()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoSize is set after Size, so the box ends up sized to the image rather than 120 by 30.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // IxtaTo
            // 
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Image = Resources.Power_by_egis;
            this.Size = new System.Drawing.Size(120, 30);
            this.Click += IxtaTo_Click;
            this.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        private void IxtaTo_Click(object sender, EventArgs e)
        {
            Alririo.Empowering.eDataSecurity.Plugin.eDataSecurity.Visit_egisWebSite();
        }

    }
}
