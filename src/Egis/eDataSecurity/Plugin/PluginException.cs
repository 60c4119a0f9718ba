/*
 * Reports plugin errors to the user along two paths. ShowErrMsg sends a message code and an
 * error-kind code to the native ShowErrorMessage function in ShowErrMsg.dll, and it swallows every
 * exception, so reporting an error can never throw back into the caller. ShowINIError takes a path
 * that does not use those codes. It picks an installation-problem text and a button caption from
 * the two-letter language code given by SysEnv.GetSysDefLang, then shows them in a managed
 * MessageForm that ShowAlririoStyleError builds. All methods are static and keep no state between
 * calls.
 */
#region

using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

#endregion

namespace Egis.eDataSecurity.Plugin
{
    /// <summary>
    ///     Centeralize Error Handler
    /// </summary>
    public sealed class PluginException
    {
        // denotes the type of error which occur
        public enum ErrType : uint
        {
            /// <summary>
            /// Error kinds start at 10001, and each later member has no explicit value, so each
            /// counts up by one: Registry is 10002, Tooltip 10003, LoaderCheck 10004, and so on to
            /// Main. Inserting or reordering a member shifts every later code that reaches the
            /// native dialog.
            /// </summary>
            Unknown = 10001, //Unknown error

            Registry, // eDSPlugin_config,constructor, the file to open does not exist
            Tooltip,
            //register failure

            LoaderCheck, //系統有問題，無法正常移動PSD

            PluginException,
            //something wrong in constructor

            DllNotFound, //cannot find dll file

            DiskReady, //DiskReady error

            /// <summary>
            /// FileNotExists works out to 10008, the eighth value counting from Unknown, which is
            /// the code Run_eDS_Ap sends when the program file is missing.
            /// </summary>
            FileNotExists, //constructor, the file to open does not exist

            ProcessStart, //eManager start fail

            ApCheck, // user launch eManager after service is enabled

            Notify_eDSLoader, //means there occurs some error during notify_ loader and will alert warning dialog

            EnableFlag, // Register Enable Flag fail

            LaunchHelp, //launch online help file fail
            GenerateConfigINI, //eDSTrans generates corresponding ini file fail

            eDSPlugin_ctor, //check the registry registration if they are existed

            FindWindow, //get handle of the other window

            KeyStoreNotExist,

            FirstSetup,

            OptionPack,

            Main //TPM key issue
        }

        #region Dialog Stucture

        //Error return value from ShowErrMsg.dll
        public enum MsgMap
        {
            // Public -> 0~11
            RESTART = 0,
            MANAGER_RUNNING = 1,
            /// <summary>
            /// These values are not a sequence. Each one is explicit and is cast to int for the
            /// native APErrorCode argument, so a new member needs its own explicit value rather
            /// than relying on order.
            /// </summary>
            OTHER_AP_RUNNING = 6010,
            FIRSTSETUP = 2,
            REINATALL = 3,
            REBOOT_AND_REINATALL = 4,

            // For Plugin
            GUEST = 11,

            // For Call Encryption
            DISK_SIZE_NOT_ENOUGH = 1022
        }

        #endregion

        #region DllImport

        /// <summary>
        ///     Show error message via ShowErrMsg.dll
        /// </summary>
        /// <param name="Handle"></param>
        /// <param name="APErrorCode"></param>
        /// <param name="APIErrorCode"></param>
        /// <param name="Style"></param>
        /// <returns></returns>
        [DllImport("ShowErrMsg.dll", EntryPoint = "ShowErrorMessage", CharSet = CharSet.Unicode)]
        private static extern bool ShowErrorMessage(IntPtr Handle, int APErrorCode, uint APIErrorCode, int Style);

        /// <summary>
        ///     Get error message
        /// </summary>
        /// <param name="APErrorCode"></param>
        /// <param name="APIErrorCode"></param>
        /// <param name="Title"></param>
        /// <param name="ErrorMsg"></param>
        /// <returns></returns>
        [DllImport("ShowErrMsg.dll", EntryPoint = "GetErrorMessage", CharSet = CharSet.Unicode)]
        private static extern bool GetErrorMessage(int APErrorCode, uint APIErrorCode, StringBuilder Title, StringBuilder ErrorMsg);

