/*
 * A text box, built on Alririo.Empowering.Windows.Forms.TextBox, whose text colour is fixed by the
 * current product series. UpdateColor runs after construction and on every parent or fore colour
 * change, so any other colour assigned from outside is replaced at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Alririo.Empowering.Windows.Forms;

namespace Alririo.Empowering.eDataSecurity.Plugin
{
    /// <summary>
    /// HT風格的TextBox
    /// 我們繼承的是原廠客製化的TextBox
    /// </summary>
    public class HT_TextBox : Alririo.Empowering.Windows.Forms.TextBox
    {
        public HT_TextBox()
        {
            // InitializeComponent sets the TravelMate blue, and UpdateColor then switches it to
            // black when the series is Aspire.
            InitializeComponent();
            UpdateColor();
           
        }

        #region Private Method
        private Color GetCurrentSeriesForeColor()
        {
            if (AlririoModel.CurrentSeries == AlririoModel.Series.TravelMate)
            {
                return Color.FromArgb(3, 62, 104); //TravelMate-Default
            }
            return Color.FromArgb(0, 0, 0); //Aspire
        }
        #endregion

        #region ValueChanged Event
        private void HT_TextBox_ParentChanged(object sender, EventArgs e)
        {
            UpdateColor();
        }

        private void HT_TextBox_ForeColorChanged(object sender, EventArgs e)
        {            
            UpdateColor();
        }

        private void UpdateColor()
        {
            // Writing ForeColor from the ForeColorChanged handler stops after one pass as long as
            // the setter raises the event only on a real change, as Control's does, since the
            // second assignment carries the same value.
            ForeColor = GetCurrentSeriesForeColor();
        }
        #endregion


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
            this.ForeColor = Color.FromArgb(3, 62, 104);
            this.ParentChanged += new System.EventHandler(this.HT_TextBox_ParentChanged);
            this.ForeColorChanged += new System.EventHandler(this.HT_TextBox_ForeColorChanged);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
