// Stand-in for the system's component-category registrar: keeps in memory which class GUIDs each category holds.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Invelos.DVDProfilerPlugin.CategoryRegistrar
{
	public interface ICatRegister
	{
		void RegisterClassImplCategories(ref Guid classId, int count, Guid[] categoryIds);
		void UnRegisterClassImplCategories(ref Guid classId, int count, Guid[] categoryIds);
	}
}

namespace Invelos.DVDProfilerPlugin
{
	public class StdComponentCategoriesMgr : CategoryRegistrar.ICatRegister
	{
		/// <summary>
		/// Registrations are kept only in this process's memory, unlike the Windows registrar,
		/// which stores them in the registry.
		/// </summary>
		static readonly Dictionary<Guid, HashSet<Guid>> categories = new Dictionary<Guid, HashSet<Guid>>();

		public void RegisterClassImplCategories(ref Guid classId, int count, Guid[] categoryIds)
		{
			foreach (Guid category in categoryIds.Take(count))
			{
				if (!categories.ContainsKey(category)) categories[category] = new HashSet<Guid>();
				categories[category].Add(classId);
			}
		}

		public void UnRegisterClassImplCategories(ref Guid classId, int count, Guid[] categoryIds)
		{
			foreach (Guid category in categoryIds.Take(count))
				if (categories.ContainsKey(category)) categories[category].Remove(classId);
		}

		public static Guid[] ClassesIn(Guid category)
		{
			return categories.ContainsKey(category) ? categories[category].ToArray() : new Guid[0];
		}
	}
}
