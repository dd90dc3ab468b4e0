namespace MSHTML
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Type-equivalence attribute: the delegate matches the MSHTML type by this name and interface
    /// GUID.
    /// </summary>
    [TypeIdentifier("3050f1c5-98b5-11cf-bb82-00aa00bdce0b", "MSHTML.HTMLDocumentEvents2_onmouseupEventHandler")]
    public delegate void HTMLDocumentEvents2_onmouseupEventHandler([In, MarshalAs(UnmanagedType.Interface)] IHTMLEventObj pEvtObj);

    [TypeIdentifier, Guid("332C4425-26CB-11D0-B483-00C04FD90119"), ComImport]
    public interface IHTMLDocument2 : IHTMLDocument
    {
        /// <summary>
        /// DispId 0x3eb must match the COM dispatch ID of the document's all collection.
        /// </summary>
        [DispId(0x3eb)]
        IHTMLElementCollection all { [DispId(0x3eb)] [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
