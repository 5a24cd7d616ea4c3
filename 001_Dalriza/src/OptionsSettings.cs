/*
 * Exposes stored options as typed properties over the key-value store that ViewContext supplies,
 * with each getter reading one key and falling back to a fixed default when the key is absent.
 * Boolean getters follow one of two patterns: `!KeyExists || GetBool` yields true for a missing
 * key, while `KeyExists && GetBool` yields false, so the pattern chosen fixes the out-of-the-box
 * value. Numeric, time and text options return a literal default such as 5, 30 seconds or an empty
 * string, and a few setters clamp the value before writing it. The constructor builds six nested
 * section objects once, passing this instance as their owner, and read-only properties hand those
 * same instances out so related options are grouped without any caching or reloading logic.
 */
using System;

/// <summary>
/// Top-level option holder; besides its own flat properties it owns the six section objects below,
/// which are created here and never replaced afterwards.
/// </summary>
internal class OptionsSettings : ViewContext.SettingsBase {
    /// <summary>
    /// Each section field is assigned only in the constructor, so every read of the matching
    /// accessor property returns the same object for the lifetime of this settings instance.
    /// </summary>
    private OptionsSettings.TimeWindowSettings timeWindow;
    private OptionsSettings.AutoStartSettings autoStart;
    private OptionsSettings.ReportSettings report;
    private OptionsSettings.NotificationSettings notification;
    private OptionsSettings.FeatureSettings feature;
    private OptionsSettings.LimitSettings limit;

