/*
 * Base form for plugin widgets that exposes virtual Load, Show, Hide and Close hooks and a message
 * Observer for subclasses to override. The form's Load event is routed to Load_Event, and the
 * Show, Hide and Close hooks wrap the matching base form calls and report true.
 */
using System;
using System.Windows.Forms;

namespace Egis.eDataSecurity.Plugin
{
    public class BaseWidget : Alririo.Empowering.Windows.Forms.BaseWidget
    {
        /// <summary>
        /// Holds designer components; it is created in InitializeComponent and released by Dispose
        /// only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "BaseWidget";
            this.Load += new System.EventHandler(this.BaseWidget_Load);
        }

        #endregion

        public BaseWidget()
        {
            InitializeComponent();
        }

        #region public function

        #region eDataSecurity Standartd APIs

        /// <summary>
        /// Called from the form's Load event; the default does nothing and succeeds.
        /// </summary>
        public virtual bool Load_Event()
        {
            return true;
        }

        public virtual bool Show_Event()
        {
            base.Show();
            return true;
        }

        public virtual bool Hide_Event()
        {
            base.Hide();
            return true;
        }

        public virtual bool Close_Event()
        {
            base.Close();
            return true;
        }

        /// <summary>
        /// The default returns false for every message.
        /// </summary>
        public virtual bool Observer(Message Msg)
        {
            return false;
        }
        #endregion eDataSecurity Standartd APIs

        #endregion public function

        #region self event
        private void BaseWidget_Load(Object sender, EventArgs e)
        {
            Load_Event();
        }
        #endregion self event

    }
}
