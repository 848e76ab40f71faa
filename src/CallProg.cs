/*
 * Declares Win32 entry points from user32 and shell32 for finding windows by class or title,
 * reading their class name or text, showing, hiding, reparenting or messaging them, and launching
 * programs through the shell. The class holds no state. Callers pass handles from FindWindow,
 * FindWindowEx or GetForegroundWindow into the other calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;


namespace DVDProfileLoop
{
    public class CallProg
    {
      //
      //Show or Hide Windows
      //
      [DllImportAttribute("user32.dll")]
      public static extern Int32 ShowWindow(Int32 hwnd, Int32 nCmdShow);
      
      /// <summary>
      /// Copies at most MaxCount characters into ClassName, so the builder's capacity should be at
      /// least MaxCount; the result is the number of characters copied, or zero on failure.
      /// </summary>
      [DllImportAttribute("user32.dll")]
      public static extern IntPtr GetClassName(IntPtr hWnd,[Out]StringBuilder ClassName,Int32 MaxCount);

    	[DllImport("user32.dll")]
    	public static extern IntPtr DestroyWindow(IntPtr hwnd);

    	/// <summary>
    	/// Takes Int32 handles, unlike most declarations here, so IntPtr handles must be converted
    	/// before the call.
    	/// </summary>
    	[DllImport("user32.dll")]
    	public static extern IntPtr SetParent(Int32 child,Int32 parent);

    	[DllImport("user32.dll")]
    	public static extern IntPtr GetParent(IntPtr hwnd);

      [DllImport("user32.dll", CharSet = CharSet.Auto)]
      public static extern int SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);
    
      /// <summary>
      /// gaflags takes one of the GA_ values listed at the end of the class.
      /// </summary>
      [DllImport("user32.dll")]
      public static extern IntPtr GetAncestor(IntPtr hwnd,int gaflags);
      
      [DllImport("user32", SetLastError = true)]
      public static extern IntPtr GetForegroundWindow();

      /// <summary>
      /// A null for either argument matches any value; the result is IntPtr.Zero when no top-level
      /// window matches.
      /// </summary>
      [DllImport("user32", SetLastError = true)]
      public static extern IntPtr FindWindow(string ClassName, string WindowName);

      [DllImport("user32", SetLastError = true)]
      public static extern IntPtr GetWindowText(IntPtr hWnd, StringBuilder text, int count);

      /// <summary>
      /// Searches the children of hwndParent after hwndChildAfter, so passing back the last handle
      /// found walks the siblings in turn.
      /// </summary>
      [DllImport("USER32.DLL")]
      public static extern IntPtr FindWindowEx(
        IntPtr hwndParent,
        IntPtr hwndChildAfter,
        string lpszClass,
        string lpszWindow);

      /// <summary>
      /// iflag takes one of the SW_ values listed below; a result above 32 means the launch
      /// succeeded.
      /// </summary>
      [System.Runtime.InteropServices.DllImport("shell32", SetLastError = true)]
      public static extern int ShellExecute(IntPtr hwin, string soperation,
        string sprog, string sparms, string sdir, Int32 iflag);

      //SW_HIDE 	0
      //SW_SHOWNORMAL 1
      //SW_NORMAL 1
      //SW_SHOWMINIMIZED 2
      //SW_SHOWMAXIMIZED 3
      //SW_MAXIMIZE 3
      //SW_SHOWNOACTIVATE 4
      //SW_SHOW 5
      //SW_MINIMIZE 6
      //SW_SHOWMINNOACTIVE 7
      //SW_SHOWNA 8
      //SW_RESTORE 9
      //SW_SHOWDEFAULT 10 
      //SW_FORCEMINIMIZE 11
      //SW_MAX 11
      
      //GA_PARENT = 1
      //GA_ROOT = 2 
      //GA_ROOTOWNER = 3

      //WM_CLOSE = 0x0010
      //WM_QUIT = 0x0012
    }
}