    /// <summary>
    /// Passes the context together with the Store taken from context.GetSettings() to the base
    /// class, so this object reads and writes the store the context already holds rather than
    /// opening a new one.
    /// </summary>
    public OptionsSettings(ViewContext context)
        : base(context, context.GetSettings().Store) {
        // The sections take `this` as owner and do nothing else here, so their construction order
        // carries no dependency between them.
        this.timeWindow = new TimeWindowSettings(this);
        this.autoStart = new AutoStartSettings(this);
        this.report = new ReportSettings(this);
        this.notification = new NotificationSettings(this);
        this.feature = new FeatureSettings(this);
        this.limit = new LimitSettings(this);
    }
    /// <summary>
    /// Defaults to true: a missing key short-circuits the `||` to true and GetBool is only called
    /// once the key has been written, so a fresh store shows this option as on.
    /// </summary>
    public bool DisplayAppointmentRemindersForm {
        get { return !this.Store.KeyExists(Strings.Keys.Enabled) || this.Store.GetBool(Strings.Keys.Enabled); }
        set { this.Store.SetValue(Strings.Keys.Enabled, value, true); }
    }
    /// <summary>
    /// Same default-true pattern as above, keyed on Strings.Keys.PromisesEnabled.
    /// </summary>
    public bool ActivateReminderForm {
        get { return !this.Store.KeyExists(Strings.Keys.PromisesEnabled) || this.Store.GetBool(Strings.Keys.PromisesEnabled); }
        set { this.Store.SetValue(Strings.Keys.PromisesEnabled, value, true); }
    }
    /// <summary>
    /// Defaults to false: `&amp;&amp;` stops at the missing key, so GetBool runs only for a key
    /// that exists and a fresh store reports this option as off.
    /// </summary>
    public bool UseProjectBlockSizeForTaskBlocks {
        get { return this.Store.KeyExists(Strings.Keys.PromiseOnStartup) && this.Store.GetBool(Strings.Keys.PromiseOnStartup); }
        set { this.Store.SetValue(Strings.Keys.PromiseOnStartup, value, true); }
    }
    /// <summary>
    /// Reads an integer minute count and returns 5 when the key has never been written.
    /// </summary>
    public int AutoSaveMinutes {
        get {
            if (this.Store.KeyExists(StringDecoder.DecodeString("\u001B/.5\t;,?u\u001734/.?)"))) {
                return this.Store.GetValue(StringDecoder.DecodeString("\u001B/.5\t;,?u\u001734/.?)"));
            } else {
                return 5;
            }
        }
        set {
            // Clamps into the range 0 to 100 before storing, so for example 250 is saved as 100
            // and -3 as 0; the getter applies no clamp, so it returns any value that reached the
            // store another way unchanged.
            value = Math.Max(0, Math.Min(value, 100));
            this.Store.SetValue(StringDecoder.DecodeString("\u001B/.5\t;,?u\u001734/.?)"), value, true);
        }
    }
    public bool GeneralOption {
        get { return !this.Store.KeyExists(StringDecoder.DecodeString("\u0015*?4\u00085-)\u00154\u001E5/86?\u00196391")) || this.Store.GetBool(StringDecoder.DecodeString("\u0015*?4\u00085-)\u00154\u001E5/86?\u00196391")); }
        set { this.Store.SetValue(StringDecoder.DecodeString("\u0015*?4\u00085-)\u00154\u001E5/86?\u00196391"), value, true); }
    }
    /// <summary>
    /// Returns -1 when the key is absent, a value the setter never produces by itself since it
    /// stores whatever integer it is given without a range check.
    /// </summary>
    public int CalendarStartDay {
        get {
            if (this.Store.KeyExists(StringDecoder.DecodeString("\u0019;6?4>;(u\t.;(.\u001E;#"))) {
                return this.Store.GetValue(StringDecoder.DecodeString("\u0019;6?4>;(u\t.;(.\u001E;#"));
            } else {
                return -1;
            }
        }
        set { this.Store.SetValue(StringDecoder.DecodeString("\u0019;6?4>;(u\t.;(.\u001E;#"), value, true); }
    }
    /// <summary>
    /// Interval stored as a whole number of seconds; with no stored key it is 30 seconds.
    /// </summary>
    public TimeSpan SoundRepeatInterval {
        get {
            if (this.Store.KeyExists(Strings.Keys.SoundRepeatInterval)) {
                return TimeSpan.FromSeconds(this.Store.GetValue(Strings.Keys.SoundRepeatInterval));
            } else {
                return TimeSpan.FromSeconds(30.0);
            }
        }
        // The cast truncates fractions, so 90.7 seconds is stored as 90 and reads back as exactly
        // 90 seconds; this setter calls the two-argument SetValue, unlike most setters in this
        // class, which pass true as a third argument.
        set { this.Store.SetValue(Strings.Keys.SoundRepeatInterval, (int)value.TotalSeconds); }
    }
    /// <summary>
    /// Reads and writes the key Strings.Keys.SoundFile as a string and returns the decoded fallback
    /// text when that key is missing.
    /// </summary>
    public string DefaultPriority {
        get {
            if (this.Store.KeyExists(Strings.Keys.SoundFile)) {
                return this.Store.GetString(Strings.Keys.SoundFile);
            } else {
                return StringDecoder.DecodeString("\u001Bk");
            }
        }
        set { this.Store.SetValue(Strings.Keys.SoundFile, value, true); }
    }
    /// <summary>
    /// Stored in seconds under Strings.Keys.AfterLastSoundIntervalUnit; the absent-key default of
    /// one minute is the same as a stored 60.
    /// </summary>
    public TimeSpan AfterLastSoundIntervalRule {
        get {
            if (this.Store.KeyExists(Strings.Keys.AfterLastSoundIntervalUnit)) {
                return TimeSpan.FromSeconds(this.Store.GetValue(Strings.Keys.AfterLastSoundIntervalUnit));
            } else {
                return TimeSpan.FromMinutes(1.0);
            }
        }
        // Converts to whole seconds with truncation, so a value of 2 minutes is written as 120 and
        // 2.5 seconds as 2.
        set { this.Store.SetValue(Strings.Keys.AfterLastSoundIntervalUnit, (int)value.TotalSeconds); }
    }
    /// <summary>
    /// Default-true pattern: the option counts as on until false is explicitly stored under
    /// Strings.Keys.DoEditRulesForExcludingSmallHitten.
    /// </summary>
    public bool AutoRemovePriorityGaps {
        get { return !this.Store.KeyExists(Strings.Keys.DoEditRulesForExcludingSmallHitten) || this.Store.GetBool(Strings.Keys.DoEditRulesForExcludingSmallHitten); }
        set { this.Store.SetValue(Strings.Keys.DoEditRulesForExcludingSmallHitten, value, true); }
    }
    /// <summary>
    /// Default-false pattern keyed on Strings.Keys.DoExcludingSmallHitten.
    /// </summary>
    public bool IsStartupEnabled {
        get { return this.Store.KeyExists(Strings.Keys.DoExcludingSmallHitten) && this.Store.GetBool(Strings.Keys.DoExcludingSmallHitten); }
        set { this.Store.SetValue(Strings.Keys.DoExcludingSmallHitten, value, true); }
    }
    /// <summary>
    /// Unlike the other getters, reading this property can write to the store.
    /// </summary>
    public DateTime LastRunDate {
        get {
            if (this.Store.KeyExists(StringDecoder.DecodeString("\u0016;).\u00192?91\u001C5(\u000F*>;.?)\u001E;.?"))) {
                return this.Store.GetDateTime(StringDecoder.DecodeString("\u0016;).\u00192?91\u001C5(\u000F*>;.?)\u001E;.?"));
            }
            // On the first read with no stored key, today's date is persisted before being
            // returned, so later reads return that same date even on later days until the setter
            // stores a new value.
            this.Store.SetValue(StringDecoder.DecodeString("\u0016;).\u00192?91\u001C5(\u000F*>;.?)\u001E;.?"), DateTime.Today, true);
            return DateTime.Today;
        }
        set { this.Store.SetValue(StringDecoder.DecodeString("\u0016;).\u00192?91\u001C5(\u000F*>;.?)\u001E;.?"), value, true); }
    }
    /// <summary>
    /// Section accessors simply return the instances created in the constructor; none of them is
    /// null after construction.
    /// </summary>
    public OptionsSettings.TimeWindowSettings TimeWindow {
        get { return this.timeWindow; }
    }
    public OptionsSettings.AutoStartSettings AutoStart {
        get { return this.autoStart; }
    }
    public OptionsSettings.ReportSettings Report {
        get { return this.report; }
    }
    public OptionsSettings.NotificationSettings Notification {
        get { return this.notification; }
    }
    /// <summary>
    /// Returns the FeatureSettings section under the property name NextActions.
    /// </summary>
    public OptionsSettings.FeatureSettings NextActions {
        get { return this.feature; }
    }
    /// <summary>
    /// Returns the LimitSettings section under the property name Defer.
    /// </summary>
    public OptionsSettings.LimitSettings Defer {
        get { return this.limit; }
    }
    /// <summary>
    /// Default-false pattern, so a fresh store reports false until true is written.
    /// </summary>
    public bool StartInOverviewTab {
        get { return this.Store.KeyExists(StringDecoder.DecodeString("\t.;(.\u00134\u0015,?(,3?-\u000E;8")) && this.Store.GetBool(StringDecoder.DecodeString("\t.;(.\u00134\u0015,?(,3?-\u000E;8")); }
        set { this.Store.SetValue(StringDecoder.DecodeString("\t.;(.\u00134\u0015,?(,3?-\u000E;8"), value, true); }
    }
    public bool UseWindowsThemeColors {
        get { return this.Store.KeyExists(StringDecoder.DecodeString("\u000F)?\r34>5-)\u000E2?7?\u001E3)*6;#")) && this.Store.GetBool(StringDecoder.DecodeString("\u000F)?\r34>5-)\u000E2?7?\u001E3)*6;#")); }
        set { this.Store.SetValue(StringDecoder.DecodeString("\u000F)?\r34>5-)\u000E2?7?\u001E3)*6;#"), value, true); }
    }
    /// <summary>
    /// Default-true pattern keyed on Strings.Keys.PromptForPromisesAfterRestart.
    /// </summary>
    public bool IsSynced {
        get { return !this.Store.KeyExists(Strings.Keys.PromptForPromisesAfterRestart) || this.Store.GetBool(Strings.Keys.PromptForPromisesAfterRestart); }
        set { this.Store.SetValue(Strings.Keys.PromptForPromisesAfterRestart, value, true); }
    }
    public bool IsHidden {
        get { return this.Store.KeyExists(Strings.Keys.DoIgnoringMaxHours) && this.Store.GetBool(Strings.Keys.DoIgnoringMaxHours); }
        set { this.Store.SetValue(Strings.Keys.DoIgnoringMaxHours, value, true); }
    }
    public bool IsPinned {
        get { return !this.Store.KeyExists(Strings.Keys.DoResetEditingForExcludingSmallHitten) || this.Store.GetBool(Strings.Keys.DoResetEditingForExcludingSmallHitten); }
        set { this.Store.SetValue(Strings.Keys.DoResetEditingForExcludingSmallHitten, value, true); }
    }
    /// <summary>
    /// Default-true pattern keyed on Strings.Keys.DoPopupNotify.
    /// </summary>
    public bool StrikethroughCompletedItems {
        get { return !this.Store.KeyExists(Strings.Keys.DoPopupNotify) || this.Store.GetBool(Strings.Keys.DoPopupNotify); }
        set { this.Store.SetValue(Strings.Keys.DoPopupNotify, value, true); }
    }
    public bool IsReadOnly {
        get { return this.Store.KeyExists(Strings.Keys.NotifyByEmail) && this.Store.GetBool(Strings.Keys.NotifyByEmail); }
        set { this.Store.SetValue(Strings.Keys.NotifyByEmail, value, true); }
    }
    /// <summary>
    /// Default-false pattern; this setter and the next two use the two-argument SetValue, without
    /// the trailing true that the other boolean setters pass.
    /// </summary>
    public bool IsHeadless {
        get { return this.Store.KeyExists(StringDecoder.DecodeString("\t25-\u001957*6?.?>\n(50?9.)\u00134\n(50?9.\u0019255)?(")) && this.Store.GetBool(StringDecoder.DecodeString("\t25-\u001957*6?.?>\n(50?9.)\u00134\n(50?9.\u0019255)?(")); }
        set { this.Store.SetValue(StringDecoder.DecodeString("\t25-\u001957*6?.?>\n(50?9.)\u00134\n(50?9.\u0019255)?("), value); }
    }
    public bool IsDebugMode {
        get { return this.Store.KeyExists(StringDecoder.DecodeString("\u001D(5/*\n(50?9.)\u0018#\u0008?)/6.\u001B(?;\u00134\n(50?9.\u0019255)?(")) && this.Store.GetBool(StringDecoder.DecodeString("\u001D(5/*\n(50?9.)\u0018#\u0008?)/6.\u001B(?;\u00134\n(50?9.\u0019255)?(")); }
        set { this.Store.SetValue(StringDecoder.DecodeString("\u001D(5/*\n(50?9.)\u0018#\u0008?)/6.\u001B(?;\u00134\n(50?9.\u0019255)?("), value); }
    }
    public bool IsVerbose {
        get { return this.Store.KeyExists(StringDecoder.DecodeString("\t25-\u001E?<?((?>\u00134\n(50?9.\u0019255)?(")) && this.Store.GetBool(StringDecoder.DecodeString("\t25-\u001E?<?((?>\u00134\n(50?9.\u0019255)?(")); }
        set { this.Store.SetValue(StringDecoder.DecodeString("\t25-\u001E?<?((?>\u00134\n(50?9.\u0019255)?("), value); }
    }
    public bool IsFavorite {
        get { return this.Store.KeyExists(Strings.Keys.SpeakNotices) && this.Store.GetBool(Strings.Keys.SpeakNotices); }
        set { this.Store.SetValue(Strings.Keys.SpeakNotices, value, true); }
    }
    public bool IsLocked {
        get { return this.Store.KeyExists(Strings.Keys.NotifyReorgChangesViaSound) && this.Store.GetBool(Strings.Keys.NotifyReorgChangesViaSound); }
        set { this.Store.SetValue(Strings.Keys.NotifyReorgChangesViaSound, value, true); }
    }

