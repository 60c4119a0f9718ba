// Stand-in for the suite's option-pack billing and trial service. It answers unpaid: nothing is ever
// activated, activation is refused, and buying or asking for more information is only recorded.
// The one trial for all packs lasts 30 days from [OptionPack] TrialStart=yyyy-MM-dd in the settings INI;
// [OptionPack] Disabled_<App>=1 disables a pack; actions are recorded under [record].
using System;
using System.Globalization;

namespace EDS.Windows.Forms
{
    public class OptionPack
    {
        public enum App { WIN_LIVE_MSG, WIN_MAIL, WEB_MAIL, DTS }

        public enum Status { OP_ACTIVED, OP_NOT_ON_TRIAL, OP_EXPIRED, OP_ON_TRIAL }

        const int TrialDays = 30;

        public static readonly OptionPack Instance = new OptionPack();

        static DateTime? TrialStarted()
        {
            return DateTime.TryParseExact(Settings.Read("OptionPack", "TrialStart"), "yyyy-MM-dd", CultureInfo.InvariantCulture,
                DateTimeStyles.None, out DateTime day) ? day : (DateTime?)null;
        }

        public Status GetStatus(App app)
        {
            if (TrialStarted() == null)
                return Status.OP_NOT_ON_TRIAL;
            return GetExpireDay() > 0 ? Status.OP_ON_TRIAL : Status.OP_EXPIRED;
        }

        public string GetStatusString(App app)
        {
            switch (GetStatus(app))
            {
                case Status.OP_ON_TRIAL: return "Trial";
                case Status.OP_EXPIRED: return "Expired";
                case Status.OP_ACTIVED: return "Activated";
                default: return "Inactive";
            }
        }

        /// <summary>Days of the trial left (0 without a trial or after it).</summary>
        public int GetExpireDay()
        {
            DateTime? start = TrialStarted();
            return start == null ? 0 : Math.Max(0, TrialDays - (int)(DateTime.Today - start.Value).TotalDays);
        }

        public bool IsDisable(App app)
        {
            return Settings.Read("OptionPack", "Disabled_" + app) == "1";
        }

        /// <summary>Starts the trial today unless one was started before.</summary>
        public bool TrialStart(IntPtr owner)
        {
            if (TrialStarted() != null)
                return false;
            Settings.Write("OptionPack", "TrialStart", DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            return TrialStarted() != null;
        }

        public void Buy(IntPtr owner, App app)
        {
            Settings.Write("record", "Buy", app.ToString());
        }

        public void MoreInfo(IntPtr owner, App app)
        {
            Settings.Write("record", "MoreInfo", app.ToString());
        }

        /// <summary>Refused: nothing is paid for.</summary>
        public bool Activate()
        {
            Settings.Write("record", "Activate", "refused");
            return false;
        }

        public bool RunManager()
        {
            Settings.Write("record", "RunManager", "1");
            return true;
        }
    }
}
