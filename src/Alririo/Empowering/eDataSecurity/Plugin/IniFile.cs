/*
 * Writes INI values through the Windows profile API to the path given at construction, while reads
 * go through native sysenv lookups by section and key that take no path. LoadFormUI walks a
 * control tree and sets the text of caption-bearing controls from the entry whose section is the
 * control's Tag and whose key is its Name. It shows one error if any lookup came up empty. The
 * static m_LastVisitedCtl carries the last control visited out of each recursive call.
 */
namespace Alririo.Empowering.eDataSecurity.Plugin
{
    using System;
    using System.Text;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    internal sealed class IniFile
    {
        /// <summary>
        /// Returned by get_INIValue when a lookup throws, and used as the caption when both lookups
        /// find nothing, so a missing entry shows on screen.
        /// </summary>
        private static readonly string DefaultINIErrMsg = "NO INI";
        /// <summary>
        /// Set at the end of every RecursionLanguage call so the caller resumes its walk after the
        /// nested container's last control; it is static, so every walk shares it.
        /// </summary>
        private static volatile Control m_LastVisitedCtl;
        /// <summary>
        /// Used only by WriteValue; the read methods never pass a path.
        /// </summary>
        private string _Path = string.Empty;

        public IniFile()
        {
        }

        public IniFile(string FilePath)
        {
            this._Path = FilePath;
        }

        public void WriteValue(string Section, string Key, string Value)
        {
            // A failed write throws, so the caller does not take the value as saved.
            if (WritePrivateProfileString(Section, Key, Value, this._Path) == 0)
                throw new System.IO.IOException(this._Path);
        }

        public string IniReadValue(string Section, string Key)
        {
            try
            {
                StringBuilder builder = new StringBuilder(4096);
                // Reads into a 4096-character buffer; an empty result and a thrown exception both
                // give an empty string.
                HT_ReadLangINIFileWS(Section, Key, 4096, builder);
                return builder.ToString();
            }
            catch
            {
                return "";
            }
        }

        public static string get_INIValue(string Section, string Key)
        {
            try
            {
                string RetValue = "";
                // RetValue becomes DefaultINIErrMsg when both lookups find nothing, and the catch
                // returns the same text when a lookup throws.
                get_INIValueForFormUsed(Section, Key, ref RetValue);
                return RetValue;
            }
            catch
            {
                return DefaultINIErrMsg;
            }
        }

        private static bool get_INIValueForFormUsed(string Section, string Key, ref string RetValue)
        {
            // 0xc00 is 3072 characters, the buffer size used for both lookups.
            int ValueLength = 0xc00;
            StringBuilder builder = new StringBuilder(ValueLength);
            HT_ReadLangINIFileWS(Section, Key, ValueLength, builder);
            string value= Convert.ToString(builder);
            // An empty first lookup falls back to the second one with language argument 0. A value
            // is treated as missing only if it is blank after trimming, though a found value is
            // returned untrimmed.
            if (value == "")
            {
                StringBuilder builder2 = new StringBuilder(ValueLength);
                HT_ReadLangINIFileEXWS(0, Section, Key, ValueLength, builder2);

                if (builder2 == null || builder2.ToString().Trim() == "")
                {
                    RetValue = DefaultINIErrMsg;
                    return false;
                }

                value = builder2.ToString();
            }
            RetValue = value;
            return true;
        }

        /// <summary>
        /// INI values are single lines: a written \n stands for a line break.
        /// </summary>
        public static void ParseINI(ref string Text)
        {
            // For example, "Line1\nLine2" read from the file becomes two lines; only the
            // two-character backslash-n sequence is replaced.
            Text = Text.Replace("\\n", Environment.NewLine);
        }

        [DllImport("kernel32", EntryPoint="WritePrivateProfileString")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("sysenv.dll", CharSet=CharSet.Unicode, EntryPoint="HT_ReadLangINIFileWS")]
        private static extern void HT_ReadLangINIFileWS(string Section, string Key, int ulValueLength, StringBuilder chValue);
        [DllImport("sysenv.dll", CharSet=CharSet.Unicode, EntryPoint="HT_ReadLangINIFileEXWS")]
        private static extern void HT_ReadLangINIFileEXWS(uint language, string Section, string Key, int ValueLength, StringBuilder chValue);

        public static void LoadFormUI(Control frm)
        {
            try
            {
                // Lookups go on after a miss so every control still gets its text, and the error
                // shows at most once per call.
                bool INIReadFailed = false;
                RecursionLanguage(frm, ref INIReadFailed);

                if (INIReadFailed == true)         
                    PluginException.ShowINIError();               
            }            
            catch
            {
                PluginException.ShowINIError();
            }
        }

        private static bool RecursionLanguage(Control _ctl, ref bool INIReadFailed)
        {
            Control nextControl = _ctl;
            // Runs as many steps as _ctl has direct children, each moving forward in tab order
            // from the previous control.
            for (int i = 0; i < _ctl.Controls.Count; i++)
            {
                nextControl = _ctl.GetNextControl(nextControl, true);
                string typeName = nextControl.GetType().ToString();
                // The type is matched by exact name; other containers are walked after the
                // caption check below.
                if (typeName == "System.Windows.Forms.Panel")
                {
                    // A false result from the nested walk is passed straight up.
                    if (RecursionLanguage(nextControl, ref INIReadFailed) == false)
                    {                                                
                        return false;
                    }
                    // Resume after the last control the nested walk visited, not after the Panel
                    // itself.
                    nextControl = m_LastVisitedCtl;
                }
                else if (((((((((((typeName == "Alririo.Empowering.Windows.Forms.Button") || (typeName == "Alririo.Empowering.Windows.Forms.Label"))
                    || (typeName == "Alririo.Empowering.Windows.Forms.RadioButton")) || (typeName == "System.Windows.Forms.ColumnHeader"))
                    || (typeName == "System.Windows.Forms.Button")) || (typeName == "System.Windows.Forms.Label"))
                    || (typeName == "System.Windows.Forms.RadioButton"))||(typeName=="System.Windows.Forms.LinkLabel"))||(typeName == "System.Windows.Forms.CheckBox")) || typeName.StartsWith("Alririo.Empowering.eDataSecurity.Plugin") || typeName.StartsWith("EDS.Windows.Forms.")))
                {
                    // Controls whose Name starts with cntl keep their current text.
                    if (nextControl.Name.StartsWith("cntl") == false)
                    {
                        // Tag is the section and Name the key, so both must be non-blank; e.g. Tag
                        // "Main" and Name "btnOK" look up key btnOK in section Main.
                        if ((((nextControl.Tag != null) && (nextControl.Name.Trim() != "")) && (nextControl.Tag.ToString().Trim() != "")))
                        {
                            string caption = "";
                            bool INIValueFound = get_INIValueForFormUsed(nextControl.Tag.ToString(), nextControl.Name, ref caption);                            
                            // Text is set even on a miss, so the control then shows
                            // DefaultINIErrMsg.
                            nextControl.Text = caption;                            
                            if (INIValueFound == false)
                                INIReadFailed = true;
                        }
                    }
                }
                // Any other container is walked the same way, so its children do not use up this
                // level's count.
                if (typeName != "System.Windows.Forms.Panel" && nextControl.Controls.Count > 0)
                {
                    if (RecursionLanguage(nextControl, ref INIReadFailed) == false)
                        return false;
                    nextControl = m_LastVisitedCtl;
                }
            }
            // Hands the last control visited back to the caller, which continues its own walk from
            // there.
            m_LastVisitedCtl = nextControl;
            return true;
        }
    }
}
