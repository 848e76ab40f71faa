/*
 * Implements a DVD Profiler plugin that runs a batch job over a chosen set of profiles. Load
 * registers three Tools menu items, and HandleEvent routes their clicks to HandleMenuClick.
 * HandleMenuClick collects profile IDs from the flagged, displayed or tagged set and lists their
 * titles in LabelForm. Once the user confirms, it calls the chosen program once at the start, once
 * per profile with field values built by BuildProfileArgs from GetProfileData, and once at the
 * end, and it can also save each profile's XML. Pressing Escape clears config.runflag, which the
 * loops read back from the saved config to stop early.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

using System.Diagnostics;
using System.Windows.Forms;

using Invelos.DVDProfilerPlugin;
using CR = Invelos.DVDProfilerPlugin.CategoryRegistrar;

namespace DVDProfileLoop
{
	/// <summary>
	/// The Guid here must match plugIdGuid in RegisterServer and UnregisterServer, because those
	/// methods register this class with the host by that value.
	/// </summary>
	[ComVisible(true)]
	[Guid("9A75EB01-A6D1-40b4-99D2-B119858CAB4C")]
	public class DVDProfileLoop : IDVDProfilerPlugin, IDVDProfilerPluginInfo
	{
		Methods methods = new Methods();
		/// <summary>
		/// Holds the profile IDs for the current run. HandleMenuClick fills it, and
		/// ProfileArgsPreview reads it by index, so the preview lists the same profiles as the run
		/// that follows.
		/// </summary>
		object[] pids = new object[1];
		IntPtr handle = IntPtr.Zero;
		[DllImport("user32.dll", EntryPoint = "SetParent")] public static extern Int32 SetParent(int child, int parent);
		private const int nChars = 256;
		/// <summary>
		/// These menu action IDs are passed to RegisterMenuItem in Load, and HandleMenuClick
		/// receives them back to decide which profile set to process.
		/// </summary>
		private const int cMenuAIDTags = 1;
		private const int cMenuAIDDoItFlagged = 2;
		private const int cMenuAIDDoItFiltered = 3;
		private const int cMenuAIDLoaned = 4;
		private const int cMenuAIDTest1 = 10;
		private const int cMenuAIDUserEdit = 100;
		private const int cMenuAIDEmailOptions = 101;
		private const int cMenuAIDEmailSendOne = 102;
		private const int cMenuAIDEmailSendAll = 103;

		private const int GA_PARENT = 1;
		private const int GA_ROOT = 2;
		private const int GA_ROOTOWNER = 3;
		private StringBuilder Buff = new StringBuilder(nChars);
		/// <summary>
		/// Reloaded at the start of every event and inside each loop step, so a runflag change
		/// saved by MyKeyUp is seen by a loop that is already running.
		/// </summary>
		private Config config = new Config();
		/// <summary>
		/// Tokens returned by RegisterMenuItem, which Unload hands back to remove the same menu
		/// items.
		/// </summary>
		private string MenuTokenTags = "";
		private string MenuTokenDoItFlagged = "";
		private string MenuTokenDoItFiltered = "";

		/// <summary>
		/// Host API reference stored by Load; the other methods assume Load has run first.
		/// </summary>
		public IDVDProfilerAPI DVDProfilerAPI;
		public IDVDInfo dvdid;
		/// <summary>
		/// Command line text sent to the called program. SetUpRunCounters appends to this field
		/// directly, so each caller resets it to empty before building a new call.
		/// </summary>
		private string args = "";
		private ICollectionFilter icf;
		private int hitcount;
		/// <summary>
		/// Receives the return value of each OpenWait call; nothing in this class reads it back.
		/// </summary>
		private int ec;
		/// <summary>
		/// Passed to OpenWait on every call: 1 when ShowHide is checked, otherwise 0.
		/// </summary>
		private int showhide = 1;
		/// <summary>
		/// Progress percentage from integer division, so with 3 profiles and j = 1 the result is
		/// 100/3 = 33.
		/// </summary>
		private decimal dec;
		public System.Windows.Forms.DialogResult dialogresult;

		public GetTag TagForm = new GetTag();
		public MessageBoxButtons okcancel = MessageBoxButtons.OKCancel;
		public GetLabel LabelForm = new GetLabel();
		public DP dp = new DP();

		public void Main() { }
		public void Load(IDVDProfilerAPI DVDProAPI)
		{
			DVDProfilerAPI = DVDProAPI;
			// Registers for event 300 and for the value of cMenuAIDEmailOptions; HandleEvent
			// itself acts only on cMenuAIDUserEdit and on event 0.
			DVDProfilerAPI.RegisterForEvent(300);
			DVDProfilerAPI.RegisterForEvent(cMenuAIDEmailOptions);
			// All three items go under the same Tools submenu, and each carries the action ID that
			// HandleMenuClick later compares against.
			MenuTokenTags = DVDProfilerAPI.RegisterMenuItem(0, 0, "Tools\\&DVDProfileLoop", "Process Tagged", cMenuAIDTags);
			MenuTokenDoItFlagged = DVDProfilerAPI.RegisterMenuItem(0, 0, "Tools\\&DVDProfileLoop", "Process Flagged", cMenuAIDDoItFlagged);
			MenuTokenDoItFiltered = DVDProfilerAPI.RegisterMenuItem(0, 0, "Tools\\&DVDProfileLoop", "Process Filtered", cMenuAIDDoItFiltered);
			// Makes sure the XML folder exists, because SaveXMLIfChecked writes each profile to
			// c.mcpath + "XML\\" + profile ID + ".xml".
			if (!System.IO.Directory.Exists(c.mcpath + "\\XML\\"))
			{
				try
				{
					System.IO.Directory.CreateDirectory(c.mcpath + "\\XML\\");
				}
				catch
				{
					// A failure only shows a message; loading continues, and later XML saves may
					// then fail.
					MessageBox.Show("Can't create folder: " + c.mcpath + "\\XML\\");

				}
			}
		}
		// unload from DVDProfiler
		public void Unload()
		{
			// Removes only the three items registered in Load, using the tokens saved there.
			DVDProfilerAPI.UnregisterMenuItem(MenuTokenTags);
			DVDProfilerAPI.UnregisterMenuItem(MenuTokenDoItFlagged);
			DVDProfilerAPI.UnregisterMenuItem(MenuTokenDoItFiltered);
		}

		// require version 2 and greater api's
		public int GetPluginAPIVersion()
		{
			// Tells the host which plugin API level this plugin expects.
			return 2;
		}
		// return name in select plugin to run
		public string GetName()
		{
			return "DVDProfileLoop";
		}

		public string GetDescription()
		{
			return
				("Loops on selected (filter, tag, flag, loan due) profiles and optionally calls a program, or saves XML. Other functions will be added over time. Also a library of useful .BAT files is being considered.");
		}

		public string GetAuthorName()
		{
			return "Sam Porter";
		}

		public string GetAuthorWebsite()
		{
			return "http://www.plugin-author.example";
		}

		public int GetVersionMajor()
		{
			return 2;
		}

		public int GetVersionMinor()
		{
			return 13;
		}

		/// <summary>
		/// Runs on the host's thread. It reloads the config first so that settings saved during an
		/// earlier run apply to this event.
		/// </summary>
		public void HandleEvent(int EventType, object EventData)
		{
			// Load the config
			config.Reload();
			// handle plugin menu
			if (EventType == cMenuAIDUserEdit)
			{
				// For this event type the event data holds the menu action ID as a boxed int.
				HandleMenuClick((int)EventData);
			}
			else if (EventType == 0)
			{
				// Event type 0 carries an error text, which is shown as a host notification.
				DVDProfilerAPI.ShowNotification(EventData.ToString(), "Plugin Error");
			}
		}

		/// <summary>
		/// Handles the three menu actions with the same flow: collect the IDs, fill ResultList,
		/// load the settings into the form, read the parameter list from a .bat or .wsf file, then
		/// run PreviewLoop. On OK, it saves the form settings and loops over the profiles with a
		/// progress window. Only the tagged branch filters profiles further by tag.
		/// </summary>
		private void HandleMenuClick(int MenuEventID)
		{
			// define variables

			int idisc = 0;
			int profilecount = 0;
			int runmode = 1;
			string tagvalue = "";
			int i;
			// Fixed counter layout for the final call: values 1, 2 and 3 make SetUpRunCounters
			// append the run mode, the line count and the profile count, in that order.
			int[] chx = new int[3];
			Progress progress = new Progress();
			// Escape in the progress window clears runflag through MyKeyUp, which stops the loops
			// below.
			progress.KeyUp += MyKeyUp;

			LabelForm.CreateControl();
			progress.progressBar1.Value = 0;

			// Process flagged
			if (MenuEventID == cMenuAIDDoItFlagged)
			{
				idisc = 0;
				// The host returns the IDs as a COM array of objects, so each one is turned into a
				// string before lookup.
				pids = (object[])DVDProfilerAPI.GetFlaggedProfileIDs();
				profilecount = pids.Length;
				LabelForm.ResultList.Items.Clear();
				for (i = 0; i < profilecount; i++)
				{
					// The lookup here only needs the title for the list; the run loop fetches each
					// profile again with different arguments.
					DVDProfilerAPI.DVDByProfileID(out dvdid, pids[i].ToString(), -1, 0);
					LabelForm.ResultList.Items.Insert(i, dvdid.GetTitle());
					Application.DoEvents();
				}
				LabelForm.Text = "Flagged DVDs To Be Processed - " + profilecount.ToString() + " ";
				LabelForm.filePath.Title = "Choose progam to be called.";
				SetFileName();
				LabelForm.filePath.InitialDirectory = c.mcpath;
				SetupConfigOptions();
				SetupButtons(false);

				// The single & evaluates both sides. For a .bat or .wsf target, the parameter
				// names are read from the script into ProfileData so the user can tick them.
				if (LabelForm.ProgramCalled.Text.ToLower().Contains(".bat") & LabelForm.CallProgram.CheckState == CheckState.Checked)
				{
					//Attempt to find Parms list
					try
					{
						XMLio.BATParmsFind(LabelForm.ProgramCalled.Text, ref LabelForm.ProfileData);
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, "Error");
						// If the parameter list cannot be read, the program call is switched off
						// but the run can still go on, for example to save XML only.
						LabelForm.CallProgram.CheckState = System.Windows.Forms.CheckState.Unchecked;
					}
				}
				else if (LabelForm.ProgramCalled.Text.ToLower().Contains(".wsf") & LabelForm.CallProgram.CheckState == CheckState.Checked)
				{
					try
					{
						XMLio.WSFParmsFind(LabelForm.ProgramCalled.Text, ref LabelForm.ProfileData);
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, "Error");
						LabelForm.CallProgram.CheckState = System.Windows.Forms.CheckState.Unchecked;
					}
				}

				// Shows LabelForm, and shows the argument preview again whenever the dialog
				// returns Retry.
				PreviewLoop(out dialogresult, ref dvdid, profilecount);

				if (dialogresult == DialogResult.OK)
				{
					//Build picture and args
					CaptureConfigOptions();
					// runflag must be true and saved before the loop starts, or a stop left over
					// from an earlier run would end this one at once.
					config.runflag = true;
					config.Save();
					showhide = LabelForm.ShowHide.Checked ? 1 : 0;

					// Math.Max keeps the maximum at least 1 when the list is empty.
					progress.progressBar1.Maximum = Math.Max(profilecount, 1);
					progress.progressBar1.Value = 0;
					progress.Show();

					// i counts the lines sent to the program. At 0 it triggers the single start
					// call; after that it only grows.
					i = 0;
					progress.progressBar1.Step = 1;
					for (int j = 0; j < profilecount; j++)
					{
						// runflag is read from the config reloaded in the previous step, so Escape
						// takes effect before the next profile is processed.
						if (config.runflag)
						{
							args = "";
							dec = (100 * j) / profilecount;
							progress.Text = "Progress " + dec.ToString() + "%";
							progress.Refresh();
							// Fetches the full profile for argument building and XML output.
							DVDProfilerAPI.DVDByProfileID(out dvdid, pids[j].ToString(), -1, -1);

							// The checked indices are copied on every step. Indices 1 to 3 control
							// the counters in SetUpRunCounters, and indices above 4 select fields
							// in BuildProfileArgs.
							int[] chx1 = new int[LabelForm.ProfileData.CheckedItems.Count];
							LabelForm.ProfileData.CheckedIndices.CopyTo(chx1, 0);

							config.Reload();

							if (LabelForm.CallProgram.CheckState == CheckState.Checked)
							{
								// First profile only: the call with run mode 1 sets the line count
								// to 0 and sends just the counter values. Example with indices 1,
								// 2, 3 checked and 5 profiles: args = " 1 0 5".
								if (i == 0)
								{
									args = "";
									runmode = 1;
									SetUpRunCounters(runmode, j, ref i, ref chx1);
									ec = methods.OpenWait(LabelForm.filePath.FileName, "open", args, showhide, 0);
								}

								args = "";
								runmode = 0;
								// Run mode 0 raises the line count by one, so the first profile
								// line goes out as 1, followed by the field values from
								// BuildProfileArgs.
								SetUpRunCounters(runmode, j, ref i, ref chx1);
								BuildProfileArgs(ref args, ref dvdid, idisc);

								ec = methods.OpenWait(LabelForm.filePath.FileName, "open", args, showhide, 0);
							}

							// Runs whether or not a program is called; SaveXMLIfChecked receives
							// the XMLGen state along with the target path.
							XMLio.SaveXMLIfChecked(LabelForm.XMLGen.CheckState, c.mcpath + "XML\\" + dvdid.GetProfileID() + ".xml", dvdid.GetXML(true));
							progress.Text = "Progress " + dec.ToString() + "%";
							progress.progressBar1.PerformStep();
							progress.Refresh();
						}
						else
						{
							MessageBox.Show("Processing interrupted by User.");
							break;
						}
						// Lets the progress window handle its messages, including the Escape key,
						// between profiles.
						Application.DoEvents();
					}
					// The final call uses the fixed chx layout rather than the user's ticks.
					// Example with 3 profiles: the line count ends at 3, run mode 2 raises it to
					// 4, and args = " 2 4 3".
					if (LabelForm.CallProgram.CheckState == CheckState.Checked)
					// Call summary file at the end
					{
						runmode = 2;
						args = "";
						chx[0] = 1;
						chx[1] = 2;
						chx[2] = 3;
						SetUpRunCounters(runmode, profilecount, ref i, ref chx);
						ec = methods.OpenWait(LabelForm.filePath.FileName, "open", args, showhide, 0);
					}

					progress.progressBar1.Value = 0;
					progress.Close();
					// Refreshes the host's current profile view after the run.
					DVDProfilerAPI.ReloadCurrentDVD();
				}
				else
				{
					MessageBox.Show("Processing cancelled.");
				}
			}

			// Process filtered
			if (MenuEventID == cMenuAIDDoItFiltered)
			{
				idisc = 0;
				// Uses the profiles currently shown in the host's list as the set to process.
				pids = (object[])DVDProfilerAPI.GetDisplayedProfileIDs(0);
				profilecount = pids.Length;

				LabelForm.ResultList.Items.Clear();
				for (i = 0; i < profilecount; i++)
				{
					DVDProfilerAPI.DVDByProfileID(out dvdid, (string)pids[i], -1, 0);
					// Lists profiles that have no title by their formatted profile ID, so no row
					// is blank.
					if ((dvdid.GetTitle() ?? "") == "") {
						LabelForm.ResultList.Items.Insert(i, dvdid.GetFormattedProfileID() ?? "");
					} else {
						LabelForm.ResultList.Items.Insert(i, dvdid.GetTitle() ?? "");
					}
					Application.DoEvents();
				}
				LabelForm.Text = "Filtered DVDs To Be Processed - " + profilecount.ToString() + " ";
				LabelForm.filePath.Title = "Choose progam to be called.";
				SetFileName();
				LabelForm.filePath.InitialDirectory = c.mcpath;
				// The config is reloaded before the form options are filled from it.
				config.Reload();

				SetupConfigOptions();
				SetupButtons(false);

				if (LabelForm.ProgramCalled.Text.ToLower().Contains(".bat") & LabelForm.CallProgram.CheckState == CheckState.Checked)
				{
					//Attempt to find Parms list
					try
					{
						XMLio.BATParmsFind(LabelForm.ProgramCalled.Text, ref LabelForm.ProfileData);
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, "Error");
						LabelForm.CallProgram.CheckState = System.Windows.Forms.CheckState.Unchecked;
					}
				}
				else if (LabelForm.ProgramCalled.Text.ToLower().Contains(".wsf") & LabelForm.CallProgram.CheckState == CheckState.Checked)
				{
					try
					{
						XMLio.WSFParmsFind(LabelForm.ProgramCalled.Text, ref LabelForm.ProfileData);
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, "Error");
						LabelForm.CallProgram.CheckState = System.Windows.Forms.CheckState.Unchecked;
					}
				}

				PreviewLoop(out dialogresult, ref dvdid, profilecount);

				if (dialogresult == DialogResult.OK)
				{
					//Build picture and args
					CaptureConfigOptions();
					config.runflag = true;
					config.Save();
					showhide = LabelForm.ShowHide.Checked ? 1 : 0;

					progress.progressBar1.Maximum = Math.Max(profilecount - 1, 1);
					progress.progressBar1.Minimum = 0;
					progress.progressBar1.Value = 0;
					progress.progressBar1.Step = 1;
					progress.Show();
					i = 0;
					for (int j = 0; j < profilecount; j++)
					{
						if (config.runflag)
						{
							args = "";
							dec = (100 * j) / profilecount;
							progress.Text = "Progress " + dec.ToString() + "%";
							progress.Refresh();
							DVDProfilerAPI.DVDByProfileID(out dvdid, pids[j].ToString(), -1, -1);

							int[] chx1 = new int[LabelForm.ProfileData.CheckedItems.Count];
							LabelForm.ProfileData.CheckedIndices.CopyTo(chx1, 0);

							config.Reload();

							if (LabelForm.CallProgram.CheckState == CheckState.Checked)
							{
								if (i == 0)
								{
									args = "";
									runmode = 1;
									SetUpRunCounters(runmode, j, ref i, ref chx1);
									ec = methods.OpenWait(LabelForm.filePath.FileName, "open", args, showhide, 0);
								}

								args = "";
								runmode = 0;
								SetUpRunCounters(runmode, j, ref i, ref chx1);
								BuildProfileArgs(ref args, ref dvdid, idisc);

								ec = methods.OpenWait(LabelForm.filePath.FileName, "open", args, showhide, 0);
							}

							XMLio.SaveXMLIfChecked(LabelForm.XMLGen.CheckState, c.mcpath + "XML\\" + dvdid.GetProfileID() + ".xml", dvdid.GetXML(true));
							progress.Text = "Progress " + dec.ToString() + "%";
							progress.progressBar1.PerformStep();
							progress.Refresh();
						}
						else
						{
							MessageBox.Show("Processing interrupted by User.");
							break;
						}
						Application.DoEvents();
					}

					if (LabelForm.CallProgram.CheckState == CheckState.Checked)
					// Call summary file at the end
					{
						runmode = 2;
						args = "";
						chx[0] = 1;
						chx[1] = 2;
						chx[2] = 3;
						SetUpRunCounters(runmode, profilecount, ref i, ref chx);
						ec = methods.OpenWait(LabelForm.filePath.FileName, "open", args, showhide, 0);
					}

					progress.progressBar1.Value = 0;
					progress.Close();
					DVDProfilerAPI.ReloadCurrentDVD();
				}
				else
				{
					MessageBox.Show("Processing cancelled.");
				}
			}

			// Process tagged
			if (MenuEventID == cMenuAIDTags)
			{
				idisc = 0;
				// Builds a filter limited to owned profiles; those IDs are then scanned for the
				// tag.
				icf = DVDProfilerAPI.GetCollectionFilter();
				icf.SetJoinWithOr(false); // Join with AND functionality since Tags is multi-val
				// Condition 0 with the value "Owned" is passed to the host filter as given.
				icf.AddCondition(0, 0, "Owned");
				pids = (object[])DVDProfilerAPI.GetFilteredProfileIDs(icf);
				profilecount = pids.Length;
				// Places the tag prompt at the screen origin before it is shown as a modal dialog.
				TagForm.SetBounds(0, 0, 0, 0, BoundsSpecified.Location);
				TagForm.Dock = DockStyle.None;
				config.Reload();
				SetFileName();
				SetupConfigOptions();
				// The tag typed here is saved to the config right away, so the prompt shows it
				// again the next time.
				TagForm.ShowDialog();
				tagvalue = TagForm.TagV.Text;
				config.tagValue = tagvalue;
				config.Save();
				// Sized to the full ID count, so copying it into pids afterwards always fits.
				object[] svpids = new object[profilecount];

				hitcount = 0;
				LabelForm.ResultList.Items.Clear();
				for (i = 0; i < profilecount; i++)
				{
					DVDProfilerAPI.DVDByProfileID(out dvdid, pids[i].ToString(), 8192, 0);
					int tagcount = dvdid.GetTagCount();
					for (int j = 0; j < tagcount; j++)
					{
						// Exact, case-sensitive match. A profile holding the same tag name twice
						// is added once for each match.
						if (dvdid.GetTagByIndex(j) == tagvalue)
						{
							LabelForm.ResultList.Items.Insert(hitcount, dvdid.GetTitle());
							svpids[hitcount] = pids[i];
							hitcount++;
						}
						Application.DoEvents();
					}
				}
				LabelForm.Text = "DVDs Tagged " + '"' + tagvalue + '"' + " To Be Processed - " + hitcount.ToString() + " ";
				LabelForm.filePath.Title = "Choose progam to be called.";
				LabelForm.filePath.InitialDirectory = c.mcpath;

				if (LabelForm.ProgramCalled.Text.ToLower().Contains(".bat") & LabelForm.CallProgram.CheckState == CheckState.Checked)
				{
					//Attempt to find Parms list
					try
					{
						XMLio.BATParmsFind(LabelForm.ProgramCalled.Text, ref LabelForm.ProfileData);
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, "Error");
						LabelForm.CallProgram.CheckState = System.Windows.Forms.CheckState.Unchecked;
					}
				}
				else if (LabelForm.ProgramCalled.Text.ToLower().Contains(".wsf") & LabelForm.CallProgram.CheckState == CheckState.Checked)
				{
					try
					{
						XMLio.WSFParmsFind(LabelForm.ProgramCalled.Text, ref LabelForm.ProfileData);
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, "Error");
						LabelForm.CallProgram.CheckState = System.Windows.Forms.CheckState.Unchecked;
					}
				}

				SetupButtons(false);
				// Moves the matching IDs to the front of pids, so indices 0 to hitcount-1 hold the
				// hits for PreviewLoop and the run loop.
				svpids.CopyTo(pids, 0);

				PreviewLoop(out dialogresult, ref dvdid, hitcount);

				if (dialogresult == DialogResult.OK)
				{
					//Build picture and args
					CaptureConfigOptions();
					config.runflag = true;
					config.Save();
					showhide = LabelForm.ShowHide.Checked ? 1 : 0;

					progress.progressBar1.Maximum = Math.Max(hitcount, 1);
					progress.progressBar1.Step = 1;
					progress.progressBar1.Minimum = 0;
					progress.progressBar1.Value = 0;
					i = 0;
					progress.Show();

					// The tagged loop stops at hitcount, not at the full ID count.
					for (int j = 0; j < hitcount; j++)
					{
						if (config.runflag)
						{
							args = "";
							dec = (100 * j) / hitcount;
							progress.Text = "Progress " + dec.ToString() + "%";
							progress.Refresh();
							DVDProfilerAPI.DVDByProfileID(out dvdid, pids[j].ToString(), -1, -1);

							int[] chx1 = new int[LabelForm.ProfileData.CheckedItems.Count];
							LabelForm.ProfileData.CheckedIndices.CopyTo(chx1, 0);

							config.Reload();

							if (LabelForm.CallProgram.CheckState == CheckState.Checked)
							{
								if (i == 0)
								{
									args = "";
									runmode = 1;
									SetUpRunCounters(runmode, j, ref i, ref chx1);
									ec = methods.OpenWait(LabelForm.filePath.FileName, "open", args, showhide, 0);
								}
								args = "";
								runmode = 0;
								SetUpRunCounters(runmode, j, ref i, ref chx1);

								BuildProfileArgs(ref args, ref dvdid, idisc);

								ec = methods.OpenWait(LabelForm.filePath.FileName, "open", args, showhide, 0);
							}
							XMLio.SaveXMLIfChecked(LabelForm.XMLGen.CheckState, c.mcpath + "XML\\" + dvdid.GetProfileID() + ".xml", dvdid.GetXML(true));
							dec = (100 * j) / hitcount;
							progress.Text = "Progress " + dec.ToString() + "%";
							progress.progressBar1.PerformStep();
							progress.Refresh();
						}
						else
						{
							MessageBox.Show("Processing interrupted by User.");
							break;
						}
						Application.DoEvents();
					}
					if (LabelForm.CallProgram.CheckState == CheckState.Checked)
					{
						// Call summary file at the end
						runmode = 2;
						args = "";
						chx[0] = 1;
						chx[1] = 2;
						chx[2] = 3;
						// The final call reports hitcount as the profile count.
						SetUpRunCounters(runmode, hitcount, ref i, ref chx);
						ec = methods.OpenWait(LabelForm.filePath.FileName, "open", args, showhide, 0);
					}

					progress.progressBar1.Value = 0;
					progress.Close();
					DVDProfilerAPI.ReloadCurrentDVD();
				}
				else
				{
					MessageBox.Show("Processing cancelled.");
				}
			}
		}

		// trap any escape key presses to quit loop
		public void MyKeyUp(object sender, KeyEventArgs e)
		{
			// Only Escape acts. The flag goes through the saved config because the loops reload it
			// from there.
			if (e.KeyData == Keys.Escape)
			{
				config.Reload();
				config.runflag = false;
				config.Save();
				e.Handled = true;
				return;
			}
		}

		/// <summary>
		/// Sets the line counter for the run mode, then appends values to the args field in the
		/// order given by chx. Entry 1 appends the run mode, 2 the line count, 3 the profile count,
		/// and any other entry adds nothing.
		/// </summary>
		public void SetUpRunCounters(int runmode, int profcnt, ref int linecnt, ref int[] chx)
		{
			int j;
			// Mode 1 (start) resets the count to 0; modes 0 (per profile) and 2 (end) each add
			// one.
			switch (runmode)
			{
				case 1:	// start
					linecnt = 0;
					break;
				case 2:	// end
					linecnt++;
					break;
				case 0: // main
					linecnt++;
					break;
			}

			for (j = 0; j < chx.Length; j++)
			{
				if (chx[j] == 1)
				{
					// Always adds a leading space, unlike the other two cases, so the run mode
					// adds a space even when args is empty.
					args += " " + runmode.ToString();
				}
				else if (chx[j] == 2)
				{
					// A separating space is added only when args already holds something.
					args += (args == "" ? "" : " ") + linecnt.ToString();
				}
				else if (chx[j] == 3)
				{
					args += (args == "" ? "" : " ") + profcnt.ToString();
				}
			}
		}

		/// <summary>
		/// When no program has been chosen yet, defaults to processflagged.bat under c.mcpath and
		/// saves that as the new setting.
		/// </summary>
		public void SetFileName()
		{
			if (config.calledProgram == "")
			{
				LabelForm.filePath.FileName = c.mcpath + "processflagged.bat";
				config.calledProgram = c.mcpath + "processflagged.bat";
				config.Save();
			}
			else
			{
				LabelForm.filePath.FileName = config.calledProgram;
			}
		}

		/// <summary>
		/// Shows LabelForm modally. A Retry result switches the form into preview mode: lists and
		/// buttons are hidden, the per-profile argument preview is filled, and only button11 stays
		/// visible before the form is shown again.
		/// </summary>
		public void PreviewLoop(out DialogResult dr, ref IDVDInfo dvdid, int pidcount)
		{
			dr = LabelForm.ShowDialog();
			while (dr == DialogResult.Retry)
			{
				LabelForm.ResultList.Hide();
				LabelForm.ProfileData.Hide();
				LabelForm.Preview.Items.Clear();
				// The preview reads pids[0] to pids[pidcount-1], so pids must already be ordered
				// by the caller.
				ProfileArgsPreview(pidcount);
				LabelForm.Preview.Show();
				LabelForm.button1.Hide();
				LabelForm.button2.Hide();
				LabelForm.button3.Hide();
				LabelForm.button4.Hide();
				LabelForm.button5.Hide();
				LabelForm.button7.Hide();
				LabelForm.button8.Hide();
				LabelForm.button9.Hide();
				LabelForm.button10.Hide();
				LabelForm.button11.Show();
				dialogresult = LabelForm.ShowDialog();
			}
		}

		/// <summary>
		/// Resets LabelForm to list mode: buttons 1 to 3 and ResultList are shown, and the preview,
		/// the parameter list and the other buttons are hidden. The email parameter is not read.
		/// </summary>
		public void SetupButtons(bool email)
		{
			LabelForm.button1.Show();
			LabelForm.button2.Show();
			LabelForm.button3.Show();
			LabelForm.button4.Hide();
			LabelForm.button5.Hide();
			LabelForm.button7.Hide();
			LabelForm.button8.Hide();
			LabelForm.button9.Hide();
			LabelForm.button10.Hide();
			LabelForm.button11.Hide();
			LabelForm.Preview.Hide();
			LabelForm.ProfileData.Hide();
			LabelForm.ResultList.Show();
		}

		/// <summary>
		/// Copies the saved settings into the form controls; CaptureConfigOptions does the reverse
		/// and is called before config.Save.
		/// </summary>
		public void SetupConfigOptions()
		{
			LabelForm.XMLGen.CheckState = config.saveXML;
			LabelForm.ShowHide.CheckState = config.showBat;
			LabelForm.ProgramCalled.Text = config.calledProgram;
			LabelForm.CallProgram.CheckState = config.CallProgram;
			TagForm.TagV.Text = config.tagValue;
		}
		public void CaptureConfigOptions()
		{
			config.saveXML = LabelForm.XMLGen.CheckState;
			config.showBat = LabelForm.ShowHide.CheckState;
			config.calledProgram = LabelForm.ProgramCalled.Text;
			config.CallProgram = LabelForm.CallProgram.CheckState;
			config.tagValue = TagForm.TagV.Text;
		}

		/// <summary>
		/// Fills the preview list with one header row per profile and one "%n = value" row per
		/// checked field. quotes starts as true, so values are quoted until a field clears it, such
		/// as the profile ID; after that only when their content needs it.
		/// </summary>
		public void ProfileArgsPreview(int pidcount)
		{
			string profiledata = "";
			int[] chx;
			int rowidx = 0;
			IDVDInfo dvdid;
			int discNo = 0;
			// Once a field such as the profile ID sets quotes to false, it stays false for all
			// later fields and profiles in this preview.
			bool quotes = true;

			//Build picture and args
			chx = new int[LabelForm.ProfileData.CheckedIndices.Count];
			rowidx = 0;
			Progress progress = new Progress();
			progress.KeyUp += MyKeyUp;
			progress.progressBar1.Maximum = Math.Max(pidcount, 1);
			progress.progressBar1.Minimum = 0;
			progress.progressBar1.Value = 0;
			progress.Show();
			progress.progressBar1.Step = 1;
			LabelForm.ProfileData.CheckedIndices.CopyTo(chx, 0);
			// Sets and saves runflag so that Escape in this preview's progress window can stop it.
			config.runflag = true;
			config.Save();

			for (int i = 0; i < pidcount; i++)
			{
				config.Reload();
				if (config.runflag)
				{
					dec = (100 * i) / pidcount;
					progress.Text = "Progress " + dec.ToString() + "%";
					progress.progressBar1.PerformStep();
					progress.Refresh();
					DVDProfilerAPI.DVDByProfileID(out dvdid, pids[i].ToString(), -1, -1);
					Application.DoEvents();

					// A header row per profile, followed by one row for each checked entry,
					// including entries 1 to 3, which show as "" because GetProfileData has no
					// case for them.
					LabelForm.Preview.Items.Insert(rowidx, "Profile#" + i.ToString() + " --------------------------------------------------------------------------------------------------------------");
					rowidx++;
					for (int j = 0; j < chx.Length; j++)
					{
						GetProfileData(chx[j], ref dvdid, ref profiledata, discNo, ref quotes);
						// The single | evaluates every test. A value is quoted when it holds the
						// three characters ',' or a double quote or a space, when it is empty, or
						// while quotes is still true.
						if (profiledata.Contains("','") | profiledata.Contains("\"") | profiledata.Contains(" ") | profiledata == "" | quotes)
						{
							profiledata = "\"" + profiledata + "\"";
						}

						LabelForm.Preview.Items.Insert(rowidx, "%" + (j + 1).ToString() + " = " + profiledata);
						rowidx++;
					}
				}
				else
				{
					MessageBox.Show("Preview cancelled.");
					break;
				}
			}
			progress.progressBar1.Value = 0;
			progress.Close();
			Application.DoEvents();
		}

		public void BuildProfileArgs(ref string args, ref IDVDInfo dvdid, int discNo)
		{
			string profiledata = "";
			int[] chx;
			// quotes starts false and GetProfileData only ever sets it to false, so a value is
			// quoted only when its content needs it.
			bool quotes = false;

			//Build picture and arg string
			chx = new int[LabelForm.ProfileData.CheckedIndices.Count];
			// Only indices above 4 become fields; lower indices are counter slots handled by
			// SetUpRunCounters.
			LabelForm.ProfileData.CheckedIndices.CopyTo(chx, 0);

			for (int i = 0; i < chx.Length; i++)
			{
				if (chx[i] > 4)
				{
					{
						GetProfileData(chx[i], ref dvdid, ref profiledata, discNo, ref quotes);
						if (profiledata.Contains("','") | profiledata.Contains("\"") | profiledata.Contains(" ") | profiledata == "" | quotes)
						{
							// Double quotes inside a value become two single quotes before
							// wrapping. Example: Alien adds " Alien", while Star Wars adds "
							// \"Star Wars\"".
							profiledata = profiledata.Replace("\"", "''");
							args += " \"" + profiledata + "\"";
						}
						else
						{
							args += " " + profiledata;
						}
						// Keeps the UI responsive while long field values are built.
						Application.DoEvents();
					}
				}
				Application.DoEvents();
			}
		}
		/// <summary>
		/// Replaces %1, %2 and so on in msgbody with the checked field values, in the order of the
		/// checked list.
		/// </summary>
		public void SubstituteProfileData(ref string msgbody, ref IDVDInfo dvdid, int discNo)
		{
			string profiledata = "";
			bool quotes = true;

			//Build picture and arg string
			int[] chx = new int[LabelForm.ProfileData.CheckedItems.Count];
			LabelForm.ProfileData.CheckedIndices.CopyTo(chx, 0);

			for (int i = 0; i < chx.Length; i++)
			{
				GetProfileData(chx[i], ref dvdid, ref profiledata, discNo, ref quotes);
				// Quoting here depends only on the flag, not on what the value contains.
				if (quotes) {
					profiledata = "\"" + profiledata + "\"";
				}
				// The look-ahead stops %1 from matching inside %10. Using a MatchEvaluator inserts
				// the value as plain text, so $ signs in it are not read as substitution codes.
				msgbody = Regex.Replace(msgbody, "%" + (i+1).ToString() + "(?![0-9])", m => profiledata);
				Application.DoEvents();
			}
		}

		/// <summary>
		/// Maps a field index from the ProfileData list to a string value for one profile and one
		/// disc. Indices with no case, such as 1 to 4, give an empty string. Some cases set quotes
		/// to false, but none set it to true.
		/// </summary>
		public void GetProfileData(int flag, ref IDVDInfo dvdid, ref string profiledata, int discNo, ref bool quotes)
		{
			int i, j, k, l;
			String tagname = "";
			string firstname = "";
			string lastname = "";
			string timestamp = "";
			int discCnt = 0;
			string discTitle = "";
			string discType = "";
			string discCode = "";
			string discCompliance = "";
			string purchplace = "";
			string discnotes = "";
			bool resumable = false;
			bool viewonce = false;
			string loanedfirst = "";
			string loanedlast = "";

			string Event;
			string place;
			string upgrade;
			// Full profile XML, used by the cases that look values up through XMLio.XMLFind.
			string xml = dvdid.GetXML(true);

			string notes = "";
			string overview = "";
			string genres = "";
			string edition = "";
			string collnum = "";
			string wishpr = "";
			profiledata = "";

			string posterpath, posterpathlg;
			string scratch = "";
			string audio = "";
			string acont = "";
			string atype = "";

			bool hd1080p, media3D, media4K;

			dvdid.GetMediaTypes(out hd1080p, out media3D, out media4K);
			discCnt = dvdid.GetDiscCount();

			// Disc fields are read only when the requested disc exists; otherwise they stay empty
			// and the disc count is reported as 0.
			if (discCnt > discNo)
			{
				dvdid.GetDiscByIndex(discNo, out discTitle, out discType,
				out purchplace, out discnotes, out discCompliance, out discCode,
				out resumable, out viewonce, out loanedfirst, out loanedlast);
			}
			else
			{
				discTitle = "";
				discType = "";
				discCode = "";
				discCompliance = "";
				purchplace = "";
				discnotes = "";
				resumable = false;
				viewonce = false;
				notes = "";
				loanedfirst = "";
				loanedlast = "";
				discCnt = 0;
			}

			// Disc and loan strings from the host may be null, so they are turned into empty
			// strings before any later use.
			if (discType == null) discType = "";
			if (discTitle == null) discTitle = "";
			if (purchplace == null) purchplace = "";
			if (discnotes == null) discnotes = "";
			if (discCompliance == null) discCompliance = "";
			if (discCode == null) discCode = "";

			if (loanedlast == null) loanedlast = "";
			if (loanedfirst == null) loanedfirst = "";

			// Optional values are read inside try blocks, and a failure gives an empty string
			// instead of stopping the run.
			try
			{
				collnum = dvdid.GetCollectionNumber() ?? "";
			}
			catch
			{
				collnum = "";
			}

			int wpr;
			DateTime ldate;
			DateTime ldatechk;
			int lcnt;

			try
			{
				wpr = dvdid.GetWishPriority();
				wishpr = wpr.ToString();
			}
			catch
			{
				wishpr = "";
			}

			try
			{
				genres = dvdid.GetFormattedGenres() ?? "";
			}
			catch
			{
				genres = "";
			}

			try
			{
				edition = dvdid.GetEdition() ?? "";
			}
			catch
			{
				edition = "";
			}

			switch (flag)
			{
				case 5:	// Profile ID
					profiledata = dvdid.GetProfileID();
					// A plain profile ID never needs quoting, so the flag is cleared.
					quotes = false;
					break;
				case 6: // Last Edited Timestamp
					XMLio.XMLFind(1, 1, xml, "ProfileTimestamp", "", ref profiledata);
					break;
				case 7: // Profile ID without decimal
					profiledata = dvdid.GetProfileID();
					// Keeps the text before the first dot. Example: "123.45" becomes "123".
					i = profiledata.IndexOf(".");
					if (i >= 0)
					{
						profiledata = profiledata.Substring(0, i);
					}
					quotes = false;
					break;
				case 8: // Title
					try
					{
						profiledata = dvdid.GetTitle() ?? "";
					}
					catch
					{
						profiledata = "";
					}
					break;
				case 9: // OriginalTitle
					try
					{
						profiledata = dvdid.GetOriginalTitle() ?? "";
					}
					catch
					{
						profiledata = "";
					}
					break;
				case 10: // Sort Title
					try
					{
						profiledata = dvdid.GetSortTitle() ?? "";
					}
					catch
					{
						profiledata = "";
					}
					break;
				case 11: // MPAA Rating/user rating
					try
					{
						profiledata = dvdid.GetFormattedRating() ?? "";
					}
					catch
					{
						profiledata = "";
					}
					break;
				case 12: // profile number after the decimal
					profiledata = dvdid.GetProfileID();
					i = profiledata.IndexOf(".");

					if (i >= 0)
					{
						profiledata = profiledata.Substring(i + 1);
					}
					else
					{
						// An ID with no dot yields "0" as the part after the decimal; with a dot,
						// "123.45" yields "45".
						profiledata = "0";
					}
					quotes = false;
					break;
				case 13: // Movie Plot Summary
					try
					{
						overview = dvdid.GetOverview() ?? "";
					}
					catch
					{
						overview = "";
					}

					profiledata = overview;
					break;
				case 14: // Movie notes
					try
					{
						notes = dvdid.GetEasterEggs() ?? "";
					}
					catch
					{
						notes = "";
					}

					profiledata = notes;
					break;
				case 15: // Review Rating
					// GetReview returns four values through out parameters, and each case keeps
					// one of them.
					dvdid.GetReview(out i, out j, out k, out l);
					profiledata = i.ToString();
					break;
				case 16: // Review Language
					dvdid.GetReview(out i, out j, out k, out l);
					profiledata = j.ToString();
					break;
				case 17: // Review Sound
					dvdid.GetReview(out i, out j, out k, out l);
					profiledata = k.ToString();
					break;
				case 18: // Review Video transfer
					dvdid.GetReview(out i, out j, out k, out l);
					profiledata = l.ToString();
					break;
				case 20: // Aspect Ratio
					XMLio.XMLFind(1, 1, xml, "FormatAspectRatio", "", ref profiledata);
					break;
				case 21: // Region 1
					// Region cases 21 to 27 map to region IDs 0 to 6 and report the flag as "true"
					// or "false".
					profiledata = dvdid.GetRegionByID(0) ? "true" : "false";
					break;
				case 22: // Region 2
					profiledata = dvdid.GetRegionByID(1) ? "true" : "false";
					break;
				case 23: // Region 3
					profiledata = dvdid.GetRegionByID(2) ? "true" : "false";
					break;
				case 24: // Region 4
					profiledata = dvdid.GetRegionByID(3) ? "true" : "false";
					break;
				case 25: // Region 5
					profiledata = dvdid.GetRegionByID(4) ? "true" : "false";
					break;
				case 26: // Region 6
					profiledata = dvdid.GetRegionByID(5) ? "true" : "false";
					break;
				case 27: // Region Free
					profiledata = dvdid.GetRegionByID(6) ? "true" : "false";
					break;
				case 28: // edition
					profiledata = edition;
					break;
				case 29: // 1080P media type
					profiledata = hd1080p ? "true" : "false";
					break;
				case 30: // 3D media type
					profiledata = media3D ? "true" : "false";
					break;
				case 31: // 4K media type
					profiledata = media4K ? "true" : "false";
					break;
				case 32: // Case Type
					XMLio.XMLFind(1, 1, xml, "CaseType", "F", ref profiledata);
					break;
				case 33: // SRP Price
					XMLio.XMLFind(0, 1, xml, "SRP", "FormattedValue", ref profiledata);
					break;
				case 34: // SRP Currency
					XMLio.XMLFind(0, 1, xml, "SRP", "DenominationType", ref profiledata);
					break;
				case 35: // FormatDual Sided
					XMLio.XMLFind(1, 1, xml, "FormatDualSided", "", ref profiledata);
					break;
				case 36: // Genres
					profiledata = genres;
					break;
				case 37: // NTSC (0) keep false if PAL (1)
					// A video standard of 0 makes case 37 true, and 1 makes case 38 true.
					profiledata = dvdid.GetVideoStandard() == 0 ? "true" : "false";
					break;
				case 38: // PAL (1) keep false if NTSC (0)
					profiledata = dvdid.GetVideoStandard() == 1 ? "true" : "false";
					break;
				case 39: // AVCHD
					XMLio.XMLFind(1, 1, xml, "FormatAVCHD", "", ref profiledata);
					break;
				case 40://FormatWidescreen
					profiledata = dvdid.GetFormatWidescreen() ? "true" : "false";
					break;
				case 41: // FormatPanScan
					profiledata = dvdid.GetFormatPanScan() ? "true" : "false";
					break;
				case 42://FormatFullFrame
					profiledata = dvdid.GetFormatFullFrame() ? "true" : "false";
					break;
				case 43: // FormatAnamorphic
					profiledata = dvdid.GetFormatAnamorphic() ? "true" : "false";
					break;
				case 45: // ProductionYear
					XMLio.XMLFind(1, 1, xml, "ProductionYear", "", ref profiledata);
					break;
				case 46: // ReleaseYear
					XMLio.XMLFind(1, 1, xml, "Released", "", ref profiledata);
					break;
				case 47: // Country
					XMLio.XMLFind(1, 1, xml, "CountryOfOrigin", "", ref profiledata);
					break;
				case 48: // mins
					XMLio.XMLFind(1, 1, xml, "RunningTime", "", ref profiledata);
					break;
				case 49: // AudioFormat
					// Reads the first audio track, then its content and format, producing values
					// such as 'content - format'.
					XMLio.XMLFind(1, 1, xml, "AudioTrack", "", ref audio);
					XMLio.XMLFind(1, 1, audio, "AudioContent", "", ref acont);
					XMLio.XMLFind(1, 1, audio, "AudioFormat", "", ref atype);
					profiledata = "'" + acont + " - " + atype + "'";
					// Skips past the found track text plus the length of the tag name, so the next
					// search finds the following track. The loop ends when no track is found, and
					// the results are joined by commas.
					scratch = xml.Substring(xml.IndexOf(audio) + audio.Length + "AudioTrack".Length);
					while (audio != "")
					{
						XMLio.XMLFind(1, 1, scratch, "AudioTrack", "", ref audio);
						if (audio != "")
						{
							XMLio.XMLFind(1, 1, audio, "AudioContent", "", ref acont);
							XMLio.XMLFind(1, 1, audio, "AudioFormat", "", ref atype);
							profiledata = profiledata + (profiledata == "" ? "" : ",") + "'" + acont + " - " + atype + "'";
							scratch = scratch.Substring(scratch.IndexOf(audio) + audio.Length + "AudioTrack".Length);
						}
					}
					break;
				case 50: // Subtitles
					// The loop reads every Subtitle, in order, from the Subtitles element.
					XMLio.XMLFind(1, 1, xml, "Subtitles", "", ref scratch);
					// Seeds the loop condition with the block text, so the loop ends at once when
					// there is no Subtitles block.
					audio = scratch;
					while (audio != "")
					{
						XMLio.XMLFind(1, 1, scratch, "Subtitle", "", ref audio);
						if (audio != "")
						{
							profiledata = profiledata + (profiledata == "" ? "" : ",") + "'" + audio + "'";
							// Cuts past the subtitle just found, so each one is listed once,
							// quoted with ' and separated by commas.
							scratch = scratch.Substring(scratch.IndexOf(audio) + audio.Length + "Subtitle".Length);
						}
					}
					break;
				case 52: // Disc count for current DVD
					profiledata = discCnt.ToString();
					break;
				case 53: // Disc Title
					profiledata = discTitle;
					break;
				case 54: // Disc Format
					profiledata = discType;
					break;
				case 55: // Disc Compliance
					profiledata = discCompliance;
					break;
				case 56: // Disc code
					profiledata = discCode;
					break;
				case 57: // Purchase Place
					profiledata = purchplace;
					break;
				case 58: // Disc Notes
					profiledata = discnotes;
					break;
				case 59: // resumable
					profiledata = resumable ? "true" : "false";
					break;
				case 60: // viewonce
					profiledata = viewonce ? "true" : "false";
					break;
				case 62: // PurchaseDate
					XMLio.XMLFind(1, 1, xml, "PurchaseDate", "", ref profiledata);
					break;
				case 63: // PurchasePlace
					XMLio.XMLFind(1, 1, xml, "PurchasePlace", "", ref profiledata);
					quotes = false;
					break;
				case 64: // PurchasePrice
					XMLio.XMLFind(0, 1, xml, "PurchasePrice", "FormattedValue", ref profiledata);
					break;
				case 65: // LastModified - standard DVDP
					XMLio.XMLFind(1, 1, xml, "LastEdited", "", ref profiledata);
					break;
				case 66: // Last watched date
					// Starts from the earliest date and keeps only the latest event of type 2; if
					// none is found the value stays empty.
					DateTime.TryParse("01/01/1900", out ldate);
					for (i = dvdid.GetEventCount(), j = 0; j < i; j++)
					{
						dvdid.GetEventByIndex(j, out Event, out place, out lcnt, out ldatechk, out upgrade);
						if (lcnt == 2)
						{
							if (ldatechk > ldate)
							{
								ldate = ldatechk;
								// Keeps only the part of the date string before its first space,
								// which drops the time.
								profiledata = Event + " " + place + " on " + ldate.Date.ToString().Substring(0, ldate.Date.ToString().IndexOf(" "));
							}
						}
					}
					break;
				case 67: // People with loans 
					// Joins the loan first and last names with one space.
					XMLio.XMLFind(2, 1, xml, "LoanInfo", "FirstName", ref firstname);
					XMLio.XMLFind(2, 1, xml, "LoanInfo", "LastName", ref profiledata);
					profiledata = firstname + ' ' + profiledata;
					break;
				case 68: // Loan Due date
					XMLio.XMLFind(1, 1, xml, "Due", "", ref profiledata);
					break;
				case 69: // notes
					try
					{
						notes = dvdid.GetNotes() ?? "";
					}
					catch
					{
						notes = "";
					}

					profiledata = notes;
					break;
				case 70: // Loaned First
					profiledata = loanedfirst;
					break;
				case 71: // Loaned Last
					profiledata = loanedlast;
					break;
				case 72: // Tags
					profiledata = "";
					XMLio.XMLFind(2, 1, xml, "Tags", "Tag Name", ref tagname);
					if (tagname != "")
					{
						// Starts the next search after the first "Tag Name" occurrence, offset by
						// the tag's length; each further tag is appended the same way until none
						// is found.
						scratch = xml.Substring(tagname.Length + xml.IndexOf("Tag Name"));
						while (tagname != "")
						{
							profiledata = profiledata + (profiledata == "" ? "" : ",") + "'" + tagname + "'";
							XMLio.XMLFind(3, 1, scratch, "", "Tag Name", ref tagname);
							if (tagname != "")
							{
								scratch = scratch.Substring(tagname.Length + scratch.IndexOf("Tag Name"));
							}
						}
					}
					break;
				case 73: // Watched
					scratch = xml;
					// Each "Watched" entry adds 'first last on timestamp'. The loop stops when no
					// further match is found or the match is at index 0.
					k = scratch.IndexOf("Watched");
					while (k > 0)
					{
						scratch = scratch.Substring(k + "watched".Length);
						XMLio.XMLFind(1, 1, scratch, "Timestamp", "", ref timestamp);
						XMLio.XMLFind(3, 1, scratch, "User", "FirstName", ref firstname);
						XMLio.XMLFind(3, 1, scratch, "User", "LastName", ref lastname);
						// Keeps the timestamp text before the first T when there is one, otherwise
						// uses it whole.
						if (timestamp.IndexOf("T") > 0)
						{
							profiledata = profiledata + (profiledata == "" ? "" : ",") + "'" + firstname + ' ' + lastname + " on " + timestamp.Substring(0, timestamp.IndexOf("T")) + "'";
						}
						else
						{
							profiledata = profiledata + (profiledata == "" ? "" : ",") + "'" + firstname + ' ' + lastname + " on " + timestamp + "'";
						}
						k = scratch.IndexOf("Watched");
					}
					break;
				case 74: // Collection Count
					profiledata = dvdid.GetBoxSetContentCount().ToString();
					break;
				case 75:// CollectionType
					XMLio.XMLFind(1, 1, xml, "CollectionType", "", ref profiledata);
					break;
				case 76:// CollectionNumber
					profiledata = collnum;
					break;
				case 77:// WishPriority
					profiledata = wishpr;
					break;
				case 78: // Reserved
					profiledata = "Reserved";
					break;
				case 80: // Feature1
					profiledata = dvdid.GetFeatureByID(0) ? "true" : "false";
					break;
				case 81: // Feature2
					profiledata = dvdid.GetFeatureByID(1) ? "true" : "false";
					break;
				case 82: // Feature3
					profiledata = dvdid.GetFeatureByID(2) ? "true" : "false";
					break;
				case 83: // Feature4
					profiledata = dvdid.GetFeatureByID(3) ? "true" : "false";
					break;
				case 84: // Feature5
					profiledata = dvdid.GetFeatureByID(4) ? "true" : "false";
					break;
				case 85: // Feature6
					profiledata = dvdid.GetFeatureByID(5) ? "true" : "false";
					break;
				case 86: // Feature7
					profiledata = dvdid.GetFeatureByID(6) ? "true" : "false";
					break;
				case 87: // Feature8
					profiledata = dvdid.GetFeatureByID(7) ? "true" : "false";
					break;
				case 88: // Feature9
					profiledata = dvdid.GetFeatureByID(8) ? "true" : "false";
					break;
				case 89: // Feature10
					profiledata = dvdid.GetFeatureByID(9) ? "true" : "false";
					break;
				case 90: // Feature11
					profiledata = dvdid.GetFeatureByID(10) ? "true" : "false";
					break;
				case 91: // Feature12
					profiledata = dvdid.GetFeatureByID(11) ? "true" : "false";
					break;
				case 92: // Feature13
					profiledata = dvdid.GetFeatureByID(12) ? "true" : "false";
					break;
				case 93: // Feature14
					profiledata = dvdid.GetFeatureByID(13) ? "true" : "false";
					break;
				case 94: // Feature15
					profiledata = dvdid.GetFeatureByID(14) ? "true" : "false";
					break;
				case 95: // Feature16
					profiledata = dvdid.GetFeatureByID(15) ? "true" : "false";
					break;
				case 96: // Other features
					try
					{
						profiledata = dvdid.GetOtherFeatures() ?? "";
					}
					catch
					{
						profiledata = "";
					}
					break;
				case 98: // Postersmall
					try
					{
						posterpath = dvdid.GetCoverImageFilename(true, false) ?? "";
					}
					catch
					{
						posterpath = c.mcpath + "noimage.jpg";
					}
					// An empty or failed cover lookup falls back to noimage.jpg under c.mcpath;
					// the same rule applies to cases 99 to 101.
					profiledata = posterpath != "" ? posterpath : c.mcpath + "noimage.jpg";
					break;
				case 99: // Postersmall Back
					try
					{
						posterpath = dvdid.GetCoverImageFilename(false, false) ?? "";
					}
					catch
					{
						posterpath = c.mcpath + "noimage.jpg";
					}
					profiledata = posterpath != "" ? posterpath : c.mcpath + "noimage.jpg";
					break;
				case 100: // Postersize
					try
					{
						posterpathlg = dvdid.GetCoverImageFilename(true, true) ?? "";
					}
					catch
					{
						posterpathlg = c.mcpath + "noimage.jpg";
					}
					profiledata = posterpathlg != "" ? posterpathlg : c.mcpath + "noimage.jpg";
					break;
				case 101: // PostersizeBack
					try
					{
						posterpathlg = dvdid.GetCoverImageFilename(false, true) ?? "";
					}
					catch
					{
						posterpathlg = c.mcpath + "noimage.jpg";
					}
					profiledata = posterpathlg != "" ? posterpathlg : c.mcpath + "noimage.jpg";
					break;
				case 102: // temp file name support
					profiledata = dvdid.GetXML(true);
					// Puts a backslash before double quotes and apostrophes so the XML can be
					// passed as one argument.
					profiledata = profiledata.Replace("\"", "\\\"");
					profiledata = profiledata.Replace("'", "\\'");
					break;
				case 103:
					profiledata = dvdid.GetXML(false);
					profiledata = profiledata.Replace("\"", "\\\"");
					profiledata = profiledata.Replace("'", "\\'");
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Called during COM registration of the assembly. It records that this class implements
		/// the host's component category, through the ICatRegister interface.
		/// </summary>
		[ComRegisterFunction()]
		public static void RegisterServer(Type t)
		{
			CR.ICatRegister catreg = (CR.ICatRegister)new StdComponentCategoriesMgr();
			Guid plugIdGuid = new Guid("9A75EB01-A6D1-40b4-99D2-B119858CAB4C");
			Guid dpComponentGuid = new Guid("833F4274-5632-41DB-8FC5-BF3041CEA3F1");

			// Registers one category for the plugin GUID, which must equal the class Guid
			// attribute.
			catreg.RegisterClassImplCategories(ref plugIdGuid, 1, new Guid[] { dpComponentGuid });
		}

		[ComUnregisterFunction()]
		public static void UnregisterServer(Type t)
		{
			// Reverses RegisterServer during COM unregistration, using the same pair of GUIDs.
			CR.ICatRegister catreg = (CR.ICatRegister)new StdComponentCategoriesMgr();
			Guid plugIdGuid = new Guid("9A75EB01-A6D1-40b4-99D2-B119858CAB4C");
			Guid dpComponentGuid = new Guid("833F4274-5632-41DB-8FC5-BF3041CEA3F1");

			catreg.UnRegisterClassImplCategories(ref plugIdGuid, 1, new Guid[] { dpComponentGuid });
		}

	} // end class

} // namespace
