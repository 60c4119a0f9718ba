/*
 * Gives plugin windows a form base whose Load event calls the overridable Load_Event. Show_Event,
 * Hide_Event and Close_Event wrap the base Show, Hide and Close and return true, and Observer
 * returns false unless a subclass overrides it.
 */
namespace Alririo.Empowering.eDataSecurity.Plugin
{
    using System;
    using System.Windows.Forms;

    public class BaseWidget : Alririo.Empowering.Windows.Forms.BaseWidget
    {
        private System.ComponentModel.IContainer components;

        public BaseWidget()
        {
            this.InitializeComponent();
        }

        public virtual bool Close_Event()
        {
            base.Close();
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            // The container is created in InitializeComponent, so this check only matters if
            // disposal runs before the constructor finishes.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public virtual bool Hide_Event()
        {
            base.Hide();
            return true;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            base.AutoScaleMode = AutoScaleMode.None;
            base.Name = "BaseWidget";
            base.Load += new EventHandler(this.BaseWidget_Load);
        }

        public virtual bool Load_Event()
        {
            return true;
        }

        /// <summary>
        /// The base class handles no message; subclasses that react to messages override this.
        /// </summary>
        public virtual bool Observer(Message Msg)
        {
            return false;
        }

        public virtual bool Show_Event()
        {
            base.Show();
            return true;
        }

        /// <summary>
        /// The virtual call means a subclass's Load_Event runs when the form loads; its return
        /// value is ignored.
        /// </summary>
        private void BaseWidget_Load(object sender, EventArgs e)
        {
            this.Load_Event();
        }
    }
}
