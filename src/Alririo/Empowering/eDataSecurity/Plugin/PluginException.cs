/*
 * Routes plugin errors to a native dialog library and shows a localized install-problem message
 * box. ShowErrMsg passes an owner handle, an application code and an ErrType code to the native
 * ShowErrorMessage, and absorbs any exception, including failure to load the DLL. ShowINIError
 * picks one of its built-in messages by the system's default language code. It shows that message
 * through ShowAlririoStyleError and repeats it once if the first box returns Cancel. ErrType
 * values are the API codes callers such as PlatformInvoke pass in.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;


namespace Alririo.Empowering.eDataSecurity.Plugin
{
    sealed class PluginException
    {
        /// <summary>
        /// All imports marshal strings as Unicode. The StringBuilder variants take each buffer
        /// followed by its length argument.
        /// </summary>
        [DllImport("ShowErrMsg.dll", CharSet = CharSet.Unicode)]
        static extern bool ShowErrorMessage(IntPtr Handle, int APErrorCode, uint APIErrorCode);

        [DllImport("ShowErrMsg.dll", CharSet = CharSet.Unicode)]
        static extern bool GetErrorMessage(int APErrorCode, uint APIErrorCode, StringBuilder Title, StringBuilder ErrorMsg);

        [DllImport("ShowErrMsg.dll", CharSet = CharSet.Unicode)]
        static extern bool ShowErrorMessageEx(StringBuilder errorMsg, uint errorMsgLen, StringBuilder titleString, uint titleStringLen);

        [DllImport("ShowErrMsg.dll", CharSet = CharSet.Unicode)]
        static extern bool ShowErrorMessageExWithHandle(IntPtr Handle, StringBuilder errorMsg, uint errorMsgLen, StringBuilder titleString, uint titleStringLen);

        /// <summary>
        /// API Error Code
        /// </summary>
        public enum ErrType : uint
        {
            /// <summary>
            /// These values reach the native side unchanged as APIErrorCode, so the numbers matter,
            /// not the names. They run consecutively from 10001 to 10017. PlatformInvoke sends
            /// Notify_eDSLoader (10011) when a post fails and FindWindow (10016) when the loader
            /// window is missing.
            /// </summary>
            Unknown = 10001,
            Registry = 10002,
            Tooltip = 10003,
            LoaderCheck = 10004,
            PluginException = 10005,
            DllNotFound = 10006,
            DiskReady = 10007,
            FileNotExists = 10008,
            ProcessStart = 10009,
            ApCheck = 10010,
            Notify_eDSLoader = 10011,
            EnableFlag = 10012,

            LaunchHelp = 10013,

            GenerateConfigINI = 10014,
            eDSPlugin_ctor = 10015,
            FindWindow = 10016,

            KeyStoreNotExist = 10017,
        }

        /// <summary>
        /// Message Map
        /// </summary>
        public enum MsgMap
        {
            /// <summary>
            /// Values 0 to 4 run in order, but the two custom entries jump to 1022 and 6010, so
            /// these values cannot be used as a dense index.
            /// </summary>
            RESTART = 0,
            MANAGER_RUNNING = 1,
            FIRSTSETUP = 2,
            REINATALL = 3,
            REBOOT_AND_REINATALL = 4,

            DISK_SIZE_NOT_ENOUGH = 1022, //自訂值
            OTHER_AP_RUNNING = 6010 //自訂值
        }

        /// <summary>
        /// Show Error Message
        /// </summary>
        /// <param name="APErrorCode">Application Error Code</param>
        /// <param name="APIErrorCode">API Error Code</param>
        public static void ShowErrMsg(IntPtr Handle, int APErrorCode, uint APIErrorCode)
        {
            // Catches everything, so a missing ShowErrMsg.dll (DllNotFoundException) or a missing
            // entry point fails silently. The native bool result is dropped, and the call returns
            // only after the native function does.
            try
            {
                ShowErrorMessage(Handle, APErrorCode, APIErrorCode);
            }
            catch
            {
            }
        }

        #region ShowINIError



        /// <summary>
        /// 當Ini檔案有問題時用此Function顯示
        /// </summary>
        public static void ShowINIError()
        {
            // Any exception from reading the language or from showing the box is swallowed, so
            // callers never see an error from this method.
            try
            {
                // Every switch branch assigns this, including default, so the shown text is never
                // the initial empty value.
                string errMsg = "";

                // Codes are compared exactly and case-sensitively. For example, "FR" selects the
                // French text, while "fr" or an unlisted code such as "EN" falls to the English
                // default. TC and SC select the traditional and simplified Chinese texts, DU the
                // Dutch text and CZ the Czech text.
                switch (eDataSecurity.GetSysDefLang())
                {
                    case "TU":
                        errMsg = "eDataSecurity yazılımının kurulumunda sorunlarla karşılaşıldı.  Lütfen tüm çalışan programları kapatıp eDataSecurity yazılımını tekrar yükleyin.";
                        break;
                    case "TC":
                        errMsg = "Alririo eDataSecurity Management軟體安裝有誤，請關閉所有正在執行中的程式並重新安裝Acer eDataSecurity Management。";
                        break;
                    case "SV":
                        errMsg = "Problem funna i eDataSecurityprograminstallation.  Vänligen stäng alla program och installera om eDataSecurity.";
                        break;
                    case "SC":
                        errMsg = "Alririo eDataSecurity Management软件安装有误，请关闭所有正在执行的程序并重新安装Acer eDataSecurity Management。";
                        break;
                    case "RU":
                        errMsg = "Во время установки программного обеспечения eDataSecurity возникли проблемы.  Закройте все работающие программы и переустановите ПО eDataSecurity.";
                        break;
                    case "PT":
                        errMsg = " Problemas encontrados na instalação do software eDataSecurity.";
                        break;
                    case "PL":
                        errMsg = "Wykryto problemy w instalacji programu eDataSecurity.  Zamknij wszystkie działające programy i ponownie zainstaluj program eDataSecurity.";
                        break;
                    case "NO":
                        errMsg = "Det er problemer i eDataSecurity-programvareinstallasjonen.  Lukk alle programmer som kjører, og installer eDataSecurity på nytt.";
                        break;
                    case "JP":
                        errMsg = "eDataSecurityソフトウェアのインストールで問題が見つかりました。実行しているすべてのプログラムを閉じ、eDataSecurityを再インストールしてください。";
                        break;
                    case "IT":
                        errMsg = "Sono stati riscontrati dei problemi nell'installazione del software eDataSecurity.  Chiudere tutti i programmi in esecuzione ed installare di nuovo eDataSecurity.";
                        break;
                    case "HU":
                        errMsg = "A program problémákat talált az eDataSecurity szoftver telepítésében.  Zárja be az összes futó programot, és telepítse újra az eDataSecurityt.";
                        break;
                    case "GR":
                        errMsg = "Βρέθηκαν προβλήματα στην εγκατάσταση του eDataSecurity. Κλείστε όλα τα προγράμματα που βρίσκονται σε εκτέλεση και εγκαταστήστε ξανά το eDataSecurity.";
                        break;
                    case "FR":
                        errMsg = "Problèmes détectés dans l'installation du logiciel eDataSecurity.  Veuillez fermer tous les programmes en cours d'exécution et réinstaller eDataSecurity.";
                        break;
                    case "FI":
                        errMsg = "Ongelmia löytyi eDataSecurity -ohjelman asennuksesta.  Sulje kaikki käynnissä olevat ohjelmat ja asennae DataSecurity uudestaan.";
                        break;
                    case "ES":
                        errMsg = "Se encontraron problemas con la instalación del software de eDataSecurity.  Por favor, cierre todos los programas en ejecución y reinstale eDataSecurity.";
                        break;
                    case "DU":
                        errMsg = "Problemen gevonden in de installatie van eDataSecurity software.  Sluit alle uitgevoerde programma's en installeer de eDataSecurity opnieuw.";
                        break;
                    case "DE":
                        errMsg = "Probleme bei der eDataSecurity Softwareinstallation aufgetreten.  Bitte schließen Sie alle geöffneten Programme und installieren DataSecurity neu.";
                        break;
                    case "DA":
                        errMsg = "Problemer fundet i softwareinstallationen af eDataSecurity.  Luk alle kørende programmer, og geninstaller eDataSecurity.";
                        break;
                    case "CZ":
                        errMsg = "Byly nalezeny problémy v instalaci softwaru eDataSecurity.  Ukonèete všechny spuštìné programy a nainstalujte program eDataSecurity znovu.";
                        break;

                    // Handles every unlisted code, and also a null language, because a C# switch
                    // on a null string matches no case and goes to default.
                    default:

                        errMsg = " Problems found in eDataSecurity software installation.  Please close all running programs and reinstall eDataSecurity.";
                        break;
                }

                // If the first box returns Cancel, the same text is shown once more and that
                // second result is ignored, so at most two boxes appear.
                if (ShowAlririoStyleError(errMsg) == System.Windows.Forms.DialogResult.Cancel)
                {
                    ShowAlririoStyleError(errMsg);
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Shows the text with no owner window, a fixed title, a single OK button and the error
        /// icon. The DialogResult is returned so that ShowINIError can test for Cancel.
        /// </summary>
        private static System.Windows.Forms.DialogResult ShowAlririoStyleError(string Text)
        {
            return Alririo.Empowering.Windows.Forms.MessageBox.Show(null, Text, "Alririo eDataSecurity Management", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        } 

        #endregion
    }
}
