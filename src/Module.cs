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
    public static unsafe int WinMain( HINSTANCE__*    hInstance, 
                                      HINSTANCE__*    hPrevInstance, 
                                      SByte*     lpCmdLine, 
                                      int            nCmdShow )
    {

        // The command line is read as a null-terminated 8-bit string and passed on as the file
        // name.
        string File = System.Convert.ToString(new string(lpCmdLine));
        // Windows Forms drag and drop needs the UI thread in a single-threaded apartment.
        System.Threading.Thread.CurrentThread.ApartmentState = System.Threading.ApartmentState.STA;
        Application.Run(new ArboresForm(File));
        return 0;
    }
}