        /// <summary>
        /// Unlike ShowErrorMessage, these variants take the message and title text directly in
        /// StringBuilder buffers together with their lengths, and pass no error codes.
        /// </summary>
        [DllImport("ShowErrMsg.dll", EntryPoint = "ShowErrorMessageEx", CharSet = CharSet.Unicode)]
        private static extern bool ShowErrorMessageEx(StringBuilder errorMsg, uint errorMsgLen, StringBuilder titleString, uint titleStringLen);

        [DllImport("ShowErrMsg.dll", EntryPoint = "ShowErrorMessageExWithHandle", CharSet = CharSet.Unicode)]
        private static extern bool ShowErrorMessageExWithHandle(IntPtr Handle, StringBuilder errorMsg, uint errorMsgLen, StringBuilder titleString, uint titleStringLen);

        #endregion

        #region PluginExceptoin functions

        /// <summary>
        /// Casts both enums to their underlying numbers. For example, (REBOOT_AND_REINATALL,
        /// FileNotExists) reaches the DLL as (4, 10008).
        /// </summary>
        public static void ShowErrMsg(IntPtr Handle, MsgMap APErrorCode, ErrType APIErrorCode)
        {
            ShowErrMsg(Handle, (int)APErrorCode, (uint)APIErrorCode);
        }

        /// <summary>
        ///     glue API
        /// </summary>
        /// <param name="Handle"></param>
        /// <param name="APErrorCode"></param>
        /// <param name="APIErrorCode"></param>
        public static void ShowErrMsg(IntPtr Handle, int APErrorCode, uint APIErrorCode)
        {
            // The catch-all also covers a missing ShowErrMsg.dll or entry point, which .NET raises
            // as an exception on first call. The native bool result is discarded, so callers get
            // no signal whether the dialog appeared.
            try
            {
                // The style argument is 0 on every call made through this class.
                const int style = 0;
                ShowErrorMessage(Handle, APErrorCode, APIErrorCode, style);
            }
            catch
            {
            }
        }

