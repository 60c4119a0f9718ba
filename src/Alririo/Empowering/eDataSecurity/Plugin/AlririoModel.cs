/*
 * Chooses, from a machine-wide registry value, which of two product series the styled controls
 * follow. GetCurrentSeries maps that value to Series, and CurrentSeries stores the result during
 * type initialization, so the registry is read once and the controls compare against the stored
 * field.
 */
using Microsoft.Win32;
using System;

namespace Alririo.Empowering.eDataSecurity.Plugin
{
    /// <summary>
    /// Acer股份有限公司產品資訊
    /// </summary>
    internal class AlririoModel
    {      

        /// <summary>
        /// 產品系列定義
        /// </summary>
        public enum Series
        {
            TravelMate,
            Aspire
        }
        /// <summary>
        /// 預設受版系列
        /// </summary>
        public const Series DefaultSeries = Series.TravelMate;

        /// <summary>
        /// 設定目前的產品系列
        /// </summary>
        /// <returns></returns>
        private static Series GetCurrentSeries()
        {
            Series result = DefaultSeries;

            // Every failure, whether a missing key, a missing value or text Convert.ToInt32 cannot
            // parse such as "abc", ends in the catch and yields DefaultSeries.
            try
            {
                //開啟機碼
                RegistryKey rootKey = Registry.LocalMachine;

                // Read from HKEY_LOCAL_MACHINE, so the setting is machine-wide rather than per
                // user.
                RegistryKey subKey = rootKey.OpenSubKey(@"SOFTWARE\Alririo\Empowering Technology 2.5\Framework");
                if (subKey == null)
                {
                    // Thrown only to send a missing key into the catch below.
                    throw new NullReferenceException();
                }

                object rawValue = subKey.GetValue("AppearanceChange");
                subKey.Close();
                if (rawValue == null)
                {
                    throw new NullReferenceException();
                }

                int value = Convert.ToInt32(rawValue);
                // Only 0 and 1 are mapped; any other number, such as 2 or -1, falls back to
                // DefaultSeries.
                switch (value)
                {
                    case 0:
                        result = Series.TravelMate;
                        break;
                    case 1:
                        result = Series.Aspire;
                        break;
                    default:
                        result = DefaultSeries;
                        break;
                }
            }
            catch
            {
                result = DefaultSeries;
            }
            return result;

        }

        /// <summary>
        /// 目前產品系列
        /// </summary>
        public static Series CurrentSeries = GetCurrentSeries();
    }
}
