// Stand-in for the host program's plug-in API: only the members the plug-in calls, in the forms it calls them.
using System;

namespace Invelos.DVDProfilerPlugin
{
	public interface IDVDProfilerPlugin
	{
		void Load(IDVDProfilerAPI api);
		void Unload();
		void HandleEvent(int eventType, object eventData);
	}

	public interface IDVDProfilerPluginInfo
	{
		string GetName();
		string GetDescription();
		string GetAuthorName();
		string GetAuthorWebsite();
		int GetPluginAPIVersion();
		int GetVersionMajor();
		int GetVersionMinor();
	}

	public interface IDVDProfilerAPI
	{
		void RegisterForEvent(int eventType);
		string RegisterMenuItem(int formId, int menuId, string parentMenu, string menuCaption, int menuItemId);
		void UnregisterMenuItem(string menuToken);
		void ShowNotification(string text, string title);
		object GetFlaggedProfileIDs();
		object GetDisplayedProfileIDs(int sortOrder);
		ICollectionFilter GetCollectionFilter();
		object GetFilteredProfileIDs(ICollectionFilter filter);
		void DVDByProfileID(out IDVDInfo dvd, string profileId, int section, int flags);
		void ReloadCurrentDVD();
	}

	public interface ICollectionFilter
	{
		void SetJoinWithOr(bool joinWithOr);
		void AddCondition(ushort field, ushort comparison, string value);
	}

	public interface IDVDInfo
	{
		string GetProfileID();
		string GetFormattedProfileID();
		string GetTitle();
		string GetOriginalTitle();
		string GetSortTitle();
		string GetEdition();
		string GetFormattedRating();
		string GetFormattedGenres();
		string GetOverview();
		string GetEasterEggs();
		string GetNotes();
		string GetOtherFeatures();
		string GetCollectionNumber();
		int GetWishPriority();
		int GetTagCount();
		string GetTagByIndex(int index);
		int GetDiscCount();
		void GetDiscByIndex(int index, out string title, out string format, out string place, out string notes,
			out string compliance, out string code, out bool resumable, out bool viewOnce, out string loanedFirst, out string loanedLast);
		void GetMediaTypes(out bool hd1080p, out bool media3D, out bool media4K);
		void GetReview(out int rating, out int language, out int sound, out int video);
		bool GetRegionByID(int id);
		int GetVideoStandard();
		bool GetFormatAnamorphic();
		bool GetFormatWidescreen();
		bool GetFormatPanScan();
		bool GetFormatFullFrame();
		bool GetFeatureByID(int id);
		int GetEventCount();
		void GetEventByIndex(int index, out string firstName, out string lastName, out int eventType, out DateTime timestamp, out string note);
		int GetBoxSetContentCount();
		string GetCoverImageFilename(bool front, bool large);
		string GetXML(bool formatted);
	}
}
