/// <summary>
/// The names under which OptionsSettings keeps its values in the settings store.
/// </summary>
internal static class Strings
{
    internal static class Keys
    {
        public const string AfterLastSoundIntervalUnit = "Options.AfterLastSoundIntervalUnit";
        public const string DoDailyEnable = "Options.DoDailyEnable";
        public const string DoEditRulesForExcludingSmallHitten = "Options.DoEditRulesForExcludingSmallHitten";
        public const string DoEditTimeOption = "Options.DoEditTimeOption";
        public const string DoExcludingSmallHitten = "Options.DoExcludingSmallHitten";
        public const string DoExcludingSmallHittenByDate = "Options.DoExcludingSmallHittenByDate";
        public const string DoIgnoringMaxHours = "Options.DoIgnoringMaxHours";
        public const string DoPopupAdvance = "Options.DoPopupAdvance";
        public const string DoPopupNotify = "Options.DoPopupNotify";
        public const string DoResetEditingForExcludingSmallHitten = "Options.DoResetEditingForExcludingSmallHitten";
        public const string DoShowFloatingForOtherClients = "Options.DoShowFloatingForOtherClients";
        public const string DoStartingWindowOption = "Options.DoStartingWindowOption";
        public const string DoStartingWindowTimerRule = "Options.DoStartingWindowTimerRule";
        public const string DoTimeCounting = "Options.DoTimeCounting";
        public const string EnableFloatingMessage = "Options.EnableFloatingMessage";
        public const string EnablePersistOpenForCopiedReorgRole = "Options.EnablePersistOpenForCopiedReorgRole";
        public const string EnablePopupReorg = "Options.EnablePopupReorg";
        public const string EnableReorgRoleFloatingMessage = "Options.EnableReorgRoleFloatingMessage";
        public const string Enabled = "Options.Enabled";
        public const string ExcludeSmallHittenThresholdMinutes = "Options.ExcludeSmallHittenThresholdMinutes";
        public const string ExcludeSmallHittenThresholdSeconds = "Options.ExcludeSmallHittenThresholdSeconds";
        public const string MinCountOfChunksToUseSharedTimerSync = "Options.MinCountOfChunksToUseSharedTimerSync";
        public const string NotOnSaturday = "Options.NotOnSaturday";
        public const string NotOnSunday = "Options.NotOnSunday";
        public const string NotifyByEmail = "Options.NotifyByEmail";
        public const string NotifyReorgChangeToComTeam = "Options.NotifyReorgChangeToComTeam";
        public const string NotifyReorgChangesViaEmail = "Options.NotifyReorgChangesViaEmail";
        public const string NotifyReorgChangesViaSound = "Options.NotifyReorgChangesViaSound";
        public const string NotifyReorgRoleClosedBy = "Options.NotifyReorgRoleClosedBy";
        public const string NotifyReorgRoleOpenedTo = "Options.NotifyReorgRoleOpenedTo";
        public const string PromiseOnStartup = "Options.PromiseOnStartup";
        public const string PromisesEnabled = "Options.PromisesEnabled";
        public const string PromptForPromisesAfterRestart = "Options.PromptForPromisesAfterRestart";
        public const string ReminderDisappearOnHittenEnabled = "Options.ReminderDisappearOnHittenEnabled";
        public const string ReminderRepeatingEnabled = "Options.ReminderRepeatingEnabled";
        public const string ReorgFloatingReminderFocusable = "Options.ReorgFloatingReminderFocusable";
        public const string SharedTimerRole = "Options.SharedTimerRole";
        public const string SoundFile = "Options.SoundFile";
        public const string SoundRepeatInterval = "Options.SoundRepeatInterval";
        public const string SpeakNotices = "Options.SpeakNotices";
        public const string StartWindowEarliestDay = "Options.StartWindowEarliestDay";
        public const string StartWindowEarliestTime = "Options.StartWindowEarliestTime";
        public const string StartWindowLatestTime = "Options.StartWindowLatestTime";
        public const string SuppressPopupAfterCurRoleReorg2 = "Options.SuppressPopupAfterCurRoleReorg2";
    }
}
