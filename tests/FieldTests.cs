/*
 * Checks the text the plug-in gives for single profile fields: each call reads a sample-collection
 * profile from a HostApi and passes a field number and disc to GetProfileData. The same profiles
 * then drive the argument line and the %n substitution built from ticked fields. Fixed XML strings
 * exercise XMLio's lookup modes.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DVDProfileLoop;
using Host;
using Invelos.DVDProfilerPlugin;
using Xunit;
using static Harness;

public class FieldTests
{
    /// <summary>
    /// Created directly rather than through the host, so Load never runs; only its field methods
    /// and forms are used.
    /// </summary>
    readonly DVDProfileLoop.DVDProfileLoop plugin = new DVDProfileLoop.DVDProfileLoop();
    readonly HostApi api = new HostApi(Collection, new string[0]);

    IDVDInfo Profile(string id)
    {
        IDVDInfo dvd;
        api.DVDByProfileID(out dvd, id, -1, -1);
        return dvd;
    }

    /// <summary>
    /// Starts from an empty value with quotes on, which is why list items come back single-quoted;
    /// discNo picks the disc read.
    /// </summary>
    string Field(int flag, string id, int discNo = 0)
    {
        IDVDInfo dvd = Profile(id);
        string value = "";
        bool quotes = true;
        plugin.GetProfileData(flag, ref dvd, ref value, discNo, ref quotes);
        return value;
    }

    [Fact]
    public void ListFieldsGiveEveryValueInOrder()
    {
        // Items are comma-joined in the profile's order; a profile with none gives an empty
        // string, not a quote pair.
        Assert.Equal("'English - Dolby Digital 5.1','French - Dolby Digital 2.0'", Field(49, Alpha));
        Assert.Equal("'English','French'", Field(50, Alpha));
        Assert.Equal("'Spanish'", Field(50, Beta));
        Assert.Equal("", Field(50, Untitled));
        Assert.Equal("'Favourites','Kids'", Field(72, Alpha));
        Assert.Equal("'Ann Lee on 2010-05-01','Tom Lee on 2012-07-14'", Field(73, Alpha));
        Assert.Equal("'Kim Wu on 2020-01-05'", Field(73, Beta));
    }

    [Fact]
    public void SingleFieldsComeFromTheProfile()
    {
        // Field numbers and expected values pair by position: 5 gives Alpha's ID and 8 its title.
        Assert.Equal(new[] { Alpha, "7321900112233", "1", "Alpha Movie", "Alpha", "4", "3", "2.35" }, new[] { 5, 7, 12, 8, 9, 15, 16, 20 }.Select(k => Field(k, Alpha)));
        Assert.Equal(new[] { "false", "true", "false", "true", "false", "true", "true", "false", "false" }, new[] { 21, 22, 27, 29, 30, 38, 80, 81, 39 }.Select(k => Field(k, Alpha)));
        // Beta differs from Alpha at 27 and 38, so these flags are read per profile.
        Assert.Equal(new[] { "true", "true", "false", "2" }, new[] { 27, 37, 38, 74 }.Select(k => Field(k, Beta)));
        Assert.Equal(new[] { "$19.99", "USD", "Keep Case", "Drama, Comedy", "United Kingdom", "$9.99", "Corner Shop" }, new[] { 33, 34, 32, 36, 47, 64, 63 }.Select(k => Field(k, Alpha)));
        Assert.Equal(new[] { "2", "Main feature", "DVD-9", "Scratched", "true", "Bob Ray", "2025-01-31" }, new[] { 52, 53, 54, 58, 59, 67, 68 }.Select(k => Field(k, Alpha)));
        Assert.Equal(new[] { "Extras", "false" }, new[] { 53, 59 }.Select(k => Field(k, Alpha, 1)));
        Assert.Equal(new[] { "0", "" }, new[] { 52, 53 }.Select(k => Field(k, Alpha, 2)));
        // Only the prefix and the year are pinned, leaving the date format open.
        Assert.StartsWith("Tom Lee on ", Field(66, Alpha));
        Assert.Contains("2012", Field(66, Alpha));
        Assert.Equal("", Field(66, Untitled));
        Assert.Equal("", Field(19, Alpha));
    }

    [Fact]
    public void CoversFallBackToNoImageAndXmlFieldsEscapeQuotes()
    {
        // The cover name is the ID plus fs.jpg; an empty file is enough for 98 to return it, while
        // 99 and 100 fall back to noimage.jpg.
        string cover = Dir + Alpha + "fs.jpg";
        File.WriteAllText(cover, "");
        try
        {
            Assert.Equal(new[] { cover, Dir + "noimage.jpg", Dir + "noimage.jpg" }, new[] { 98, 99, 100 }.Select(k => Field(k, Alpha)));
            Assert.True(File.Exists(Field(99, Alpha)));
        }
        finally
        {
            // Removed in finally so later tests see no cover for Alpha.
            File.Delete(cover);
        }
        // Field 102 carries the profile XML with double quotes backslash-escaped; 103 has no line
        // feed.
        Assert.Contains("<Overview>Two friends cross the \\\"long\\\" country.</Overview>", Field(102, Alpha));
        Assert.DoesNotContain("\n", Field(103, Alpha));
    }

    [Fact]
    public void ProgramArgumentsQuoteWhatNeedsItAndSubstitutionFillsNumberedPlaceholders()
    {
        foreach (int k in new[] { 2, 5, 8, 13, 45 })
            plugin.LabelForm.ProfileData.SetItemChecked(k, true);
        IDVDInfo alpha = Profile(Alpha), beta = Profile(Beta);
        string args = "";
        plugin.BuildProfileArgs(ref args, ref alpha, 0);
        // Each value follows a space; text is double-quoted with inner double quotes turned into
        // two single quotes, the ID and 2001 stay bare, and empty values still get a quote pair.
        Assert.Equal(" " + Alpha + " \"Alpha Movie\" \"Two friends cross the ''long'' country.\" 2001", args);
        args = "";
        plugin.BuildProfileArgs(ref args, ref beta, 0);
        Assert.Equal(" " + Beta + " \"Beta Story\" \"\" \"\"", args);

        string text = "%1 %2 (%5)";
        plugin.SubstituteProfileData(ref text, ref beta, 0);
        // %2 becomes Beta's bare ID and %5 vanishes, while the text around each placeholder stays.
        Assert.Equal("\"\" " + Beta + " ()", text);
    }

    [Fact]
    public void XmlFindReadsEachKindOfPlace()
    {
        string xml = "<DVD><SRP Type=\"USD\" Value=\"$5\">5</SRP><Title>Alpha</Title><Loan><User First=\"Bob\" /></Loan><LoanB a=\"1\"><User First=\"Ann\" /></LoanB></DVD>";
        string found = "x";
        // Mode 0 reads a tag's attribute, 1 its text, 2 an attribute inside a bare start tag
        // (LoanB has an attribute, so it misses), 3 the attribute's first match anywhere.
        XMLio.XMLFind(0, 1, xml, "SRP", "Value", ref found);
        Assert.Equal("$5", found);
        XMLio.XMLFind(1, 1, xml, "Title", "", ref found);
        Assert.Equal("Alpha", found);
        XMLio.XMLFind(2, 1, xml, "Loan", "First", ref found);
        Assert.Equal("Bob", found);
        XMLio.XMLFind(2, 1, xml, "LoanB", "First", ref found);
        Assert.Equal("", found);
        XMLio.XMLFind(3, 1, xml, "", "First", ref found);
        Assert.Equal("Bob", found);
        XMLio.XMLFind(1, 1, xml, "Notes", "", ref found);
        Assert.Equal("", found);
        XMLio.XMLFind(4, 1, xml, "Title", "", ref found);
        Assert.Equal("", found);
        XMLio.getInBetween("<a>", "</a>", "<a></a>", ref found);
        Assert.Equal("", found);
        // An empty attribute gives an empty string, not the next attribute's value.
        XMLio.XMLFind(0, 1, "<User First=\"\" Last=\"Lee\" />", "User", "First", ref found);
        Assert.Equal("", found);
    }

    [Fact]
    public void SaveXmlIfCheckedWritesOnlyWhenChecked()
    {
        string file = Dir + "saved.xml";
        // Deleted first so a file from an earlier run cannot pass the check.
        File.Delete(file);
        XMLio.SaveXMLIfChecked(CheckState.Indeterminate, file, "<DVD />");
        Assert.False(File.Exists(file));
        XMLio.SaveXMLIfChecked(CheckState.Checked, file, "<DVD />");
        Assert.Equal(new[] { "<DVD />" }, File.ReadAllLines(file));
    }
}
