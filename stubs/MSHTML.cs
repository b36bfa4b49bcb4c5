// Stands in for the MSHTML COM interfaces the HTML nags cast the WebBrowser document to (members they call only); real MSHTML objects answer them on Windows.
using System.Runtime.InteropServices;

namespace IfacesEnumsStructsClasses
{
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("332C4425-26CB-11D0-B483-00C04FD90119")]
    public interface IHTMLDocument2
    {
        [DispId(1071)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object createStyleSheet(string bstrHref, int lIndex);
    }

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("3050F2E3-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLStyleSheet
    {
        string cssText { [DispId(1014)] get; [DispId(1014)] set; }
    }

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("3050F28B-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLScriptElement
    {
        string text { [DispId(1006)] get; [DispId(1006)] set; }
    }
}
