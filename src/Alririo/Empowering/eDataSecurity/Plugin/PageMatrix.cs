/*
 * Hosts a set of function pages, each reached through a radio-style button, and shows one page at
 * a time. Create runs a chain of environment checks before it builds the control, and the
 * constructor registers three buttons, the first of them serving as the initial page. On load the
 * control enables or disables all pages by TPM state, shows the initial page, and hooks the
 * grandparent form's closing event so any page can cancel closing. Observer passes each message on
 * to every registered page.
 */
using Alririo.Empowering.Windows.Forms;
using Alririo.Empowering.eDataSecurity;
using Alririo.Empowering.eDataSecurity.Plugin.Properties;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Alririo.Empowering.eDataSecurity.Plugin
{
	public class PageMatrix : Alririo.Empowering.Windows.Forms.UserControl
	{
		private readonly FunctionButton InitPage;

		public ArrayList FunBtnArray = new ArrayList();

		private FunctionButton NowPage;

		private IContainer components;


		/// <summary>
		/// Returns null instead of a control when any precondition check fails, so callers must
		/// test the result.
		/// </summary>
		public static PageMatrix Create()
		{
			if (!PageMatrix.CreateVerify())
			{
				return null;
			}
			return new PageMatrix();
		}

		/// <summary>
		/// Checks run in order and stop at the first failure, and most failing branches report an
		/// error or notify the loader before returning false. Any exception also yields false. The
		/// enable flag is set only after every earlier check has passed.
		/// </summary>
		private static bool CreateVerify()
		{
			bool result;
			try
			{
				if (!ApFinder.IsRunning(ApFinder.AP.LOADER))
				{
					PluginException.ShowErrMsg(IntPtr.Zero, (int)PluginException.MsgMap.REBOOT_AND_REINATALL, (uint)PluginException.ErrType.LoaderCheck);
					result = false;
				}
				else if (eDataSecurity.IsFirstRun())
				{
					// On first run the loader is notified to start setup, and no control is built.
					PlatformInvoke.Notify_eDSLoader(PlatformInvoke.NotifyAction.FirstSetup, PlatformInvoke.NotifyKind.Post);
					result = false;
				}
				else if (!eDataSecurity.IsINIFileExists())
				{
					PluginException.ShowINIError();
					result = false;
				}
				else if (ApFinder.CheckEDSAllApRunning(IntPtr.Zero, ApFinder.CheckEnum.ShowErr | ApFinder.CheckEnum.FES | ApFinder.CheckEnum.ManageRegistry))
				{
					// Here a true result from the running check counts as a failure.
					result = false;
				}
				else if (!eDataSecurity.IsKeyStoreExist())
				{
					PluginException.ShowErrMsg(IntPtr.Zero, (int)PluginException.MsgMap.REBOOT_AND_REINATALL, (uint)PluginException.ErrType.KeyStoreNotExist);
					result = false;
				}
				else if (!eDataSecurity.SetEnableFlag(true))
				{
					// A false return from setting the enable flag is reported under its own error
					// type.
					PluginException.ShowErrMsg(IntPtr.Zero, (int)PluginException.MsgMap.REBOOT_AND_REINATALL, (uint)PluginException.ErrType.EnableFlag);
					result = false;
				}
				else
				{
					result = true;
				}
			}
			catch
			{
				result = false;
			}
			return result;
		}

		private PageMatrix()
		{
			try
			{
				this.InitializeComponent();
				// Only the first button is kept as InitPage, which Load later clicks. If any step
				// here throws, the control keeps whichever buttons were added before the failure.
				this.InitPage = this.AddFunction(new FunctionButton(Resources.SecureDiscIcon_D, Resources.SecureDiscIcon_H, Resources.SecureDiscIcon_N, Resources.SecureDiscIcon_P, IniFile.get_INIValue("eDSmanager", "lbSecureDisk"), new PSDPage()));
				this.AddFunction(new FunctionButton(Resources.SecureSearch_D, Resources.SecureSearch_H, Resources.SecureSearch_N, Resources.SecureSearch_P, IniFile.get_INIValue("eDSmanager", "lbSecuritySettings"), new PasswordPage()));
				this.AddFunction(new FunctionButton(Resources.Security_D, Resources.Security_H, Resources.Security_N, Resources.Security_P, IniFile.get_INIValue("TPM", "lbTPMSetting"), new TPMPage()));
			}
			catch
			{
			}
		}

		/// <summary>
		/// Places the page, not the button, in Controls and records the button in FunBtnArray,
		/// which every later loop walks.
		/// </summary>
		private FunctionButton AddFunction(FunctionButton fb)
		{
			fb.Click += new EventHandler(this.Page_Click);
			fb.Disposed += new EventHandler(this.FunctionButton_Disposed);
			base.Controls.Add(fb.Page);
			this.FunBtnArray.Add(fb);
			return fb;
		}

		private void FunctionButton_Disposed(object sender, EventArgs e)
		{
			try
			{
				// Removing disposed buttons keeps the later loops from touching them.
				this.FunBtnArray.Remove(sender);
			}
			catch
			{
			}
		}

		private void PageMatrix_Load(object sender, EventArgs e)
		{
			try
			{
				this.UpdateEnable();
				// NowPage is still null here, so Equals returns false and the normal selection
				// path shows the initial page.
				this.Page_Click(this.InitPage, null);
				// If the control is not hosted two levels below a Form, closing is not hooked and
				// pages get no chance to cancel it.
				if (base.Parent != null && base.Parent.Parent != null && base.Parent.Parent is Form)
				{
					((Form)base.Parent.Parent).FormClosing += new FormClosingEventHandler(this.PageMatrix_FormClosing);
				}
			}
			catch
			{
			}
		}

		private void PageMatrix_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				// Every page is asked even after one refuses, and a single false from Close_Event
				// cancels the closing.
				foreach (FunctionButton functionButton in this.FunBtnArray)
				{
					if (functionButton.Page != null && !functionButton.Page.Close_Event())
					{
						e.Cancel = true;
					}
				}
			}
			catch
			{
			}
		}

		public void Close_BaseMatrix()
		{
			try
			{
				// Closing this form runs the handler hooked in Load, so pages may still cancel.
				if (base.Parent != null && base.Parent.Parent != null && base.Parent.Parent is Form)
				{
					((Form)base.Parent.Parent).Close();
				}
			}
			catch
			{
			}
		}

		public bool Observer(Message Msg)
		{
			try
			{
				foreach (FunctionButton functionButton in this.FunBtnArray)
				{
					if (functionButton.Page != null)
					{
						functionButton.Page.Observer(Msg);
					}
				}
			}
			catch
			{
			}
			// Always reports the message as unhandled, whatever the pages do.
			return false;
		}

		private void UpdateEnable()
		{
			try
			{
				// Pages stay enabled only when the TPM check returns true, and an exception also
				// disables them.
				if (!eDataSecurity.IsTPMInitialAndEnable())
				{
					this.SetEnable(false);
				}
				else
				{
					this.SetEnable(true);
				}
			}
			catch
			{
				this.SetEnable(false);
			}
		}

		private void SetEnable(bool _Enable)
		{
			try
			{
				base.Enabled = _Enable;
				foreach (FunctionButton functionButton in this.FunBtnArray)
				{
					if (functionButton.Page != null)
					{
						functionButton.Page.Enabled = _Enable;
					}
				}
			}
			catch
			{
				// If enabling fails partway, the control and every page are disabled so none is
				// left half-enabled.
				base.Enabled = false;
				foreach (FunctionButton functionButton in this.FunBtnArray)
				{
					if (functionButton.Page != null)
					{
						functionButton.Page.Enabled = false;
					}
				}
			}
		}

		private void Page_Click(object sender, EventArgs e)
		{
			try
			{
				FunctionButton functionButton = null;
				if (sender != null && sender is FunctionButton)
				{
					functionButton = (FunctionButton)sender;
				}
				else
				{
					return;
				}
				// Clicking the current button does nothing.
				if (!sender.Equals(this.NowPage))
				{
					foreach (FunctionButton functionButton2 in this.FunBtnArray)
					{
						// A visible page may refuse to hide. The check marks then return to the
						// current button, and the switch is abandoned.
						if (functionButton2.Page.Visible && !functionButton2.Page.Hide_Event())
						{
							this.NowPage.Checked = true;
							functionButton.Checked = false;
							return;
						}
					}
					// The new page is shown only after every visible page has agreed to hide.
					functionButton.Page.Show_Event();
					functionButton.Checked = true;
					this.NowPage = functionButton;
				}
			}
			catch
			{
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			base.SuspendLayout();
			base.AutoScaleMode = AutoScaleMode.None;
			base.Name = "PageMatrix";
			base.Size = new Size(512, 476);
			this.Load += new EventHandler(this.PageMatrix_Load);
			base.ResumeLayout(false);
		}
	}
}
