// Stand-in host: the host API over a collection file, a root element holding one element per profile.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Invelos.DVDProfilerPlugin;

namespace Host
{
	public class HostApi : IDVDProfilerAPI
	{
		readonly string folder;
		readonly List<XElement> profiles;
		readonly string[] flagged;
		int nextToken;
		public readonly Dictionary<string, string> MenuItems = new Dictionary<string, string>();
		public readonly Dictionary<string, int> MenuItemIDs = new Dictionary<string, int>();
		public readonly List<int> Events = new List<int>();

		public HostApi(string collectionFile, string[] flaggedIds)
		{
			folder = Path.GetDirectoryName(Path.GetFullPath(collectionFile));
			profiles = XDocument.Load(collectionFile).Root.Elements().ToList();
			flagged = flaggedIds;
		}

		public int MenuItemID(string caption)
		{
			return MenuItemIDs[MenuItems.Single(m => m.Value.EndsWith("\\" + caption)).Key];
		}

		public void RegisterForEvent(int eventType)
		{
			Events.Add(eventType);
		}

		public string RegisterMenuItem(int formId, int menuId, string parentMenu, string menuCaption, int menuItemId)
		{
			string token = "menu" + ++nextToken;
			MenuItems[token] = parentMenu + "\\" + menuCaption;
			MenuItemIDs[token] = menuItemId;
			return token;
		}

		public void UnregisterMenuItem(string menuToken)
		{
			MenuItems.Remove(menuToken);
			MenuItemIDs.Remove(menuToken);
		}

		public void ShowNotification(string text, string title)
		{
			// This stub writes the notification to the console, while DVD Profiler shows it to the
			// user in its own window.
			Console.WriteLine(title + ": " + text);
		}

		public object GetFlaggedProfileIDs()
		{
			return flagged.Cast<object>().ToArray();
		}

		/// <summary>
		/// The sortOrder argument is ignored in this stub, which returns the profiles in file
		/// order, unlike DVD Profiler, which sorts the displayed list by the order asked for.
		/// </summary>
		public object GetDisplayedProfileIDs(int sortOrder)
		{
			return profiles.Select(p => (object)(string)p.Element("ID")).ToArray();
		}

		public ICollectionFilter GetCollectionFilter()
		{
			return new Filter();
		}

		public object GetFilteredProfileIDs(ICollectionFilter filter)
		{
			return profiles.Where(((Filter)filter).Matches).Select(p => (object)(string)p.Element("ID")).ToArray();
		}

		public virtual void DVDByProfileID(out IDVDInfo dvd, string profileId, int section, int flags)
		{
			dvd = new Profile(profiles.Single(p => (string)p.Element("ID") == profileId), folder);
		}

		/// <summary>
		/// This stub has an empty body, while DVD Profiler reloads the profile currently on
		/// display.
		/// </summary>
		public void ReloadCurrentDVD()
		{
		}
	}

	/// <summary>
	/// Conditions on a profile element (field 0: CollectionType) compared for equality (comparison 0).
	/// </summary>
	public class Filter : ICollectionFilter
	{
		static readonly string[] fields = { "CollectionType" };
		readonly List<KeyValuePair<string, string>> conditions = new List<KeyValuePair<string, string>>();
		bool joinWithOr;

		public void SetJoinWithOr(bool joinWithOr)
		{
			this.joinWithOr = joinWithOr;
		}

		/// <summary>
		/// The comparison argument is ignored in this stub, which always tests for equality, unlike
		/// DVD Profiler, which applies the comparison given.
		/// </summary>
		public void AddCondition(ushort field, ushort comparison, string value)
		{
			conditions.Add(new KeyValuePair<string, string>(fields[field], value));
		}

		public bool Matches(XElement profile)
		{
			Func<KeyValuePair<string, string>, bool> meets = c => (string)profile.Element(c.Key) == c.Value;
			return joinWithOr ? conditions.Any(meets) : conditions.All(meets);
		}
	}
}
