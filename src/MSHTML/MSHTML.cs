/*
 * Declares embedded COM interop views of the MSHTML document model, matched to the native types by
 * GUID. The document's all collection yields elements that can be filtered by tag and indexed, and
 * the mouse-up event passes an event object exposing its source element.
 */
namespace MSHTML
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeIdentifier("3050f1c5-98b5-11cf-bb82-00aa00bdce0b", "MSHTML.HTMLDocumentEvents2_onmouseupEventHandler")]
    public delegate void HTMLDocumentEvents2_onmouseupEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [TypeIdentifier, Guid("332C4425-26CB-11D0-B483-00C04FD90119"), ComImport]
    public interface IHTMLDocument2 : IHTMLDocument
    {
        [DispId(0x3eb)]
        IHTMLElementCollection all { [DispId(0x3eb)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [TypeIdentifier, Guid("626FC520-A41E-11CF-A731-00A0C9082637"), ComImport]
    public interface IHTMLDocument
    {
    }

    /// <summary>
    /// Member order is this ComImport interface's vtable order, so reordering members changes which
    /// native method runs.
    /// </summary>
    [TypeIdentifier, Guid("3050F21F-98B5-11CF-BB82-00AA00BDCE0B"), ComImport]
    public interface IHTMLElementCollection : System.Collections.IEnumerable
    {
        int length { get; }
        /// <summary>
        /// Both arguments are optional VARIANTs, and the element comes back as an IDispatch object
        /// for callers to cast.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object item([In, Optional, MarshalAs(UnmanagedType.Struct)] object name, [In, Optional, MarshalAs(UnmanagedType.Struct)] object index);
        /// <summary>
        /// Returns a sub-collection holding only the elements with the given tag name.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        IHTMLElementCollection tags([In, MarshalAs(UnmanagedType.Struct)] object tagName);
    }

    [TypeIdentifier, Guid("3050F1FF-98B5-11CF-BB82-00AA00BDCE0B"), ComImport]
    public interface IHTMLElement
    {
        string className { get; }
        string tagName { get; }
        IHTMLElement parentElement { get; }
        string innerText { get; }
        string outerHTML { get; }
        int sourceIndex { get; }
        IHTMLElementCollection children { get; }
        void click();
    }

    [TypeIdentifier, Guid("3050F32D-98B5-11CF-BB82-00AA00BDCE0B"), ComImport]
    public interface IHTMLEventObj
    {
        /// <summary>
        /// Walk parentElement from here to reach the enclosing elements.
        /// </summary>
        IHTMLElement srcElement { get; }
    }

    [TypeIdentifier("3050f613-98b5-11cf-bb82-00aa00bdce0b", "MSHTML.HTMLDocumentEvents2_Event"), ComVisible(false)]
    public interface HTMLDocumentEvents2_Event
    {
        /// <summary>
        /// Subscribing connects the handler delegate to the native document mouse-up event.
        /// </summary>
        event HTMLDocumentEvents2_onmouseupEventHandler onmouseup;
    }
}
