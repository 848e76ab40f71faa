using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DVDProfileLoop;
using Host;
using Invelos.DVDProfilerPlugin;
using Xunit;
using static Harness;

public class JobTests
{
    /// <summary>
    /// xUnit builds a new instance per test, so every test starts with no settings file, script log
    /// or XML folder.
    /// </summary>
    public JobTests()
    {
        Reset();
    }

    [Fact]
    public void RegisterServerListsThePluginClassUnderThePluginCategoryAndUnregisterServerRemovesIt()
    {
        Guid plugin = typeof(DVDProfileLoop.DVDProfileLoop).GUID;
        // Calls the registration function directly, with the type, as LoadPlugin does through
        // reflection.
        DVDProfileLoop.DVDProfileLoop.RegisterServer(typeof(DVDProfileLoop.DVDProfileLoop));
        Assert.Contains(plugin, StdComponentCategoriesMgr.ClassesIn(Program.PluginCategory));
        DVDProfileLoop.DVDProfileLoop.UnregisterServer(typeof(DVDProfileLoop.DVDProfileLoop));
        Assert.DoesNotContain(plugin, StdComponentCategoriesMgr.ClassesIn(Program.PluginCategory));
    }

    [Fact]
    public void LoadRegistersMenuItemsEventsAndTheXmlFolderAndUnloadRemovesTheMenuItems()
    {
        HostApi api = new HostApi(Collection, new string[0]);
        DVDProfileLoop.DVDProfileLoop plugin = Load(api);
        // Menu values are full paths under Tools, in registration order; the keys are the host's
        // tokens.
        Assert.Equal(new[] { "Process Tagged", "Process Flagged", "Process Filtered" }.Select(m => "Tools\\&DVDProfileLoop\\" + m), api.MenuItems.Values);
        Assert.Equal(new[] { 300, 101 }, api.Events);
        // Reset removed the folder, so Load must have created it.
        Assert.True(Directory.Exists(Dir + "XML"));
        Assert.Equal("DVDProfileLoop 2.13 2", plugin.GetName() + " " + plugin.GetVersionMajor() + "." + plugin.GetVersionMinor() + " " + plugin.GetPluginAPIVersion());
        plugin.Unload();
        Assert.Empty(api.MenuItems);
    }

