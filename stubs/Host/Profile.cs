// Stand-in host: one profile of the collection file; every answer is read from the profile's own XML.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Invelos.DVDProfilerPlugin;

namespace Host
{
	public class Profile : IDVDInfo
	{
		static readonly string[] videoStandards = { "NTSC", "PAL" };
		static readonly string[] eventTypes = { "Borrowed", "Returned", "Watched" };
		readonly XElement xml;
		readonly string folder;

		public Profile(XElement profileXml, string collectionFolder)
		{
			xml = profileXml;
			folder = collectionFolder;
		}

		string Text(string element) { return (string)xml.Element(element) ?? ""; }
		bool Flag(string element) { return Text(element) == "true"; }
		bool Lists(string list, string value) { return xml.Elements(list).Elements().Any(e => e.Value == value); }
		static string Attr(XElement e, string name) { return e == null ? "" : (string)e.Attribute(name) ?? ""; }
		static int Number(XElement e, string name) { return e == null ? 0 : (int?)e.Attribute(name) ?? 0; }

		public string GetProfileID() { return Text("ID"); }
		public string GetFormattedProfileID() { return Text("UPC"); }
		public string GetTitle() { return Text("Title"); }
		public string GetOriginalTitle() { return Text("OriginalTitle"); }
		public string GetSortTitle() { return Text("SortTitle"); }
		public string GetEdition() { return Text("Edition"); }
		public string GetFormattedRating() { return Text("Rating"); }
		public string GetFormattedGenres() { return string.Join(", ", xml.Elements("Genres").Elements().Select(g => g.Value)); }
		public string GetOverview() { return Text("Overview"); }
		public string GetEasterEggs() { return Text("EasterEggs"); }
		public string GetNotes() { return Text("Notes"); }
		public string GetOtherFeatures() { return Text("OtherFeatures"); }
		public string GetCollectionNumber() { return Text("CollectionNumber"); }
		public int GetWishPriority() { return int.Parse(Text("WishPriority")); }
		public int GetTagCount() { return xml.Elements("Tags").Elements().Count(); }
		public string GetTagByIndex(int index) { return Attr(xml.Elements("Tags").Elements().ElementAt(index), "Name"); }
		public int GetDiscCount() { return xml.Elements("Discs").Elements().Count(); }

		public void GetDiscByIndex(int index, out string title, out string format, out string place, out string notes,
			out string compliance, out string code, out bool resumable, out bool viewOnce, out string loanedFirst, out string loanedLast)
		{
			XElement disc = xml.Elements("Discs").Elements().ElementAt(index);
			title = Attr(disc, "Title");
			format = Attr(disc, "Format");
			place = Attr(disc, "Place");
			notes = Attr(disc, "Notes");
			compliance = Attr(disc, "Compliance");
			code = Attr(disc, "Code");
			resumable = Attr(disc, "Resumable") == "true";
			viewOnce = Attr(disc, "ViewOnce") == "true";
			loanedFirst = Attr(disc, "LoanedFirst");
			loanedLast = Attr(disc, "LoanedLast");
		}

		public void GetMediaTypes(out bool hd1080p, out bool media3D, out bool media4K)
		{
			XElement media = xml.Element("MediaTypes");
			hd1080p = Attr(media, "HD1080P") == "true";
			media3D = Attr(media, "Media3D") == "true";
			media4K = Attr(media, "Media4K") == "true";
		}

		public void GetReview(out int rating, out int language, out int sound, out int video)
		{
			XElement review = xml.Element("Review");
			rating = Number(review, "Rating");
			language = Number(review, "Language");
			sound = Number(review, "Sound");
			video = Number(review, "Video");
		}

		/// <summary>Ids 0 to 5 are regions 1 to 6, id 6 is region 0 (region free).</summary>
		public bool GetRegionByID(int id) { return Lists("Regions", (id < 6 ? id + 1 : 0).ToString()); }
		public int GetVideoStandard() { return Array.IndexOf(videoStandards, Text("VideoStandard")); }
		public bool GetFormatAnamorphic() { return Flag("FormatAnamorphic"); }
		public bool GetFormatWidescreen() { return Flag("FormatWidescreen"); }
		public bool GetFormatPanScan() { return Flag("FormatPanScan"); }
		public bool GetFormatFullFrame() { return Flag("FormatFullFrame"); }
		public bool GetFeatureByID(int id) { return Lists("Features", id.ToString()); }
		public int GetEventCount() { return xml.Elements("Events").Elements().Count(); }

		public void GetEventByIndex(int index, out string firstName, out string lastName, out int eventType, out DateTime timestamp, out string note)
		{
			XElement e = xml.Elements("Events").Elements().ElementAt(index);
			firstName = Attr(e.Element("User"), "FirstName");
			lastName = Attr(e.Element("User"), "LastName");
			eventType = Array.IndexOf(eventTypes, (string)e.Element("EventType"));
			timestamp = (DateTime)e.Element("Timestamp");
			// This stub gives an empty string when there is no note.
			note = (string)e.Element("Note") ?? "";
		}

		public int GetBoxSetContentCount() { return xml.Elements("BoxSet").Elements().Count(); }

		/// <summary>A cover is the file ID + f (front) or b (back), + s when small, + .jpg beside the collection.</summary>
		public string GetCoverImageFilename(bool front, bool large)
		{
			string file = Path.Combine(folder, GetProfileID() + (front ? "f" : "b") + (large ? "" : "s") + ".jpg");
			return File.Exists(file) ? file : "";
		}

		public string GetXML(bool formatted)
		{
			return xml.ToString(formatted ? SaveOptions.None : SaveOptions.DisableFormatting);
		}
	}
}
