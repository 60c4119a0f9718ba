/*
 * Asks for the supervisor password, checks it through keyManager.dll and, if it is accepted, hands
 * it to FingerprintLibrary.dll so enrolled fingerprints can stand in for it. The constructor
 * builds the controls, replaces label and button texts from the language INI file, and wraps the
 * title if the translation is too wide. OK or Enter runs lbOK_Click, which calls CheckPassword
 * first and registers the password only when that returns true. All message texts also come from
 * the INI file. A wrong or rejected password leaves the dialog open with the box cleared, while
 * any registration attempt ends by closing it.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Alririo.Empowering.Windows.Forms;
using Label = System.Windows.Forms.Label;
using MessageBox = Alririo.Empowering.Windows.Forms.MessageBox;

#endregion

namespace Alririo.Empowering.eDataSecurity.Plugin.FingerPrint
{
    public class FingerPrintSetSuPswdForm : Dialog
    {
        #region Defines

        private const uint HT_Success = 0;
        private const uint HT_ERROR = 1;

        private const uint HT_TRUE = 1;
        private const uint HT_FALSE = 0;

        private const uint HTKM_SupervisorKey = 0;
        private const uint HTKM_UserKey = 1;
        private const uint HTKM_DefaultKey = 2;
        private const uint HTKM_SecurceDiskKey = 3;

        /// <summary>
        /// Result code from HTKM_CheckPassword for a wrong password; CheckPassword shows the
        /// wrong-password text for it and a generic error for any other nonzero code.
        /// </summary>
        private const uint HTKM_PasswordNotMatch = 2001;

        #endregion

        #region Mebers

        private IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private Alririo.Empowering.Windows.Forms.PictureBox pictureBox3;
        private Alririo.Empowering.Windows.Forms.Button lbOK;
        private Alririo.Empowering.Windows.Forms.Button lbCancel;
        private Alririo.Empowering.Windows.Forms.TextBox txtPassword;
        private Label lbFPRegSuPswdTitle;
        private Label lbEnterSuPswd;
        private Label lbNote;
        private Label stFPRegSuPswdInfo;

        #endregion

        #region KeyManager

        /// <summary>
        /// Strings are marshalled as UTF-16, so the length argument is the character count; the
        /// last argument selects which key the password is compared against.
        /// </summary>
        [DllImport("keyManager.dll", EntryPoint = "HTKM_CheckPasswordW", CharSet = CharSet.Unicode)]
        private static extern UInt32 HTKM_CheckPassword
            (
             string password,
             UInt32 passwordLength,
             UInt32 keyKind
            );

        #endregion

        #region FingerPrint

        /// <summary>
        /// The password is marshalled as ANSI text in the system code page; lbOK_Click treats a
        /// return of 0 as success.
        /// </summary>
        [DllImport("FingerprintLibrary.dll", EntryPoint = "HTFP_SetSuPwd", CharSet = CharSet.Ansi)]
        private static extern Int32 HTFP_SetSuPwd(string lpEncryptedPwd);

        #endregion

        #region Construtor

        public FingerPrintSetSuPswdForm()
        {
            InitializeComponent();

            LanguageUpdate();
            // The title is AutoSize, so its width follows the localized text. At 360 pixels or
            // more it is fixed at 350 by 40 so it wraps onto two lines, and the separator strip at
            // y 64 is hidden because the second line would cover it.
            if (lbFPRegSuPswdTitle.Width >= 360)
            {
                lbFPRegSuPswdTitle.AutoSize = false;
                lbFPRegSuPswdTitle.Height = 40;
                lbFPRegSuPswdTitle.Width = 350;
                pictureBox2.Visible = false;
            }
        }

        #endregion

        #region Member functions

        /// <summary>
        /// Each label or button takes the first non-empty value stored under its control name in
        /// the COMMON, eDSmanager and FingerPrint sections, in that order. For example, lbOK is
        /// looked up as COMMON/lbOK first; if all three sections are empty, the designer text
        /// stays.
        /// </summary>
        private void LanguageUpdate()
        {
            var ini = new IniFile();

            String controlName = "";
            String StrValue = "";


            Control readControl = this;

            // The walk starts at the form itself, which matches none of the types, then follows
            // tab order through GetNextControl, so the loop runs one more time than the number of
            // child controls.
            for (int i = 0; i <= Controls.Count; i++)
            {
                controlName = readControl.Name;

                // Types are compared by their exact full names, so the text box, the picture boxes
                // and any derived classes keep their texts.
                if (readControl.GetType().ToString() == "Alririo.Empowering.Windows.Forms.Button" ||
                    readControl.GetType().ToString() == "Alririo.Empowering.Windows.Forms.Label" ||
                    readControl.GetType().ToString() == "System.Windows.Forms.Label")
                {
                    StrValue = ini.IniReadValue("COMMON", controlName);
                    if (StrValue == "")
                    {
                        StrValue = ini.IniReadValue("eDSmanager", controlName);
                        if (StrValue == "")
                        {
                            StrValue = ini.IniReadValue("FingerPrint", controlName);
                            if (StrValue != "")
                            {
                                readControl.Text = StrValue;
                            }
                        }
                        else
                        {
                            readControl.Text = StrValue;
                        }
                    }
                    else
                    {
                        readControl.Text = StrValue;
                    }
                }

                readControl = GetNextControl(readControl, true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton makes Enter run lbOK_Click, and CancelButton makes Esc close the dialog.
        /// MaxLength caps the password at 12 characters, and TabIndex 0 gives the password box the
        /// first focus.
        /// </summary>
        private void InitializeComponent()
        {
	    var resources = new System.Resources.ResourceManager(typeof(FingerPrintSetSuPswdForm));
            this.lbOK = new Alririo.Empowering.Windows.Forms.Button();
            this.lbCancel = new Alririo.Empowering.Windows.Forms.Button();
            this.txtPassword = new Alririo.Empowering.Windows.Forms.TextBox();
            this.lbFPRegSuPswdTitle = new System.Windows.Forms.Label();
            this.lbEnterSuPswd = new System.Windows.Forms.Label();
            this.lbNote = new System.Windows.Forms.Label();
            this.stFPRegSuPswdInfo = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new Alririo.Empowering.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // m_btnClose
            // 
            this.m_btnClose.Location = new System.Drawing.Point(414, 10);
            this.m_btnClose.Name = "m_btnClose";
            // 
            // m_btnHelp
            // 
            this.m_btnHelp.Name = "m_btnHelp";
            // 
            // m_btnMin
            // 
            this.m_btnMin.Name = "m_btnMin";
            // 
            // lbOK
            // 
            this.lbOK.AutoResizeWithText = true;
            this.lbOK.ButtonIcon = null;
            this.lbOK.DisableTextColor = System.Drawing.Color.FromArgb(168, 168, 168);
            this.lbOK.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lbOK.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lbOK.Location = new System.Drawing.Point(176, 336);
            this.lbOK.Name = "lbOK";
            this.lbOK.Size = new System.Drawing.Size(105, 26);
            this.lbOK.TabIndex = 1;
            this.lbOK.Text = "OK";
            this.lbOK.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.lbOK.Click += new System.EventHandler(this.lbOK_Click);
            // 
            // lbCancel
            // 
            this.lbCancel.AutoResizeWithText = true;
            this.lbCancel.ButtonIcon = null;
            this.lbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.lbCancel.DisableTextColor = System.Drawing.Color.FromArgb(168, 168, 168);
            this.lbCancel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lbCancel.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.lbCancel.Location = new System.Drawing.Point(288, 336);
            this.lbCancel.Name = "lbCancel";
            this.lbCancel.Size = new System.Drawing.Size(105, 26);
            this.lbCancel.TabIndex = 2;
            this.lbCancel.Text = "Cancel";
            this.lbCancel.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.lbCancel.Click += new System.EventHandler(this.lbCancel_Click);
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.txtPassword.Location = new System.Drawing.Point(120, 136);
            this.txtPassword.MaxLength = 12;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(200, 21);
            this.txtPassword.TabIndex = 0;
            this.txtPassword.Text = "";
            // 
            // lbFPRegSuPswdTitle
            // 
            this.lbFPRegSuPswdTitle.AutoSize = true;
            this.lbFPRegSuPswdTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFPRegSuPswdTitle.Location = new System.Drawing.Point(32, 48);
            this.lbFPRegSuPswdTitle.Name = "lbFPRegSuPswdTitle";
            this.lbFPRegSuPswdTitle.Size = new System.Drawing.Size(281, 17);
            this.lbFPRegSuPswdTitle.TabIndex = 4;
            this.lbFPRegSuPswdTitle.Text = "Register Supervisor Password with Fingerprint";
            // 
            // lbEnterSuPswd
            // 
            this.lbEnterSuPswd.AutoSize = true;
            this.lbEnterSuPswd.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEnterSuPswd.Location = new System.Drawing.Point(120, 96);
            this.lbEnterSuPswd.Name = "lbEnterSuPswd";
            this.lbEnterSuPswd.Size = new System.Drawing.Size(145, 17);
            this.lbEnterSuPswd.TabIndex = 5;
            this.lbEnterSuPswd.Text = "Enter Superior Password:";
            // 
            // lbNote
            // 
            this.lbNote.AutoSize = true;
            this.lbNote.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNote.Location = new System.Drawing.Point(32, 168);
            this.lbNote.Name = "lbNote";
            this.lbNote.Size = new System.Drawing.Size(36, 17);
            this.lbNote.TabIndex = 6;
            this.lbNote.Text = "Note:";
            // 
            // stFPRegSuPswdInfo
            // 
            this.stFPRegSuPswdInfo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stFPRegSuPswdInfo.Location = new System.Drawing.Point(120, 200);
            this.stFPRegSuPswdInfo.Name = "stFPRegSuPswdInfo";
            this.stFPRegSuPswdInfo.Size = new System.Drawing.Size(272, 128);
            this.stFPRegSuPswdInfo.TabIndex = 7;
            this.stFPRegSuPswdInfo.Text = "Supervisor Password will be registered with enrolled fingerprints to allow its au" +
    "thentication replaced by a fingerprint.";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(32, 184);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(352, 8);
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(32, 64);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(352, 8);
            this.pictureBox2.TabIndex = 9;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(32, 96);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(48, 48);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox3.TabIndex = 10;
            this.pictureBox3.TabStop = false;
            // 
            // FingerPrintSetSuPswdForm
            // 
            this.AcceptButton = this.lbOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.lbCancel;
            this.CaptionFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point);
            this.ClientSize = new System.Drawing.Size(416, 384);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.stFPRegSuPswdInfo);
            this.Controls.Add(this.lbNote);
            this.Controls.Add(this.lbEnterSuPswd);
            this.Controls.Add(this.lbFPRegSuPswdTitle);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lbCancel);
            this.Controls.Add(this.lbOK);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FingerPrintSetSuPswdForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Alririo eDataSecurity Management";
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.pictureBox2, 0);
            this.Controls.SetChildIndex(this.lbOK, 0);
            this.Controls.SetChildIndex(this.lbCancel, 0);
            this.Controls.SetChildIndex(this.txtPassword, 0);
            this.Controls.SetChildIndex(this.lbFPRegSuPswdTitle, 0);
            this.Controls.SetChildIndex(this.lbEnterSuPswd, 0);
            this.Controls.SetChildIndex(this.lbNote, 0);
            this.Controls.SetChildIndex(this.stFPRegSuPswdInfo, 0);
            this.Controls.SetChildIndex(this.pictureBox3, 0);
            this.Controls.SetChildIndex(this.m_btnClose, 0);
            this.Controls.SetChildIndex(this.m_btnMin, 0);
            this.Controls.SetChildIndex(this.m_btnHelp, 0);
            this.ResumeLayout(false);

        }

        #endregion

        #region Methods

        private void lbCancel_Click(object sender, EventArgs e)
        {
            Close();
        }


        private void lbOK_Click(object sender, EventArgs e)
        {
            // On failure CheckPassword has already shown its message and cleared the box, so only
            // focus is restored here.
            if (CheckPassword(txtPassword.Text))
            {
                try
                {
                    // A nonzero return, like an exception from the native call such as a missing
                    // DLL, shows the error message instead.
                    if (HTFP_SetSuPwd(txtPassword.Text) == 0)
                    {
                        // Hiding first leaves only the message box on screen, while the dialog
                        // stays alive as its owner.
                        Hide();
                        var FPInfoIni = new IniFile();

                        string title = FPInfoIni.IniReadValue("ERROR", "err_title_info");
                        string message = FPInfoIni.IniReadValue("FingerPrint", "stFPRegisterSuccess");
                        MessageBox.Show(this, message, title, MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                    }
                    else
                        throw new InvalidOperationException();
                }
                catch
                {
                    Hide();
                    var errorini = new IniFile();

                    string title = errorini.IniReadValue("ERROR", "err_title");
                    string message = errorini.IniReadValue("FingerPrint", "stFPError");
                    MessageBox.Show(this, message, title, MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
                Close();
                return;
            }
            txtPassword.Focus();
        }


        private bool CheckPassword(string password)
        {
            // The key kind is always the supervisor key, so no other password is accepted here.
            uint HTResult = HTKM_CheckPassword
                (password,
                 (uint)password.Length,
                 HTKM_SupervisorKey
                );

            if (HTResult == HT_Success)
            {
                return true;
            }
            var invalidPwdIni = new IniFile();
            // Both failure branches clear the box so the user retypes the whole password.
            if (HTResult == HTKM_PasswordNotMatch)
            {
                string title = invalidPwdIni.IniReadValue("ERROR", "err_title");
                string content = invalidPwdIni.IniReadValue("COMMON", "lbPswdWrong");
                MessageBox.Show(this, content, title, MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                txtPassword.Text = "";
                return false;
            }
            // Any nonzero code other than 2001 gets the generic err_0004 text.
            string title1 = invalidPwdIni.IniReadValue("ERROR", "err_title");
            string content1 = invalidPwdIni.IniReadValue("ERROR", "err_0004");
            MessageBox.Show(this, content1, title1, MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
            txtPassword.Text = "";

            return false;
        }

        #endregion
    }
}
