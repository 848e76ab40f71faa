using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DVDProfileLoop;
using Host;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads the plug-in the way the stand-in host does and answers the dialogs it shows.
/// </summary>
static class Harness
{
    public static readonly string Dir = c.mcpath;
    public static readonly string Collection = Dir + "collection.xml";
    public const string Alpha = "7321900112233.1", Beta = "5050582000111.2", Untitled = "0000000000003.1";

    /// <summary>Removes the settings, the sample script's log and the saved XML of earlier runs.</summary>
    public static void Reset()
    {
        File.Delete(Dir + "DVDProfileLoop.cfg");
        File.Delete(Dir + "processflagged.log");
        if (Directory.Exists(Dir + "XML")) Directory.Delete(Dir + "XML", true);
    }

    public static DVDProfileLoop.DVDProfileLoop Load(HostApi api)
    {
        return (DVDProfileLoop.DVDProfileLoop)Program.LoadPlugin(api);
    }

    public static Action<Form> Label(Action<GetLabel> step)
    {
        return f => step((GetLabel)f);
    }

    /// <summary>
    /// Fires a menu item as the host does. Each step answers the next showing of the run or tag
    /// dialog (Cancel once the steps run out); message boxes are closed and their texts returned.
    /// </summary>
    public static List<string> Click(HostApi api, DVDProfileLoop.DVDProfileLoop plugin, string caption, params Action<Form>[] steps)
    {
        Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
        List<string> messages = new List<string>();
        HashSet<Form> answered = new HashSet<Form>();
        EventHandler answer = (s, e) =>
        {
            Form f = (Form)s;
            if (!f.Visible) answered.Remove(f);
            else if (answered.Add(f))
                f.BeginInvoke(new Action(() => (queue.Count > 0 ? queue.Dequeue() : g => g.DialogResult = DialogResult.Cancel)(f)));
        };
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !(f is GetLabel) && !(f is GetTag)).ToList())
            {
                messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f));
                f.Close();
            }
        };
        plugin.LabelForm.VisibleChanged += answer;
        plugin.TagForm.VisibleChanged += answer;
        timer.Start();
        try
        {
            plugin.HandleEvent(100, api.MenuItemID(caption));
        }
        finally
        {
            timer.Stop();
            plugin.LabelForm.VisibleChanged -= answer;
            plugin.TagForm.VisibleChanged -= answer;
        }
        return messages;
    }

    /// <summary>An Escape key coming up in the progress window on show.</summary>
    public static void Escape()
    {
        Form progress = Application.OpenForms.Cast<Form>().Last(f => f is Progress && f.Visible);
        typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(progress, new object[] { new KeyEventArgs(Keys.Escape) });
    }

    public static string[] Lines(string file)
    {
        return File.Exists(file) ? File.ReadAllLines(file) : new string[0];
    }
}

/// <summary>The stand-in host's API that presses Escape once, just after a loop reads its first profile.</summary>
class EscapingApi : HostApi
{
    public bool Armed;

    public EscapingApi(string[] flagged) : base(Harness.Collection, flagged) { }

    public override void DVDByProfileID(out Invelos.DVDProfilerPlugin.IDVDInfo dvd, string profileId, int section, int flags)
    {
        base.DVDByProfileID(out dvd, profileId, section, flags);
        if (Armed && flags == -1)
        {
            Armed = false;
            Harness.Escape();
        }
    }
}
