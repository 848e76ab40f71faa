/*
 * Holds one disc profile as a flat set of public fields that callers read and write directly, with
 * no validation or derived state linking them. Fields without an initializer start as false, zero
 * or null, while the initialized ones give a filled-in sample profile: DVD, region 1, NTSC,
 * widescreen, owned. TranslateTag stands apart and reads none of the fields.
 */
using System;

namespace DVDProfileLoop
{
	public class DP
	{
		/// <summary>
		/// Region flags other than region 1 start false, and DP_Region1 further down starts true,
		/// so a new profile reports region 1 only until a caller changes these.
		/// </summary>
		public bool DP_RegionAll;
		public bool DP_Region2;
		public bool DP_Region3;
		public bool DP_Region4;
		public bool DP_Region5;
		public bool DP_Region6;
		public bool DP_MediaTypeHDDVD;
		public bool DP_MediaTypeBluRay;
		public bool DP_VideoStandardPAL;
		public bool DP_VideoFormatPanScan;
		public bool DP_VideoFormatFullFrame;
		public bool DP_FeatureBloopers;
		public bool DP_FeatureClosedCaptioned;
		public bool DP_FeatureCommentary;
		public bool DP_FeatureDVDROMContent;
		public bool DP_FeatureInteractiveGame;
		public bool DP_FeatureInterviews;
		public bool DP_FeatureMultiAngle;
		public bool DP_FeatureProductionNotes;
		public bool DP_FeatureStoryboardComparisons;
		public bool DP_FeatureTHXCertified;
		public bool DP_CollectionTypeOrdered;
		public bool DP_CollectionTypeWishList;

		/// <summary>
		/// Review scores start at zero because they have no initializer, and nothing in this class
		/// bounds their range.
		/// </summary>
		public int DP_ReviewFilm;
		public int DP_ReviewVideo;
		public int DP_ReviewAudio;
		public int DP_ReviewExtras;
		/// <summary>
		/// Lock flags start false except DP_LockDiscInformation and DP_LockSRP, which are
		/// initialized to true further down.
		/// </summary>
		public bool DP_LockEntire;
		public bool DP_LockAudioTracks;
		public bool DP_LockBoxSetContents;
		public bool DP_LockCaseType;
		public bool DP_LockCast;
		public bool DP_LockCrew;
		public bool DP_LockEasterEggs;
		public bool DP_LockFeatures;
		public bool DP_LockGenres;
		public bool DP_LockOverview;
		public bool DP_LockProductionYear;
		public bool DP_LockRating;
		public bool DP_LockRegions;
		public bool DP_LockReleaseDate;
		public bool DP_LockRunTime;
		public bool DP_LockScans;
		public bool DP_LockSubtitles;
		public bool DP_LockStudios;
		public bool DP_LockTitle;
		public bool DP_LockVideoFormats;
		public bool DP_IsFlagged;
		public string DP_UPC = "043396117327";
		public string DP_Locality = "United States";
		public bool DP_Region1 = true;
		public string DP_Regions = "";
		public string DP_ImageFileFront = "";
		public string DP_ImageFileBack = "";
		public string DP_Title = "Title";
		public string DP_Rating = "R";
		public string DP_OriginalTitle = "";
		public string DP_Edition = "";
		public bool DP_MediaTypeDVD = true;
		public int DP_ProductionYear = 2004;
		public string DP_CountryOfOrigin = "";
		public int DP_RunTime = 128;
		public string DP_CaseType = "Keep Case";
		public string DP_CaseType_Translated = "Keep Case";
		/// <summary>
		/// new DateTime() gives the same value as default(DateTime), so this and the other date
		/// fields start at DateTime.MinValue until a caller sets them.
		/// </summary>
		public DateTime DP_ReleaseDate = new DateTime();
		public string DP_SRP = "$29.95";
		public bool DP_VideoStandardNTSC = true;
		public bool DP_VideoFormatWidescreen = true;
		public bool DP_VideoFormatAnamorphic = true;
		public string DP_AspectRatio = "2.4";
		public bool DP_FeatureDeletedScenes = true;
		public bool DP_FeatureFeaturette = true;
		public bool DP_FeatureGallery = true;
		public bool DP_FeatureMusicVideos = true;
		public bool DP_FeatureSceneAccess = true;
		public bool DP_FeatureTrailers = true;
		public string DP_FeatureOther = "";
		public string DP_Overview = "";
		public string DP_EasterEggs = "";
		public bool DP_CollectionTypeOwned = true;
		public string DP_CollectionNumber = "105";
		public string DP_SortTitle = "2046";
		public string DP_WishPriority = "";
		public string DP_WishPriority_Translated = "";
		public DateTime DP_PurchaseDate = new DateTime();
		public string DP_PurchasePlace = "";
		public string DP_PurchasePrice = "$0.00";
		public DateTime DP_LastEdited = new DateTime();
		public DateTime DP_LastWatched = new DateTime();
		public string DP_LoanedTo = "";
		public DateTime DP_LoanDue = new DateTime();
		public bool DP_LockDiscInformation = true;
		public bool DP_LockSRP = true;
		public string DP_Notes = "";
		/// <summary>
		/// Each array starts with one null element rather than being empty, so a caller that loops
		/// over it sees Length 1 and must handle a null entry.
		/// </summary>
		public string[] DP_Genres = new string[1];
		public string[] DP_Genres_Translated = new string[1];
		public string[] DP_Studios = new string[1];
		public string[] DP_Subtitles = new string[1];
		public string[] DP_Subtitles_Translated = new string[1];
		public string[] DP_AudioTracks = new string[1];
		public string[] DP_Discs = new string[1];
		public string DP_descriptionSideA = "";
		public string DP_descriptionSideB = "";
		public string DP_discIDSideA = "";
		public string DP_discIDSideB = "";
		public string DP_labelSideA = "";
		public string DP_labelSideB = "";
		public string DP_dualLayeredSideA = "";
		public string DP_dualLayeredSideB = "";
		public string DP_location = "";
		public string DP_slot = "";
		public string[] DP_Tags = new string[1];

		/// <summary>
		/// Compares tag against literal strings, but every branch and the fallthrough return an
		/// empty string, so the result is "" for any input, null included, and the tag's value
		/// never changes the output.
		/// </summary>
		public string TranslateTag(string tag)
		{
			if (tag == "<>") {
				return("");
			} else if (tag == "<>") {
				return("");
			} else if (tag == "<>") {
				return("");
			}

			return("");
		}
	}
}