    /// <summary>
    /// Groups the time-window options: an on/off flag, a start time and day, an end time, and
    /// per-weekday flags whose defaults differ by day.
    /// </summary>
    internal class TimeWindowSettings : ViewContext.SettingsBase.SettingsSectionBase {
        public TimeWindowSettings(ViewContext.SettingsBase owner)
            : base(owner) {
        }
        /// <summary>
        /// Default-false, so the window is inactive until true is stored under
        /// Strings.Keys.DoDailyEnable.
        /// </summary>
        public bool IsWindowActive {
            get { return this.Store.KeyExists(Strings.Keys.DoDailyEnable) && this.Store.GetBool(Strings.Keys.DoDailyEnable); }
            set { this.Store.SetValue(Strings.Keys.DoDailyEnable, value, true); }
        }
        public DateTime StartTime {
            get {
                if (this.Store.KeyExists(Strings.Keys.StartWindowEarliestTime)) {
                    return this.Store.GetDateTime(Strings.Keys.StartWindowEarliestTime);
                }
                // With no stored value the start time is a fixed DateTime whose time of day is
                // 21:00.
                return new DateTime(2000, 1, 1, 21, 0, 0, 0);
            }
            set { this.Store.SetValue(Strings.Keys.StartWindowEarliestTime, value, true); }
        }
        public DayOfWeek StartDay {
            get {
                if (this.Store.KeyExists(Strings.Keys.StartWindowEarliestDay)) {
                    // The stored integer is cast straight to DayOfWeek without validation, so a
                    // stored 3 reads as Wednesday.
                    return (DayOfWeek)this.Store.GetValue(Strings.Keys.StartWindowEarliestDay);
                }
                // A missing key yields 0, which as a DayOfWeek is Sunday.
                return 0;
            }
            // Stored as the enum's integer value, so Saturday is written as 6.
            set { this.Store.SetValue(Strings.Keys.StartWindowEarliestDay, (int)value, true); }
        }
        public DateTime EndTime {
            set { this.Store.SetValue(Strings.Keys.StartWindowLatestTime, value, true); }
        }
        /// <summary>
        /// The weekday flags do not share one default: Monday, Thursday and Saturday use the
        /// default-false pattern, while Tuesday, Wednesday and Friday use default-true; each day
        /// reads its own key, and the key names do not follow the day names.
        /// </summary>
        public bool IsMondayActive {
            get { return this.Store.KeyExists(Strings.Keys.NotOnSaturday) && this.Store.GetBool(Strings.Keys.NotOnSaturday); }
            set { this.Store.SetValue(Strings.Keys.NotOnSaturday, value, true); }
        }
        public bool IsTuesdayActive {
            get { return !this.Store.KeyExists(Strings.Keys.NotOnSunday) || this.Store.GetBool(Strings.Keys.NotOnSunday); }
            set { this.Store.SetValue(Strings.Keys.NotOnSunday, value, true); }
        }
        public bool IsWednesdayActive {
            get { return !this.Store.KeyExists(Strings.Keys.DoPopupAdvance) || this.Store.GetBool(Strings.Keys.DoPopupAdvance); }
            set { this.Store.SetValue(Strings.Keys.DoPopupAdvance, value, true); }
        }
        public bool IsThursdayActive {
            get { return this.Store.KeyExists(Strings.Keys.DoEditTimeOption) && this.Store.GetBool(Strings.Keys.DoEditTimeOption); }
            set { this.Store.SetValue(Strings.Keys.DoEditTimeOption, value, true); }
        }
        public bool IsFridayActive {
            get { return !this.Store.KeyExists(Strings.Keys.DoStartingWindowOption) || this.Store.GetBool(Strings.Keys.DoStartingWindowOption); }
            set { this.Store.SetValue(Strings.Keys.DoStartingWindowOption, value, true); }
        }
        public bool IsSaturdayActive {
            get { return this.Store.KeyExists(Strings.Keys.DoStartingWindowTimerRule) && this.Store.GetBool(Strings.Keys.DoStartingWindowTimerRule); }
            set { this.Store.SetValue(Strings.Keys.DoStartingWindowTimerRule, value, true); }
        }
    }
    /// <summary>
    /// Holds a single default-false flag stored under Strings.Keys.DoTimeCounting.
    /// </summary>
    internal class AutoStartSettings : ViewContext.SettingsBase.SettingsSectionBase {
        public AutoStartSettings(ViewContext.SettingsBase owner)
            : base(owner) {
        }
        public bool IsAutoStartEnabled {
            get { return this.Store.KeyExists(Strings.Keys.DoTimeCounting) && this.Store.GetBool(Strings.Keys.DoTimeCounting); }
            set { this.Store.SetValue(Strings.Keys.DoTimeCounting, value, true); }
        }
    }
    /// <summary>
    /// Notification switches with mixed defaults: desktop and push use the default-false pattern,
    /// while email and SMS use default-true.
    /// </summary>
    internal class NotificationSettings : ViewContext.SettingsBase.SettingsSectionBase {
        public NotificationSettings(ViewContext.SettingsBase owner)
            : base(owner) {
        }
        public bool IsDesktopAlertEnabled {
            get { return this.Store.KeyExists(Strings.Keys.EnableFloatingMessage) && this.Store.GetBool(Strings.Keys.EnableFloatingMessage); }
            set { this.Store.SetValue(Strings.Keys.EnableFloatingMessage, value, true); }
        }
        public bool IsEmailEnabled {
            get { return !this.Store.KeyExists(Strings.Keys.ReminderRepeatingEnabled) || this.Store.GetBool(Strings.Keys.ReminderRepeatingEnabled); }
            set { this.Store.SetValue(Strings.Keys.ReminderRepeatingEnabled, value, true); }
        }
        public bool IsSmsEnabled {
            get {
                return !this.Store.KeyExists(Strings.Keys.ReminderDisappearOnHittenEnabled) || this.Store.GetBool(Strings.Keys.ReminderDisappearOnHittenEnabled);
            }
            set { this.Store.SetValue(Strings.Keys.ReminderDisappearOnHittenEnabled, value, true); }
        }
        public bool IsPushEnabled {
            get {
                return this.Store.KeyExists(Strings.Keys.DoShowFloatingForOtherClients) && this.Store.GetBool(Strings.Keys.DoShowFloatingForOtherClients);
            }
            set { this.Store.SetValue(Strings.Keys.DoShowFloatingForOtherClients, value, true); }
        }
    }
    /// <summary>
    /// Report options with these absent-key defaults: compact, detailed and archived are true,
    /// export and signed are false, the title is empty and the column count is 5.
    /// </summary>
    internal class ReportSettings : ViewContext.SettingsBase.SettingsSectionBase {
        public ReportSettings(ViewContext.SettingsBase owner)
            : base(owner) {
        }
        public bool IsCompactReport {
            get { return !this.Store.KeyExists(Strings.Keys.EnablePopupReorg) || this.Store.GetBool(Strings.Keys.EnablePopupReorg); }
            set { this.Store.SetValue(Strings.Keys.EnablePopupReorg, value, true); }
        }
        public bool IsDetailedReport {
            get { return !this.Store.KeyExists(Strings.Keys.SuppressPopupAfterCurRoleReorg2) || this.Store.GetBool(Strings.Keys.SuppressPopupAfterCurRoleReorg2); }
            set { this.Store.SetValue(Strings.Keys.SuppressPopupAfterCurRoleReorg2, value, true); }
        }
        public bool IsExportEnabled {
            get { return this.Store.KeyExists(Strings.Keys.EnablePersistOpenForCopiedReorgRole) && this.Store.GetBool(Strings.Keys.EnablePersistOpenForCopiedReorgRole); }
            set { this.Store.SetValue(Strings.Keys.EnablePersistOpenForCopiedReorgRole, value, true); }
        }
        /// <summary>
        /// Returns string.Empty rather than null when no title has been stored; the setter writes
        /// the value unchanged.
        /// </summary>
        public string ReportTitle {
            get {
                if (this.Store.KeyExists(Strings.Keys.SharedTimerRole)) {
                    return this.Store.GetString(Strings.Keys.SharedTimerRole);
                }
                return string.Empty;
            }
            set { this.Store.SetValue(Strings.Keys.SharedTimerRole, value, true); }
        }
        public bool IsReportSigned {
            get { return this.Store.KeyExists(Strings.Keys.EnableReorgRoleFloatingMessage) && this.Store.GetBool(Strings.Keys.EnableReorgRoleFloatingMessage); }
            set { this.Store.SetValue(Strings.Keys.EnableReorgRoleFloatingMessage, value, true); }
        }
        public bool IsReportArchived {
            get {
                return !this.Store.KeyExists(Strings.Keys.ReorgFloatingReminderFocusable) || this.Store.GetBool(Strings.Keys.ReorgFloatingReminderFocusable);
            }
            set { this.Store.SetValue(Strings.Keys.ReorgFloatingReminderFocusable, value, true); }
        }
        /// <summary>
        /// Reads the integer under Strings.Keys.MinCountOfChunksToUseSharedTimerSync and falls back
        /// to 5 when it is absent.
        /// </summary>
        public int ReportColumns {
            get {
                if (this.Store.KeyExists(Strings.Keys.MinCountOfChunksToUseSharedTimerSync)) {
                    return this.Store.GetValue(Strings.Keys.MinCountOfChunksToUseSharedTimerSync);
                } else {
                    return 5;
                }
            }
            // Floors the stored value at 1, so 0 or -4 is saved as 1 and the column count read
            // back is never below 1 unless it reached the store another way.
            set { this.Store.SetValue(Strings.Keys.MinCountOfChunksToUseSharedTimerSync, Math.Max(1, value), true); }
        }
    }
    /// <summary>
    /// Feature toggles: UsePredecessors defaults to true, and the other three use the default-false
    /// pattern.
    /// </summary>
    internal class FeatureSettings : ViewContext.SettingsBase.SettingsSectionBase {
        public FeatureSettings(ViewContext.SettingsBase owner)
            : base(owner) {
        }
        public bool UsePredecessors {
            get { return !this.Store.KeyExists(Strings.Keys.NotifyReorgChangeToComTeam) || this.Store.GetBool(Strings.Keys.NotifyReorgChangeToComTeam); }
            set { this.Store.SetValue(Strings.Keys.NotifyReorgChangeToComTeam, value, true); }
        }
        public bool HideResultAreas {
            get { return this.Store.KeyExists(Strings.Keys.NotifyReorgRoleOpenedTo) && this.Store.GetBool(Strings.Keys.NotifyReorgRoleOpenedTo); }
            set { this.Store.SetValue(Strings.Keys.NotifyReorgRoleOpenedTo, value, true); }
        }
        public bool HideDPriority {
            get { return this.Store.KeyExists(Strings.Keys.NotifyReorgRoleClosedBy) && this.Store.GetBool(Strings.Keys.NotifyReorgRoleClosedBy); }
            set { this.Store.SetValue(Strings.Keys.NotifyReorgRoleClosedBy, value, true); }
        }
        public bool OnlyItemsWithTasks {
            get { return this.Store.KeyExists(Strings.Keys.NotifyReorgChangesViaEmail) && this.Store.GetBool(Strings.Keys.NotifyReorgChangesViaEmail); }
            set { this.Store.SetValue(Strings.Keys.NotifyReorgChangesViaEmail, value, true); }
        }
    }
    /// <summary>
    /// Limits and day counts used for deferring, plus four flags and two read-only priorities.
    /// </summary>
    internal class LimitSettings : ViewContext.SettingsBase.SettingsSectionBase {
        public LimitSettings(ViewContext.SettingsBase owner)
            : base(owner) {
        }
        /// <summary>
        /// Returns 100000 when nothing is stored; the setter applies no clamp, so any integer,
        /// including a negative one, is saved as given.
        /// </summary>
        public int UrgentPriority {
            get {
                if (this.Store.KeyExists(StringDecoder.DecodeString("\u001E?<?((?>u\n(35(3.#"))) {
                    return this.Store.GetValue(StringDecoder.DecodeString("\u001E?<?((?>u\n(35(3.#"));
                } else {
                    return 100000;
                }
            }
            set { this.Store.SetValue(StringDecoder.DecodeString("\u001E?<?((?>u\n(35(3.#"), value, true); }
        }
        /// <summary>
        /// Of the four flags here, Waiting and Delegated use the default-false pattern, while
        /// Postponed and Proposed use default-true.
        /// </summary>
        public bool AskedWaiting {
            get { return this.Store.KeyExists(StringDecoder.DecodeString("\u001E?<?((?>u\r;3.34=\t.;./)")) && this.Store.GetBool(StringDecoder.DecodeString("\u001E?<?((?>u\r;3.34=\t.;./)")); }
            set { this.Store.SetValue(StringDecoder.DecodeString("\u001E?<?((?>u\r;3.34=\t.;./)"), value, true); }
        }
        public bool AskedPostponed {
            get { return !this.Store.KeyExists(StringDecoder.DecodeString("\u001E?<?((?>u\n5).*54?>\t.;./)")) || this.Store.GetBool(StringDecoder.DecodeString("\u001E?<?((?>u\n5).*54?>\t.;./)")); }
            set { this.Store.SetValue(StringDecoder.DecodeString("\u001E?<?((?>u\n5).*54?>\t.;./)"), value, true); }
        }
        public bool AskedProposed {
            get { return !this.Store.KeyExists(StringDecoder.DecodeString("\u001E?<?((?>u\n(5*5)?>\t.;./)")) || this.Store.GetBool(StringDecoder.DecodeString("\u001E?<?((?>u\n(5*5)?>\t.;./)")); }
            set { this.Store.SetValue(StringDecoder.DecodeString("\u001E?<?((?>u\n(5*5)?>\t.;./)"), value, true); }
        }
        public bool AskedDelegated {
            get { return this.Store.KeyExists(StringDecoder.DecodeString("\u001E?<?((?>u\u001E?6?=;.?>\t.;./)")) && this.Store.GetBool(StringDecoder.DecodeString("\u001E?<?((?>u\u001E?6?=;.?>\t.;./)")); }
            set { this.Store.SetValue(StringDecoder.DecodeString("\u001E?<?((?>u\u001E?6?=;.?>\t.;./)"), value, true); }
        }
        /// <summary>
        /// Defaults to 0 when unset.
        /// </summary>
        public int TaskStartDays {
            get {
                if (this.Store.KeyExists(Strings.Keys.ExcludeSmallHittenThresholdSeconds)) {
                    return this.Store.GetValue(Strings.Keys.ExcludeSmallHittenThresholdSeconds);
                } else {
                    return 0;
                }
            }
            // Floors at 0, so -2 is stored as 0.
            set { this.Store.SetValue(Strings.Keys.ExcludeSmallHittenThresholdSeconds, Math.Max(0, value), true); }
        }
        /// <summary>
        /// Pure check that reads no store state; 0 and negative numbers return false, so 0 counts
        /// as not positive.
        /// </summary>
        public bool IsPositiveCount(int value) {
            return value > 0;
        }
        /// <summary>
        /// Defaults to 1 when unset, although the setter below still allows 0 to be stored, so
        /// after writing 0 this reads 0 rather than 1.
        /// </summary>
        public int TaskDeferredDays {
            get {
                if (this.Store.KeyExists(Strings.Keys.ExcludeSmallHittenThresholdMinutes)) {
                    return this.Store.GetValue(Strings.Keys.ExcludeSmallHittenThresholdMinutes);
                } else {
                    return 1;
                }
            }
            // Same floor at 0 as TaskStartDays: -5 is stored as 0.
            set { this.Store.SetValue(Strings.Keys.ExcludeSmallHittenThresholdMinutes, Math.Max(0, value), true); }
        }
        /// <summary>
        /// Same test as IsPositiveCount: returns true only for values of 1 or more.
        /// </summary>
        public bool IsPositiveLimit(int value) {
            return value > 0;
        }
        /// <summary>
        /// Defaults to 7 days when the key is absent.
        /// </summary>
        public int CloseToDeadlineDays {
            get {
                if (this.Store.KeyExists(StringDecoder.DecodeString("\u001E?<?((?>u\u001E?;>634?\u001E;#)"))) {
                    return this.Store.GetValue(StringDecoder.DecodeString("\u001E?<?((?>u\u001E?;>634?\u001E;#)"));
                } else {
                    return 7;
                }
            }
            // Floors negatives to 0 before storing, so a stored value of 0 is possible but the
            // absent-key default stays 7.
            set { this.Store.SetValue(StringDecoder.DecodeString("\u001E?<?((?>u\u001E?;>634?\u001E;#)"), Math.Max(0, value), true); }
        }
        /// <summary>
        /// Defaults to 0; unlike the neighbouring day counts, the setter stores negative values
        /// unchanged.
        /// </summary>
        public int AdvanceStartDays {
            get {
                if (this.Store.KeyExists(StringDecoder.DecodeString("\u001E?<?((?>u\n(50?9.\t.;(.\u001E;.?\u001E;#)"))) {
                    return this.Store.GetValue(StringDecoder.DecodeString("\u001E?<?((?>u\n(50?9.\t.;(.\u001E;.?\u001E;#)"));
                } else {
                    return 0;
                }
            }
            set { this.Store.SetValue(StringDecoder.DecodeString("\u001E?<?((?>u\n(50?9.\t.;(.\u001E;.?\u001E;#)"), value, true); }
        }
        /// <summary>The defer priority of close-to-deadline items (Project3.IsDeferred compares it with ViewContext.Ranking).</summary>
        public int CloseToDeadlinePriority {
            // Read-only here and keyed by a plain literal; it yields 0 until some other code
            // writes that key.
            get { return this.Store.KeyExists("CloseToDeadlinePriority") ? this.Store.GetValue("CloseToDeadlinePriority") : 0; }
        }
        /// <summary>The defer priority of due-soon items (Project3.IsDeferred compares it with ViewContext.DueSoonRanking).</summary>
        public int DueSoonPriority {
            // Read-only in the same way as CloseToDeadlinePriority, with its own literal key and a
            // default of 0.
            get { return this.Store.KeyExists("DueSoonPriority") ? this.Store.GetValue("DueSoonPriority") : 0; }
        }
        /// <summary>
        /// Default-true pattern keyed on Strings.Keys.DoExcludingSmallHittenByDate, so recurring
        /// items are treated as on until false is stored.
        /// </summary>
        public bool AutoDeferRecurring {
            get { return !this.Store.KeyExists(Strings.Keys.DoExcludingSmallHittenByDate) || this.Store.GetBool(Strings.Keys.DoExcludingSmallHittenByDate); }
            set { this.Store.SetValue(Strings.Keys.DoExcludingSmallHittenByDate, value, true); }
        }
    }
}
