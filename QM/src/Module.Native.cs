// Declarations of the native (MFC/ATL) types and functions that the Windows glue in Module.cs uses.
// They are opaque, in the form a C++/CLI compiler emits for native classes, and exist only so that
// Module.cs compiles unchanged; they are compiled here and never run.
// Sizes are 1 except: the Win32 handle types (HWND__ etc.) are 4, one pointer-sized word, and the
// other types above 1 take the least size implied by Module.cs's own pointer arithmetic on them.

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

// Win32 handles and structures
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HINSTANCE__
{
}

/// <summary>
/// The type has no fields, so Size alone fixes sizeof(HMENU__), and an HMENU__* plus 1 points 4
/// bytes further on.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HMENU__
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HRSRC__
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct HWND__
{
}

/// <summary>
/// A C# struct with no fields already takes 1 byte, so Size = 1 only restates the default, and
/// indexing a tagCREATESTRUCTA* moves one byte per step.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct tagCREATESTRUCTA
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct tagMENUITEMINFOA
{
}

/// <summary>
/// At 12 bytes, tagMSG* p + 2 addresses the byte 24 past p, and lowering Size would shift every
/// address Module.cs computes this way.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
[NativeCppClass]
internal struct tagMSG
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct tagRECT
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct tagSIZE
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct _OSVERSIONINFOA
{
}

// COM
[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct _GUID
{
}

/// <summary>
/// IDispatch and IUnknown, like the other COM names, are opaque structs here, with no methods or
/// vtable slots declared on them.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct IDispatch
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct IUnknown
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct tagVARIANT
{
}

// MFC classes
[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct AFX_CMDHANDLERINFO
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct CArchive
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct CClientDC
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct CCmdTarget
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct CCommandLineInfo
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct CControlBar
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct CDataExchange
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct CDC
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct CDialog
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct CDocTemplate
{
}

/// <summary>
/// sizeof(CDocument) is 72, so a CDocument* advanced by one lands 72 bytes on, and the offsets
/// Module.cs takes into a document must stay below that.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 72)]
[NativeCppClass]
internal struct CDocument
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct CException
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct CFile
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct CFormView
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct CFrameWnd
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct CMenu
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct CObject
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct COccManager
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct COleControlContainer
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct COleControlSite
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct COleDropTarget
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct COleIPFrameWnd
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct COleLinkingDoc
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct COleObjectFactory
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct COleResizeBar
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct COleServerDoc
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct COleServerItem
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct COleTemplateServer
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct CPoint
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct CRuntimeClass
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct CScrollView
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct CSingleDocTemplate
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct CSize
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct CStatusBar
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct CToolBar
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct CView
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct CWinApp
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct CWinFormsControlSite
{
}

/// <summary>
/// CWnd is 32 bytes here, while CFrameWnd and CView, which derive from it in MFC, stay at 1; these
/// structs declare no inheritance, so each Size stands alone.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct CWnd
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct _AFX_THREAD_STATE
{
}

// The module's own native classes and its gcroot slot
[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct CInPlaceFrame
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct CMainFrame
{
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
internal struct CQMDoc
{
}

/// <summary>
/// CQMView is the largest type here at 248 bytes, and changing this Size changes sizeof(CQMView)
/// and every address derived from a CQMView pointer by arithmetic.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 248)]
[NativeCppClass]
internal struct CQMView
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct GcRoot
{
}

namespace ATL
{
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    internal struct ATLSTRINGRESOURCEIMAGE
    {
    }

    /// <summary>
    /// CSimpleStringA is one 4-byte word, while CStringA, its ATL subclass, is left at 1; since
    /// nothing here inherits, casting between their pointers changes only the type, never the
    /// address.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CSimpleStringA
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    internal struct CStringA
    {
    }

    /// <summary>
    /// CStringData takes 16 bytes, and CloneData below takes and returns pointers to it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    internal struct CStringData
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    internal struct IAtlStringMgr
    {
    }
}

namespace ATL._ATL_SAFE_ALLOCA_IMPL
{
    /// <summary>
    /// The nested node type adds no field, so the enclosing struct keeps its Size of 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct CAtlSafeAllocBufferManager
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        [NativeCppClass]
        internal struct CAtlSafeAllocBufferNode
        {
        }
    }
}

// ATL string members called by Module.cs
unsafe static partial class Module
{
    /// <summary>
    /// Each extern method has no body and no DllImport. MethodImplOptions.Unmanaged marks it as
    /// native code, PreserveSig keeps the native return as declared, and
    /// SuppressUnmanagedCodeSecurity skips the security stack walk on each call.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void Fork(ATL.CSimpleStringA* p0, int p1);
    /// <summary>
    /// For the instance members, p0 is the string object the call works on, in the place of the
    /// native this pointer; p1 here is a length in characters.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void Reallocate(ATL.CSimpleStringA* p0, int p1);
    /// <summary>
    /// CloneData has no object argument: it maps one CStringData pointer to another, like the
    /// static ATL member of that name.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern ATL.CStringData* CloneData(ATL.CStringData* p0);
    /// <summary>
    /// LoadString loads string resource p2 from module p1 into the CStringA at p0, and PreserveSig
    /// hands its int result back unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int LoadString(ATL.CStringA* p0, HINSTANCE__* p1, uint p2);
    /// <summary>
    /// GetStringResourceImage takes a module, a resource handle and an id and returns a pointer to
    /// the image it finds; no string object is involved.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern ATL.ATLSTRINGRESOURCEIMAGE* GetStringResourceImage(HINSTANCE__* p0, HRSRC__* p1, uint p2);
    /// <summary>
    /// SetString copies p2 characters from the sbyte buffer p1, the narrow text of the A string
    /// types, into the string at p0.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void SetString(ATL.CSimpleStringA* p0, sbyte* p1, int p2);
}
