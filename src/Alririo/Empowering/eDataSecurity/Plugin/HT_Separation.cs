/*
 * A thin divider drawn as a stretched, series-specific image over a transparent background.
 * SizeChanged snaps the height back to 2 pixels and reloads the image, ParentChanged reloads and
 * re-checks the size, and LoadBackgroundImage re-applies transparency and stretch layout after
 * swapping the image. The handlers call one another directly with null arguments, so none of them
 * reads sender or e.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alririo.Empowering.eDataSecurity.Plugin
{
    /// <summary>
    /// 分界線panel控制項
    /// 多載繼承自PictureBox
    /// </summary>
    public class HT_Separation : PictureBox
    {
        /* -------------
         * 全域常數宣告
         * -------------*/
        private const int EnforceHeight = 2;
        private const ImageLayout EnforceBackgroundImageLayout = ImageLayout.Stretch;

        private readonly Color EnforceBackColor = Color.Transparent;

        /* ------------------
         * 控制項事件處理
         * ------------------*/

        public HT_Separation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 更新BackgroundImage的來源
        /// </summary>
        public void LoadBackgroundImage()
        {          
            // The old image is disposed only after its replacement is assigned, so the control is
            // never left holding a disposed image.
            Image previous = BackgroundImage;
            if (AlririoModel.CurrentSeries == AlririoModel.Series.TravelMate)
            {
                BackgroundImage = Properties.Resources.Separation_TravelMate;
            }
            else
            {
                BackgroundImage = Properties.Resources.Separation_Aspire;
            }
            // Called directly instead of waiting for events, so the transparent back colour and
            // Stretch layout are re-applied each time the image changes.
            HT_Separation_BackColorChanged(null, null);
            HT_Separation_BackgroundImageLayoutChanged(null, null);
            if (previous != null)
                previous.Dispose();
        }
        
        /// <summary>
        /// 控制項大小改變後
        /// 強制重新計算大小
        /// </summary>
        private void HT_Separation_SizeChanged(object sender, EventArgs e)
        {
            // Setting Height raises SizeChanged again inside this call; on that nested pass the
            // height already equals 2, so it only reloads the image. A resize to 10 pixels
            // therefore ends at 2 and loads the image twice.
            if (Height != EnforceHeight)
            {
                Height = EnforceHeight;
            }
            LoadBackgroundImage(); 
        }
        
        private void HT_Separation_BackgroundImageLayoutChanged(object sender, EventArgs e)
        {
            BackgroundImageLayout = EnforceBackgroundImageLayout;
        }

        private void HT_Separation_BackColorChanged(object sender, EventArgs e)
        {
            BackColor = EnforceBackColor;
        }

        private void HT_Separation_ParentChanged(object sender, EventArgs e)
        {
            LoadBackgroundImage();
            HT_Separation_SizeChanged(null, null);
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
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // HT_Separation
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayoutChanged += new System.EventHandler(this.HT_Separation_BackgroundImageLayoutChanged);
            this.ParentChanged += new System.EventHandler(this.HT_Separation_ParentChanged);
            this.BackColorChanged += new System.EventHandler(this.HT_Separation_BackColorChanged);
            this.SizeChanged += new System.EventHandler(this.HT_Separation_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
