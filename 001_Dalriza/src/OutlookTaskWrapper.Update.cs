using System;

using Dalriza.Achieve.Outlook;

using Microsoft.Office.Interop.Outlook;

/// <summary>
/// Copying between a task or project of the program and its task in the mail client. The mail
/// client task's subject is the name with the project and priority put around it (BuildTaskName,
/// BuildProjectName); reading it back takes that frame off again.
/// </summary>
public partial class OutlookTaskWrapper
{
    /// <summary>Writes the program's task into the mail client task (not saved here).</summary>
    protected void UpdateAchieveRecord(TaskRecord task, TaskItem item, OutlookPreferences preferences)
    {
        item.Subject = this.BuildTaskName(task, preferences);
        item.Body = task.Description ?? string.Empty;
        item.Complete = task.IsCompleted;
    }

    /// <summary>Writes the program's project into the mail client task (not saved here).</summary>
    protected void UpdateAchieveRecord(Project3 project, TaskItem item, OutlookPreferences preferences)
    {
        item.Subject = this.BuildProjectName(project, preferences);
        item.Body = project.Description ?? string.Empty;
        item.Complete = project.IsCompleted;
    }

    /// <summary>Takes the mail client task's changes into the program's task; changed tells whether any was taken.</summary>
    protected void UpdateOutlookRecord(TaskRecord task, TaskItem item, OutlookPreferences preferences, ref bool changed)
    {
        string name = StripFrame(this.BuildTaskName(task, preferences), task.Name, item.Subject);
        if (name != task.Name)
        {
            task.Name = name;
            changed = true;
        }
        if ((item.Body ?? string.Empty) != (task.Description ?? string.Empty))
        {
            task.Description = item.Body;
            changed = true;
        }
        if (item.Complete != task.IsCompleted)
        {
            task.IsCompleted = item.Complete;
            changed = true;
        }
    }

    /// <summary>Takes the mail client task's changes into the program's project; changed tells whether any was taken.</summary>
    protected void UpdateOutlookRecord(Project3 project, TaskItem item, OutlookPreferences preferences, ref bool changed)
    {
        string name = StripFrame(this.BuildProjectName(project, preferences), project.Name, item.Subject);
        if (name != project.Name)
        {
            project.Name = name;
            changed = true;
        }
        if ((item.Body ?? string.Empty) != (project.Description ?? string.Empty))
        {
            project.Description = item.Body;
            changed = true;
        }
        if (item.Complete != project.IsCompleted)
        {
            project.IsCompleted = item.Complete;
            changed = true;
        }
    }

    /// <summary>
    /// The name inside subject, when subject has the frame that encoded puts around name;
    /// the whole subject otherwise.
    /// </summary>
    private static string StripFrame(string encoded, string name, string subject)
    {
        subject = subject ?? string.Empty;
        int at = string.IsNullOrEmpty(name) ? -1 : encoded.IndexOf(name, StringComparison.Ordinal);
        if (at < 0)
            return subject;
        string prefix = encoded.Substring(0, at);
        string suffix = encoded.Substring(at + name.Length);
        if (subject.Length >= prefix.Length + suffix.Length && subject.StartsWith(prefix, StringComparison.Ordinal) && subject.EndsWith(suffix, StringComparison.Ordinal))
            return subject.Substring(prefix.Length, subject.Length - prefix.Length - suffix.Length);
        return subject;
    }
}
