// Stand-in host: registers the plug-in as an install would, loads it with an API over a collection
// file, fires one menu item or event, prints what the host shows, then unloads it.
// Command line: collection.xml ("Process Flagged" [profile IDs...] | "Process Filtered" | "Process Tagged" | event text...)
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Invelos.DVDProfilerPlugin;

namespace Host
{
	public class Program
	{
		public static readonly Guid PluginCategory = new Guid("833F4274-5632-41DB-8FC5-BF3041CEA3F1");

		[STAThread]
		public static int Main(string[] args)
		{
			HostApi api = new HostApi(args[0], args.Skip(2).ToArray());
			IDVDProfilerPlugin plugin = LoadPlugin(api);
			IDVDProfilerPluginInfo info = (IDVDProfilerPluginInfo)plugin;
			Console.WriteLine(info.GetName() + " " + info.GetVersionMajor() + "." + info.GetVersionMinor() + ", API version " + info.GetPluginAPIVersion());
			Console.WriteLine(info.GetDescription());
			Console.WriteLine(info.GetAuthorName() + ", " + info.GetAuthorWebsite());
			foreach (KeyValuePair<string, string> item in api.MenuItems)
				Console.WriteLine("Menu: " + item.Value);
			int eventType;
			if (int.TryParse(args[1], out eventType))
				plugin.HandleEvent(eventType, string.Join(" ", args.Skip(2)));
			else
				plugin.HandleEvent(100, api.MenuItemID(args[1]));
			plugin.Unload();
			return 0;
		}

		/// <summary>
		/// Runs the plug-in assembly's registration functions, creates the class the registrar lists
		/// under the plug-in category and loads it.
		/// </summary>
		public static IDVDProfilerPlugin LoadPlugin(HostApi api)
		{
			Assembly assembly = Assembly.Load("DVDProfileLoop");
			foreach (Type type in assembly.GetExportedTypes())
				foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Static))
					if (method.IsDefined(typeof(ComRegisterFunctionAttribute), false))
						method.Invoke(null, new object[] { type });
			Guid classId = StdComponentCategoriesMgr.ClassesIn(PluginCategory).Single();
			Type pluginType = assembly.GetExportedTypes().Single(t => t.GUID == classId);
			IDVDProfilerPlugin plugin = (IDVDProfilerPlugin)Activator.CreateInstance(pluginType);
			plugin.Load(api);
			return plugin;
		}
	}
}
