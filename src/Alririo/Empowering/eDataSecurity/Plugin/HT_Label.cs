/*
 * A label whose colours are pinned: the foreground comes from the current product series and the
 * background stays transparent. Every change of fore colour, back colour or parent calls
 * UpdateColor, which writes both values back, so colours set from outside are overwritten.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alririo.Empowering.eDataSecurity.Plugin
{
    /// <summary>
    /// HT風格Label
    /// </summary>
    public class HT_Label : System.Windows.Forms.Label
    {
        private Color EnforceForeColor = Color.Black;
        private Color EnforceBackColor = Color.Transparent;
        public HT_Label() 
        {           
            InitializeComponent();

            // Runs after InitializeComponent has set ForeColor to black, so UpdateColor below
            // replaces that with the series colour.
            EnforceForeColor = GetCurrentSeriesForeColor();          

            UpdateColor();
        }

        private void HT_Label_BackColorChanged(object sender, EventArgs e)
        {
            UpdateColor();
        }

        private void HT_Label_ParentChanged(object sender, EventArgs e)
        {
            UpdateColor();
        }

        private void HT_Label_ForeColorChanged(object sender, EventArgs e)
        {
            UpdateColor();
        }

        private void UpdateColor()
        {
            // Assigning inside the change handlers does not loop, because Control's colour setters
            // raise their change events only when the value actually differs.
            ForeColor = EnforceForeColor;
            BackColor = EnforceBackColor;
        }

        private Color GetCurrentSeriesForeColor()
        {
            //TravelMate or Default
            if (AlririoModel.CurrentSeries == AlririoModel.Series.TravelMate)
            {
                return Color.FromArgb(3, 62, 104);
            }
            
            //Aspire
            return Color.FromArgb(0, 0, 0);            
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
            this.BackColor = System.Drawing.Color.Transparent;
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.ParentChanged += new System.EventHandler(this.HT_Label_ParentChanged);
            this.ForeColorChanged += new System.EventHandler(this.HT_Label_ForeColorChanged);
            this.BackColorChanged += new System.EventHandler(this.HT_Label_BackColorChanged);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