        /// <summary>
        ///     Display Alririo style dialog message if INI file doesn't exist
        /// </summary>
        public static void ShowINIError()
        {
            // A failure while choosing the text or while showing the managed dialog is swallowed,
            // so this method never throws.
            try
            {
                string Text;
                string ButtonText;

                // Any code without a case below takes the English default, including the "EN" that
                // GetSysDefLang returns when its native call throws.
                switch (SysEnv.GetSysDefLang())
                {
                    case "TU":
                        Text = @"eDataSecurity yazılımının kurulumunda sorunlarla karşılaşıldı.  Lütfen tüm çalışan programları kapatıp eDataSecurity yazılımını tekrar yükleyin.";
                        ButtonText = "Tamam";
                        break;
                    case "TC":
                        Text = @"Alririo eDataSecurity Management軟體安裝有誤，請關閉所有正在執行中的程式並重新安裝Acer eDataSecurity Management。";
                        ButtonText = "確定";
                        break;
                    case "SV":
                        Text = @"Problem funna i eDataSecurityprograminstallation.  Vänligen stäng alla program och installera om eDataSecurity.";
                        ButtonText = "OK";
                        break;
                    case "SC":
                        Text = @"Alririo eDataSecurity Management软件安装有误，请关闭所有正在执行的程序并重新安装Acer eDataSecurity Management。";
                        ButtonText = "确定";
                        break;
                    case "RU":
                        Text = @"Во время установки программного обеспечения eDataSecurity возникли проблемы.  Закройте все работающие программы и переустановите ПО eDataSecurity.";
                        ButtonText = "OK";
                        break;
                    case "PT":
                        Text = @" Problemas encontrados na instalação do software eDataSecurity.";
                        ButtonText = "OK";
                        break;
                    case "PL":
                        Text = @"Wykryto problemy w instalacji programu eDataSecurity.  Zamknij wszystkie działające programy i ponownie zainstaluj program eDataSecurity.";
                        ButtonText = "OK";
                        break;
                    case "NO":
                        Text = @"Det er problemer i eDataSecurity-programvareinstallasjonen.  Lukk alle programmer som kjører, og installer eDataSecurity på nytt.";
                        ButtonText = "OK";
                        break;
                    case "JP":
                        Text = @"eDataSecurityソフトウェアのインストールで問題が見つかりました。実行しているすべてのプログラムを閉じ、eDataSecurityを再インストールしてください。";
                        ButtonText = "OK";
                        break;
                    case "IT":
                        Text = @"Sono stati riscontrati dei problemi nell'installazione del software eDataSecurity.  Chiudere tutti i programmi in esecuzione ed installare di nuovo eDataSecurity.";
                        ButtonText = "OK";
                        break;
                    case "HU":
                        Text = @"A program problémákat talált az eDataSecurity szoftver telepítésében.  Zárja be az összes futó programot, és telepítse újra az eDataSecurityt.";
                        ButtonText = "OK";
                        break;
                    case "GR":
                        Text = @"Βρέθηκαν προβλήματα στην εγκατάσταση του eDataSecurity. Κλείστε όλα τα προγράμματα που βρίσκονται σε εκτέλεση και εγκαταστήστε ξανά το eDataSecurity.";
                        ButtonText = "OK";
                        break;
                    case "FR":
                        Text = @"Problèmes détectés dans l'installation du logiciel eDataSecurity.  Veuillez fermer tous les programmes en cours d'exécution et réinstaller eDataSecurity.";
                        ButtonText = "OK";
                        break;
                    case "FI":
                        Text = @"Ongelmia löytyi eDataSecurity -ohjelman asennuksesta.  Sulje kaikki käynnissä olevat ohjelmat ja asennae DataSecurity uudestaan.";
                        ButtonText = "OK";
                        break;
                    case "ES":
                        Text = @"Se encontraron problemas con la instalación del software de eDataSecurity.  Por favor, cierre todos los programas en ejecución y reinstale eDataSecurity.";
                        ButtonText = "Aceptar";
                        break;
                    case "DU":
                        Text = @"Problemen gevonden in de installatie van eDataSecurity software.  Sluit alle uitgevoerde programma's en installeer de eDataSecurity opnieuw.";
                        ButtonText = "OK";
                        break;
                    case "DE":
                        Text = @"Probleme bei der eDataSecurity Softwareinstallation aufgetreten.  Bitte schließen Sie alle geöffneten Programme und installieren DataSecurity neu.";
                        ButtonText = "OK";
                        break;
                    case "DA":
                        Text = @"Problemer fundet i softwareinstallationen af eDataSecurity.  Luk alle kørende programmer, og geninstaller eDataSecurity.";
                        ButtonText = "OK";
                        break;
                    case "CZ":
                        Text = @"Byly nalezeny problémy v instalaci softwaru eDataSecurity.  Ukonèete všechny spuštìné programy a nainstalujte program eDataSecurity znovu.";
                        ButtonText = "OK";
                        break;
                    default:
                        // 如果還是會找不到，則顯示英文版字串
                        Text = @" Problems found in eDataSecurity software installation.  Please close all running programs and reinstall eDataSecurity.";
                        ButtonText = "OK";
                        break;
                }

                if (EDS.Windows.Forms.tagACTION.ACTION_OK == ShowAlririoStyleError(Text, ButtonText).ACTION)
                {
                    ShowAlririoStyleError(Text, ButtonText);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        ///     Display Alririo-style message
        /// </summary>
        /// <param name="Text">content of the dialog message</param>
        /// <param name="ButtonText">button caption</param>
        /// <returns>
        ///     EDS.Windows.Forms.tagMESSAGE, message data structure
        /// </returns>
        private static EDS.Windows.Forms.tagMESSAGE ShowAlririoStyleError(string Text, string ButtonText)
        {
            // create an Alririo Dialog
            var dialog = new EDS.Windows.Forms.MessageForm(
                null, // owner
                null, // hint
                null, // title
                null, // caption
                null, // text
                EDS.Windows.Forms.tagICONTYPE.ICONTYPE_INFO,
                EDS.Windows.Forms.tagBUTTON.BUTTON_OKCANCEL,
                false); // help button
            // No owner form is passed to the constructor, so TopMost is what keeps the dialog
            // above other windows.
            dialog.TopMost = true;
            // The form is constructed with null texts. The title is set explicitly to blank, and
            // the description is cleared before the real text is applied.
            dialog.SetTitleString("");
            dialog.SetDescriptionString("");

            // reset description string - after call ICONTYPE_INFO
            dialog.SetDescriptionString(Text);

            // disable help button
            dialog.SetHelpButtonVisible(false);

            // setting button text
            dialog.SetButtonText(1, "OK");
            dialog.SetButtonText(1, ButtonText);

            // show message dialog
            dialog.ShowDialog();

            // return dialog result
            EDS.Windows.Forms.tagMESSAGE message = dialog.getMESSAGE();
            // The result is read from the form before it is disposed. ShowINIError compares the
            // returned structure's ACTION against ACTION_OK.
            dialog.Dispose();
            return message;
        }

        #endregion
    }
}