    [Fact]
    public void HostStartWithEventZeroShowsThePluginErrorNotification()
    {
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try
        {
            // "0" parses as an event number, so Main sends event 0 with the remaining arguments
            // joined into "Disk full".
            Program.Main(new[] { Collection, "0", "Disk", "full" });
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Contains("DVDProfileLoop 2.13, API version 2", output.ToString());
        // The notification text reaches the captured console output.
        Assert.Contains("Plugin Error: Disk full", output.ToString());
    }

    [Fact]
    public void ProcessFlaggedCallsTheProgramAtStartPerProfileAndAtEndAndSavesXml()
    {
        // Saved before loading so the run dialog opens with XML saving and the program call
        // ticked.
        new Config { saveXML = CheckState.Checked, CallProgram = CheckState.Checked }.Save();
        HostApi api = new HostApi(Collection, new[] { Alpha, Beta });
        string title = null;
        string[] listed = null;
        Click(api, Load(api), "Process Flagged", Label(l =>
        {
            title = l.Text;
            listed = l.ResultList.Items.Cast<string>().ToArray();
            // button1 runs the job; button2 cancels it.
            l.button1.PerformClick();
        }));
        Assert.Equal("Flagged DVDs To Be Processed - 2 ", title);
        Assert.Equal(new[] { "Alpha Movie", "Beta Story" }, listed);
        // The script is called four times in order: at start, once per profile with its ID, title
        // and languages, and at end.
        Assert.Equal(new[]
        {
            "[1][0][0]",
            "[0][1][0][" + Alpha + "][Alpha Movie]['English','French']",
            "[0][2][1][" + Beta + "][Beta Story][Spanish]",
            "[2][3][2]"
        }, Lines(Dir + "processflagged.log"));
        Assert.Contains("<Title>Beta Story</Title>", File.ReadAllText(Dir + "XML/" + Beta + ".xml"));
        Assert.True(File.Exists(Dir + "XML/" + Alpha + ".xml"));
    }

    [Fact]
    public void CancelShowsProcessingCancelledSavesNothingAndKeepsTheDefaultProgram()
    {
        new Config { saveXML = CheckState.Checked }.Save();
        HostApi api = new HostApi(Collection, new[] { Alpha });
        Assert.Equal(new[] { "Processing cancelled." }, Click(api, Load(api), "Process Flagged", Label(l => l.button2.PerformClick())));
        // Cancel saves no XML even with saving ticked.
        Assert.Empty(Directory.GetFiles(Dir + "XML"));
        Config config = new Config();
        config.Reload();
        // The program setting defaults to processflagged.bat in the program folder, and cancelling
        // leaves it unchanged.
        Assert.Equal(Dir + "processflagged.bat", config.calledProgram);
    }

    [Fact]
    public void ProcessFilteredListsEveryDisplayedProfileAndAnUntitledOneByItsFormattedId()
    {
        new Config { saveXML = CheckState.Checked }.Save();
        HostApi api = new HostApi(Collection, new string[0]);
        string title = null;
        string[] listed = null;
        Click(api, Load(api), "Process Filtered", Label(l =>
        {
            title = l.Text;
            listed = l.ResultList.Items.Cast<string>().ToArray();
            l.button1.PerformClick();
        }));
        Assert.Equal("Filtered DVDs To Be Processed - 4 ", title);
        // The untitled profile is listed by its formatted ID.
        Assert.Equal(new[] { "Alpha Movie", "Beta Story", "0-000000-000003", "Gamma Wish" }, listed);
        Assert.Equal(4, Directory.GetFiles(Dir + "XML").Length);
    }

    [Fact]
    public void ProcessTaggedOffersTheLastTagAndProcessesTheOwnedProfilesCarryingTheNewOne()
    {
        // The tag dialog shows before the run dialog, so this first step answers it, and it offers
        // the saved tag.
        new Config { saveXML = CheckState.Checked, tagValue = "Kids" }.Save();
        HostApi api = new HostApi(Collection, new string[0]);
        string offered = null, title = null;
        string[] listed = null;
        Click(api, Load(api), "Process Tagged", f =>
        {
            GetTag tag = (GetTag)f;
            offered = tag.TagV.Text;
            tag.TagV.Text = "Favourites";
            tag.TagOK.PerformClick();
        }, Label(l =>
        {
            title = l.Text;
            listed = l.ResultList.Items.Cast<string>().ToArray();
            l.button1.PerformClick();
        }));
        Assert.Equal("Kids", offered);
        Assert.Equal("DVDs Tagged \"Favourites\" To Be Processed - 2 ", title);
        Assert.Equal(new[] { "Alpha Movie", "Beta Story" }, listed);
        // Names are sorted because GetFiles gives no fixed order; descending puts Alpha's name
        // first.
        Assert.Equal(new[] { Alpha, Beta }.Select(id => id + ".xml"), Directory.GetFiles(Dir + "XML").Select(Path.GetFileName).OrderByDescending(n => n));
        Config config = new Config();
        config.Reload();
        // The newly entered tag is saved back to the settings.
        Assert.Equal("Favourites", config.tagValue);
    }

    [Fact]
    public void PreviewListsTheCheckedFieldsPerProfileThenBackAndOkRunTheLoop()
    {
        HostApi api = new HostApi(Collection, new[] { Alpha, Beta });
        string[] preview = null;
        bool listBack = false;
        Click(api, Load(api), "Process Flagged", Label(l =>
        {
            // XMLGen is ticked in the dialog, not in Config, and is what saves the two files
            // checked at the end.
            l.XMLGen.Checked = true;
            l.button3.PerformClick();
            l.ProfileData.SetItemChecked(8, true);
            l.ProfileData.SetItemChecked(50, true);
            // button4 previews: the dialog shows again with the preview filled, which the second
            // step reads.
            l.button4.PerformClick();
        }), Label(l =>
        {
            preview = l.Preview.Items.Cast<string>().ToArray();
            // button11 goes back from the preview to the result list.
            l.button11.PerformClick();
            listBack = l.ResultList.Visible && !l.Preview.Visible;
            l.button1.PerformClick();
        }));
        // Each profile gives a Profile# row, then one row per ticked field numbered %1, %2 in
        // field order; trailing dashes are trimmed before comparing.
        Assert.Equal(new[] { "Profile#0 ", "%1 = \"Alpha Movie\"", "%2 = \"'English','French'\"", "Profile#1 ", "%1 = \"Beta Story\"", "%2 = \"'Spanish'\"" },
            preview.Select(r => r.TrimEnd('-')));
        Assert.True(listBack);
        Assert.Equal(2, Directory.GetFiles(Dir + "XML").Length);
    }

    [Fact]
    public void AMissingScriptShowsItsErrorAndUnticksCallProgram()
    {
        new Config { CallProgram = CheckState.Checked, calledProgram = Dir + "missing.bat" }.Save();
        HostApi api = new HostApi(Collection, new[] { Alpha });
        CheckState callProgram = CheckState.Indeterminate;
        var messages = Click(api, Load(api), "Process Flagged", Label(l =>
        {
            callProgram = l.CallProgram.CheckState;
            l.button2.PerformClick();
        }));
        Assert.Contains("missing.bat", messages[0]);
        // When the dialog shows, the box is already unticked, and the first message box names the
        // missing script.
        Assert.Equal(CheckState.Unchecked, callProgram);
    }

    [Fact]
    public void EscapeInTheProgressWindowStopsThePreviewAndTheRun()
    {
        new Config { saveXML = CheckState.Checked }.Save();
        EscapingApi api = new EscapingApi(new[] { Alpha, Beta });
        DVDProfileLoop.DVDProfileLoop plugin = Load(api);
        string[] preview = null;
        var messages = Click(api, plugin, "Process Flagged", Label(l =>
        {
            l.button3.PerformClick();
            l.ProfileData.SetItemChecked(8, true);
            // Armed just before preview so Escape comes right after the first profile is read.
            api.Armed = true;
            l.button4.PerformClick();
        }), Label(l =>
        {
            preview = l.Preview.Items.Cast<string>().ToArray();
            l.button11.PerformClick();
            api.Armed = true;
            l.button1.PerformClick();
        }));
        // Only Alpha's Profile# row and one field row were made before Escape.
        Assert.Equal(2, preview.Length);
        Assert.Equal(new[] { "Preview cancelled.", "Processing interrupted by User." }, messages);
        // The run stopped after the first profile, so only Alpha's XML was saved.
        Assert.Equal(new[] { Dir + "XML/" + Alpha + ".xml" }, Directory.GetFiles(Dir + "XML"));
    }

    [Fact]
    public void ChoosingABatOrWsfShowsItAndTicksTheFieldsItNames()
    {
        string wsf = Dir + "names.wsf";
        // Only Title and Tags end up ticked, so the indented line and the rem line tick nothing.
        File.WriteAllLines(wsf, new[] { "' %1 = Title", "' %2 = Tags", "  ' %3 = Genres", "rem %4 = Country" });
        foreach (var script in new[] { Tuple.Create(Dir + "processflagged.bat", new[] { 1, 2, 3, 5, 8, 50 }), Tuple.Create(wsf, new[] { 8, 72 }) })
        {
            GetLabel label = new GetLabel();
            label.filePath.FileName = script.Item1;
            // Raising FileOk through reflection acts as if the user picked the file, without
            // showing the dialog.
            typeof(FileDialog).GetMethod("OnFileOk", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(label.filePath, new object[] { new System.ComponentModel.CancelEventArgs() });
            Assert.Equal(script.Item1, label.ProgramCalled.Text);
            Assert.Equal(script.Item2, label.ProfileData.CheckedIndices.Cast<int>());
        }
    }

    [Fact]
    public void ConfigSavedByOneIsReadByAnotherAndDefaultsWhenAbsent()
    {
        Config config = new Config { runflag = true, tagValue = "x" };
        // With no settings file, Reload replaces the values set above with defaults.
        config.Reload();
        Assert.Equal("False||Unchecked", config.runflag + "|" + config.tagValue + config.calledProgram + "|" + config.CallProgram);
        // Saved by a second instance and read back by the first.
        new Config { runflag = true, tagValue = "Kids", calledProgram = "/bin/true", saveXML = CheckState.Checked, showBat = CheckState.Indeterminate, CallProgram = CheckState.Checked }.Save();
        config.Reload();
        Assert.Equal("True|Kids|/bin/true|Checked|Indeterminate|Checked",
            string.Join("|", config.runflag, config.tagValue, config.calledProgram, config.saveXML, config.showBat, config.CallProgram));
    }

    [Fact]
    public void SendMailOpensWithItsDefaultsAndClosesWithOkOrCancel()
    {
        foreach (DialogResult expected in new[] { DialogResult.OK, DialogResult.Cancel })
        {
            SendMail mail = new SendMail();
            // Clicks a button as soon as the dialog shows, so ShowDialog returns that button's
            // result.
            mail.Shown += (s, e) => (expected == DialogResult.OK ? mail.SendOK : mail.SendCancel).PerformClick();
            Assert.Equal(expected, mail.ShowDialog());
            // The defaults stay the same whichever button closes it.
            Assert.Equal("owner@mail.example|DVD On Loan - Past Due", mail.SendFrom.Text + "|" + mail.SendSubject.Text);
            Assert.StartsWith("Dear %FirstName%,", mail.SendMessage.Text);
        }
    }
}
