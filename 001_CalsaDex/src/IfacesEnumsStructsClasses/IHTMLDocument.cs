/*
 * Declares a late-bound COM view of an HTML document exposing only its Script object, read through
 * dispatch ID 1001.
 */
using System;
using System.Runtime.InteropServices;

namespace IfacesEnumsStructsClasses
{
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("626FC520-A41E-11CF-A731-00A0C9082637"), TypeLibType((short)0x1040)]
    public interface IHTMLDocument
    {
        object Script
        {
            [DispId(1001)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
    }
}
