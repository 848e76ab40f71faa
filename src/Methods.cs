using System.Diagnostics;

namespace DVDProfileLoop
{
	public class Methods
	{
		/// <summary>
		/// Starts program with args through the shell using verb, its window shown for showhide 1
		/// and hidden for 0, waits until it ends (timeout 0: no limit) and returns its exit code.
		/// </summary>
		public int OpenWait(string program, string verb, string args, int showhide, int timeout)
		{
			ProcessStartInfo psi = new ProcessStartInfo(program, args);
			psi.UseShellExecute = true;
			psi.Verb = verb;
			psi.WindowStyle = showhide == 1 ? ProcessWindowStyle.Normal : ProcessWindowStyle.Hidden;
			Process proc = Process.Start(psi);
			proc.WaitForExit(timeout == 0 ? -1 : timeout);
			return proc.ExitCode;
		}
	}
}
