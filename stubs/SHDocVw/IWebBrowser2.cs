// Stand-in for the SHDocVw COM interop library (Internet Explorer's browser control, a COM type
// library with no package): the browser's IWebBrowser2 interface, reached through IDispatch, with
// the one command call the program makes, and the two command enums it passes.
using System.Runtime.InteropServices;

namespace SHDocVw
{
    /// <summary>OLE command ids (docobj.h); the program asks for the page zoom.</summary>
    public enum OLECMDID
    {
        OLECMDID_OPTICAL_ZOOM = 63
    }

    /// <summary>OLE command options (docobj.h).</summary>
    public enum OLECMDEXECOPT
    {
        OLECMDEXECOPT_DONTPROMPTUSER = 2
    }

    [ComImport]
    [Guid("D30C1661-CDAF-11D0-8A3E-00C04FC9E26E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IWebBrowser2
    {
        /// <summary>Runs an OLE command on the shown document.</summary>
        [DispId(502)]
        void ExecWB(OLECMDID cmdID, OLECMDEXECOPT cmdexecopt, ref object pvaIn, ref object pvaOut);
    }
}
