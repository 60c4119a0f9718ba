/*
 * A hand-cursor label that changes text colour under the mouse: light blue while hovering and a
 * series-dependent resting colour otherwise. The constructor chooses the resting colour,
 * MouseLeave, ParentChanged and SizeChanged all restore it through RunEdsAp_MouseLeave, and
 * BackColorChanged forces the background back to transparent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alririo.Empowering.eDataSecurity.Plugin.TordeRio
{
    /// <summary>
    /// 執行eDS AP的控制項
    /// </summary>
    public class RunEdsApLabel : Alririo.Empowering.Windows.Forms.Label
    {
        private readonly Color LabelMouseHoverColor = Color.FromArgb(28, 193, 234);
        /// <summary>
        /// Readonly, yet assigned again in the constructor, which C# allows; the value here is only
        /// the starting TravelMate blue.
        /// </summary>
        private readonly Color LabelMouseLeaveColor = Color.FromArgb(3, 62, 104);

        public RunEdsApLabel()
        {
            InitializeComponent();

            if (AlririoModel.CurrentSeries == AlririoModel.Series.TravelMate)
            {
                LabelMouseLeaveColor = Color.FromArgb(3, 62, 104);
            }
            else
            {
                LabelMouseLeaveColor = Color.Black;
            }

            // Applies the resting colour straight away, since InitializeComponent left the
            // TravelMate blue even for Aspire.
            RunEdsAp_MouseLeave(null, null);
        }

        private void RunEdsAp_MouseHover(object sender, EventArgs e)
        {
            // MouseHover fires only after the pointer rests on the label for a moment, so the
            // hover colour appears with a short delay rather than on entry.
            ForeColor = LabelMouseHoverColor;
        }
        private void RunEdsAp_MouseLeave(object sender, EventArgs e)
        {
            ForeColor = LabelMouseLeaveColor;
        }
        private void RunEdsApLabel_BackColorChanged(object sender, EventArgs e)
        {
            BackColor = Color.Transparent;
        }

        private void RunEdsApLabel_ParentChanged(object sender, EventArgs e)
        {
            RunEdsAp_MouseLeave(null, null);
        }

        private void RunEdsApLabel_ForeColorChanged(object sender, EventArgs e)
        {  
        }

        private void RunEdsApLabel_SizeChanged(object sender, EventArgs e)
        {
            RunEdsAp_MouseLeave(null, null);
        }

        #region 元件設計工具所產生的程式碼

        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackColor = Color.Transparent;
            this.Cursor = Cursors.Hand;
            this.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.ForeColor = Color.FromArgb(3, 62, 104);
            this.MouseLeave += new EventHandler(this.RunEdsAp_MouseLeave);
            this.ParentChanged += new EventHandler(this.RunEdsApLabel_ParentChanged);
            this.ForeColorChanged += new EventHandler(this.RunEdsApLabel_ForeColorChanged);
            this.BackColorChanged += new EventHandler(this.RunEdsApLabel_BackColorChanged);
            this.MouseHover += new EventHandler(this.RunEdsAp_MouseHover);
            this.SizeChanged += new EventHandler(this.RunEdsApLabel_SizeChanged);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
