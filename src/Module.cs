using System;
using System.Windows.Forms;
using Arbores;

/// <summary>
/// Serves only as a pointer target for the instance handles, which are never read.
/// </summary>
internal struct HINSTANCE__
{
    public int unused;
}

internal class Module
{
    /// <summary>
    /// Hands the first argument, or an empty string, to WinMain as a null-terminated 8-bit string.
    /// </summary>
    [STAThread]
    public static unsafe int Main(string[] args)
    {
        fixed (byte* lpCmdLine = System.Text.Encoding.Default.GetBytes((args.Length > 0 ? args[0] : "") + "\0"))
        {
            return WinMain(null, null, (SByte*)lpCmdLine, 1);
        }
    }

    public static unsafe int WinMain( HINSTANCE__*    hInstance, 
                                      HINSTANCE__*    hPrevInstance, 
                                      SByte*     lpCmdLine, 
                                      int            nCmdShow )
    {

        // The command line is read as a null-terminated 8-bit string and passed on as the file
        // name.
        string File = new string(lpCmdLine);
        // Windows Forms drag and drop needs the UI thread in a single-threaded apartment. Main's
        // [STAThread] gives it one, since a running thread's apartment can't be set here.
        Application.Run(new ArboresForm(File));
        return 0;
    }
}
