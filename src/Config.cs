using System;
using System.IO;
using System.Windows.Forms;

namespace DVDProfileLoop
{
	/// <summary>
	/// The plug-in's settings, kept one per line in a small file in c.mcpath. Runs, the Escape
	/// handler and menu clicks share them only through that file.
	/// </summary>
	public class Config
	{
		private static string file = c.mcpath + "DVDProfileLoop.cfg";

		public bool runflag;
		public string tagValue = "";
		public string calledProgram = "";
		public CheckState saveXML;
		public CheckState showBat;
		public CheckState CallProgram;

		public void Save()
		{
			File.WriteAllLines(file, new string[] { runflag.ToString(), tagValue, calledProgram,
				saveXML.ToString(), showBat.ToString(), CallProgram.ToString() });
		}

		public void Reload()
		{
			string[] v = File.Exists(file) ? File.ReadAllLines(file) : new string[] { "False", "", "", "Unchecked", "Unchecked", "Unchecked" };
			runflag = bool.Parse(v[0]);
			tagValue = v[1];
			calledProgram = v[2];
			saveXML = (CheckState)Enum.Parse(typeof(CheckState), v[3]);
			showBat = (CheckState)Enum.Parse(typeof(CheckState), v[4]);
			CallProgram = (CheckState)Enum.Parse(typeof(CheckState), v[5]);
		}
	}
}
