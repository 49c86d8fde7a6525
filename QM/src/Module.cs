/*
 * Connects a native windowing framework with managed code. The extern declarations bind native
 * constructors, destructors, framework base routines and Win32 calls, and the static methods below
 * serve as overrides and helpers that call them through raw pointers. Most overrides cast their
 * object to the base type, call the base routine, and add behaviour only for selected messages;
 * the view relays those as numbered messages to a second window handle it keeps at byte offset
 * 244. A timer on the view polls a managed QuestionnaireControl, reached through a GCHandle stored
 * in the view, until the control reports a connection. Fields throughout are read as 32-bit ints
 * at fixed byte offsets and cast to pointers, so object layouts and pointer size must match the
 * native side.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

unsafe static partial class Module
{
    /// <summary>
    /// Every extern in this block has its body in native code (MethodImplOptions.Unmanaged) and
    /// returns the native value unchanged (PreserveSig). Pointer parameters are plain native
    /// addresses, so the caller owns the memory behind them and must keep it valid for the whole
    /// call.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern COleResizeBar* ConstructResizeBar(COleResizeBar* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern COleDropTarget* ConstructDropTarget(COleDropTarget* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern CToolBar* ConstructToolBar(CToolBar* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern COleIPFrameWnd* ConstructIPFrameWnd(COleIPFrameWnd* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void DestroyIPFrameWnd(COleIPFrameWnd* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void DestroyToolBar(CToolBar* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void DestroyDropTarget(COleDropTarget* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void DestroyResizeBar(COleResizeBar* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int RegisterDropTarget(COleDropTarget* p0, CWnd* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int IPFrameWndOnCreate(COleIPFrameWnd* p0, tagCREATESTRUCTA* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int FrameWndPreCreateWindow(CFrameWnd* p0, tagCREATESTRUCTA* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int WndWindowProc(CWnd* p0, uint p1, uint p2, int p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern CView* FrameWndGetActiveView(CFrameWnd* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void delete(void* p0);
    /// <summary>
    /// The @ prefix is needed because new is a C# keyword; the uint argument is the byte count to
    /// allocate.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void* @new(uint p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int ToolBarLoadToolBar(CToolBar* p0, sbyte* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void ReleaseBlock(void* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void FrameWndDockControlBar(CFrameWnd* p0, CControlBar* p1, uint p2, tagRECT* p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void FrameWndEnableDocking(CFrameWnd* p0, uint p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void ControlBarEnableDocking(CControlBar* p0, uint p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void ToolBarSetOwner(CToolBar* p0, CWnd* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern CStatusBar* ConstructStatusBar(CStatusBar* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern CFrameWnd* ConstructFrameWnd(CFrameWnd* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void DestroyFrameWnd(CFrameWnd* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void DestroyStatusBar(CStatusBar* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int StatusBarSetIndicators(CStatusBar* p0, uint* p1, int p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int FrameWndOnCreate(CFrameWnd* p0, tagCREATESTRUCTA* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void DestroyObjectFactory(COleObjectFactory* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void DestroyWinApp(CWinApp* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void DeleteException(CException* p0);
    /// <summary>
    /// One of two AfxMessageBox overloads: this one takes the message text as a native char
    /// pointer, while the other, further down, takes a uint in that position.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int AfxMessageBox(sbyte* p0, uint p1, uint p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern COleTemplateServer* ConstructTemplateServer(COleTemplateServer* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern CWinApp* ConstructWinApp(CWinApp* p0, sbyte* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int QueryStartupFlag();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void DestroyCommandLineInfo(CCommandLineInfo* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void TemplateServerUpdateRegistry(COleTemplateServer* p0, int p1, sbyte** p2, sbyte** p3, int p4);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void WinAppParseCommandLine(CWinApp* p0, CCommandLineInfo* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern CCommandLineInfo* ConstructCommandLineInfo(CCommandLineInfo* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void TemplateServerConnectTemplate(COleTemplateServer* p0, _GUID* p1, CDocTemplate* p2, int p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void WinAppAddDocTemplate(CWinApp* p0, CDocTemplate* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void DocTemplateSetServerInfo(CDocTemplate* p0, uint p1, uint p2, CRuntimeClass* p3, CRuntimeClass* p4);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern CSingleDocTemplate* ConstructSingleDocTemplate(CSingleDocTemplate* p0, uint p1, CRuntimeClass* p2, CRuntimeClass* p3, CRuntimeClass* p4);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void WinAppLoadStdProfileSettings(CWinApp* p0, uint p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void WinAppSetRegistryKey(CWinApp* p0, sbyte* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void AfxEnableControlContainer(COccManager* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int AfxMessageBox(uint p0, uint p1, uint p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int AfxOleInit();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int WinAppInitInstance(CWinApp* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void InitCommonControls();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void RegisterAllServers();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void DestroyServerDoc(COleServerDoc* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int LinkingDocOnNewDocument(COleLinkingDoc* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern COleServerDoc* ConstructServerDoc(COleServerDoc* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern COleControlSite* ConstructControlSite(COleControlSite* p0, COleControlContainer* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int InterlockedExchange(int* p0, int p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void DestroyScrollView(CScrollView* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern uint GetACP();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int GetLocaleInfoA(uint p0, uint p1, sbyte* p2, int p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern uint GetThreadLocale();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int GetVersionExA(_OSVERSIONINFOA* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int EnableWindow(HWND__* p0, int p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern HWND__* GetSafeOwner(HWND__* p0, HWND__** p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int ViewBasePreCreateWindow(CView* p0, tagCREATESTRUCTA* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int CmdTargetOnCmdMsg(CCmdTarget* p0, uint p1, int p2, void* p3, AFX_CMDHANDLERINFO* p4);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int PostMessageA(HWND__* p0, uint p1, uint p2, int p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int WndOnWndMsg(CWnd* p0, uint p1, uint p2, int p3, int* p4);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern CDialog* ConstructDialog(CDialog* p0, uint p1, CWnd* p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void DestroyDialog(CDialog* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int DialogDoModal(CDialog* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int FormViewPreTranslateMessage(CFormView* p0, tagMSG* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int SendMessageA(HWND__* p0, uint p1, uint p2, int p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void AfxThrowOleException(int p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void AfxThrowMemoryException();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern uint SizeofResource(HINSTANCE__* p0, HRSRC__* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void* LockResource(void* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void* LoadResource(HINSTANCE__* p0, HRSRC__* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern HRSRC__* FindResourceA(HINSTANCE__* p0, sbyte* p1, sbyte* p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int InterlockedIncrement(int* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int InterlockedDecrement(int* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int MenuDestroyMenu(CMenu* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern HMENU__* CreateMenu();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int MenuAttach(CMenu* p0, HMENU__* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int AppendMenuA(HMENU__* p0, uint p1, uint p2, sbyte* p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int GetMenuItemInfoA(HMENU__* p0, uint p1, int p2, tagMENUITEMINFOA* p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int SetMenuItemInfoA(HMENU__* p0, uint p1, int p2, tagMENUITEMINFOA* p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern HMENU__* GetSubMenu(HMENU__* p0, int p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern CMenu* MenuFromHandle(HMENU__* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int GetWindowRect(HWND__* p0, tagRECT* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int KillTimer(HWND__* p0, uint p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int WndDefault(CWnd* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern uint strlen(sbyte* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern HINSTANCE__* AfxFindStringResourceHandle(uint p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern ATL.IAtlStringMgr* AfxGetStringManager();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int _vscprintf(sbyte* p0, sbyte* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int vsprintf(sbyte* p0, sbyte* p1, sbyte* p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void* memmove(void* p0, void* p1, uint p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void ControlSiteDetachWindow(COleControlSite* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void ControlSiteConnectSink(COleControlSite* p0, _GUID* p1, uint p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void ControlSiteDisconnectSinks(COleControlSite* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int OffsetRect(tagRECT* p0, int p1, int p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int ControlSiteQuickActivate(COleControlSite* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern uint ControlSiteCreateOrLoad(COleControlSite* p0, _GUID* p1, IUnknown* p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void DestroyClientDC(CClientDC* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void DCDPtoHIMETRIC(CDC* p0, tagSIZE* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern CClientDC* ConstructClientDC(CClientDC* p0, CWnd* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern _AFX_THREAD_STATE* AfxGetThreadState();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void DestroyControlSite(COleControlSite* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern COleControlContainer* WndGetControlContainer(CWnd* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern CWnd* ConstructWnd(CWnd* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void DestroyWnd(CWnd* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int WndCreateControl(CWnd* p0, _GUID* p1, sbyte* p2, uint p3, tagRECT* p4, CWnd* p5, uint p6, CFile* p7, int p8, char* p9);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int ControlSiteCreateControl(COleControlSite* p0, _GUID* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern CFormView* ConstructFormView(CFormView* p0, uint p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int WndGetAccessibleChild(CWnd* p0, tagVARIANT p1, IDispatch** p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int WndGetAccessibleChildCount(CWnd* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int WndGetAccessibleName(CWnd* p0, tagVARIANT p1, char** p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int WndAccLocation(CWnd* p0, tagVARIANT p1, int* p2, int* p3, int* p4, int* p5);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int WndAccHitTest(CWnd* p0, int p1, int p2, tagVARIANT* p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int DestroyMenu(HMENU__* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern HMENU__* MenuDetach(CMenu* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int GetMenuItemCount(HMENU__* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void WndMoveWindow(CWnd* p0, tagRECT* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void FormViewOnInitialUpdate(CFormView* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern COleServerItem* ConstructServerItem(COleServerItem* p0, COleServerDoc* p1, int p2);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void DestroyServerItem(COleServerItem* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern CPoint* DCSetWindowOrg(CDC* p0, CPoint* p1, int p2, int p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int ServerItemOnGetExtent(COleServerItem* p0, int p1, CSize* p2);
    /// <summary>
    /// Used by SafeAllocate below; blocks obtained here pair with free, not with delete.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void* malloc(uint p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern void free(void* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int _resetstkoflw();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, char* p4, int p5);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern char* wcscpy(char* p0, char* p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity]
    public static extern uint _WinMainCRTStartup();

    /// <summary>
    /// Hands the create parameters straight to the frame base routine without changing them, so the
    /// in-place frame gets the base frame's window style.
    /// </summary>
    public static int InPlaceFramePreCreateWindow(CInPlaceFrame* e, tagCREATESTRUCTA* cs)
    {
        return FrameWndPreCreateWindow((CFrameWnd*)e, cs);
    }

    /// <summary>
    /// Adds one extra step to normal window processing: on message 24 with wParam 0, the active
    /// view is told before the base window procedure runs.
    /// </summary>
    public static int InPlaceFrameWindowProc(CInPlaceFrame* e, uint message, uint wParam, int lParam)
    {
        // Both conditions must hold. For example, message 24 with wParam 1 skips the notification
        // and goes straight to the base procedure.
        if (message == 24u && wParam == 0u)
        {
            // The active view is cast to CQMView without a check, so this frame relies on its
            // active view being that type.
            CQMView* view = (CQMView*)FrameWndGetActiveView((CFrameWnd*)e);
            // With no active view there is nothing to notify, and the message still reaches the
            // base procedure below.
            if (view != null)
            {
                QMViewNotifyShow(view);
            }
        }
        // Runs on every message, including after a notification, so default handling is never
        // skipped.
        return WndWindowProc((CWnd*)e, message, wParam, lParam);
    }

    public static void WndDoDataExchange(CWnd* e, CDataExchange* pDX)
    {
    }

    public static void ObjectSerialize(CObject* e, CArchive* ar)
    {
    }

    /// <summary>
    /// Frees p through the native delete, so p must come from the matching native allocator.
    /// </summary>
    public static void DeleteInstance(void* p)
    {
        delete(p);
    }

    /// <summary>
    /// Turns any nonzero base result into exactly 1. For example, a base result of 5 returns 1 and
    /// 0 returns 0.
    /// </summary>
    public static int MainFramePreCreateWindow(CMainFrame* e, tagCREATESTRUCTA* cs)
    {
        if (FrameWndPreCreateWindow((CFrameWnd*)e, cs) != 0)
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// The template server has no teardown of its own here; it is destroyed through its
    /// object-factory base.
    /// </summary>
    public static void DestroyTemplateServer(COleTemplateServer* e)
    {
        DestroyObjectFactory((COleObjectFactory*)e);
    }

    /// <summary>
    /// Same normalization as MainFramePreCreateWindow: any nonzero result from the linking-document
    /// base becomes 1.
    /// </summary>
    public static int QMDocOnNewDocument(CQMDoc* e)
    {
        if (LinkingDocOnNewDocument((COleLinkingDoc*)e) != 0)
        {
            return 1;
        }
        return 0;
    }

    public static void QMDocSerialize(CQMDoc* e, CArchive* ar)
    {
    }

    /// <summary>
    /// The flag is stored as an int at byte offset 68 of the document. DocumentIsModified reads the
    /// same offset, so the two must be kept in step.
    /// </summary>
    public static void DocumentSetModifiedFlag(CDocument* e, int bModified)
    {
        *(int*)((byte*)e + 68) = bModified;
    }

    /// <summary>
    /// Returns whatever int was last stored at offset 68, not only 0 or 1, because
    /// DocumentSetModifiedFlag stores bModified unchanged.
    /// </summary>
    public static int DocumentIsModified(CDocument* e)
    {
        return *(int*)((byte*)e + 68);
    }

    /// <summary>
    /// Destroyed entirely through the control-site base destructor.
    /// </summary>
    public static void DestroyWinFormsControlSite(CWinFormsControlSite* e)
    {
        DestroyControlSite((COleControlSite*)e);
    }

    /// <summary>
    /// Destroyed through the scroll-view base destructor.
    /// </summary>
    public static void DestroyFormView(CFormView* e)
    {
        DestroyScrollView((CScrollView*)e);
    }

    public static void QMViewDoDataExchange(CQMView* e, CDataExchange* pDX)
    {
    }

    /// <summary>
    /// Leaves the create parameters to the view base routine.
    /// </summary>
    public static int QMViewPreCreateWindow(CQMView* e, tagCREATESTRUCTA* cs)
    {
        return ViewBasePreCreateWindow((CView*)e, cs);
    }

    /// <summary>
    /// Command IDs from 32768 to 57343 with notification code 0 are handed to the window at offset
    /// 244 rather than routed through the framework; other commands take the normal route.
    /// </summary>
    public static int QMViewOnCmdMsg(CQMView* e, uint nID, int nCode, void* pExtra, AFX_CMDHANDLERINFO* pHandlerInfo)
    {
        // For example, nID 40000 with nCode 0 is posted and reported as handled. nID 40000 with a
        // nonzero nCode, or nID 100, goes to CmdTargetOnCmdMsg.
        if (nID >= 32768u && nID <= 57343u && nCode == 0)
        {
            // The command ID travels as lParam of message 1024. PostMessageA queues the message
            // and returns at once, so the command runs later on that window's message loop, and
            // returning 1 keeps the framework from handling it again.
            PostMessageA((HWND__*)*(int*)((byte*)e + 244), 1024u, 0u, (int)nID);
            return 1;
        }
        return CmdTargetOnCmdMsg((CCmdTarget*)e, nID, nCode, pExtra, pHandlerInfo);
    }

    /// <summary>
    /// Message 5 is copied to the window at offset 244 as message 1029 with the same wParam and
    /// lParam, then processed normally as well.
    /// </summary>
    public static int QMViewOnWndMsg(CQMView* e, uint message, uint wParam, int lParam, int* pResult)
    {
        if (message == 5u)
        {
            PostMessageA((HWND__*)*(int*)((byte*)e + 244), 1029u, wParam, lParam);
        }
        // Runs for every message, so the relay in the branch above never replaces base handling.
        return WndOnWndMsg((CWnd*)e, message, wParam, lParam, pResult);
    }

    /// <summary>
    /// Draws nothing; the view's content comes from elsewhere.
    /// </summary>
    public static void QMViewOnDraw(CQMView* e, CDC* pDC)
    {
    }

    /// <summary>
    /// Polls for timer 1124 until the managed control connects; the timer keeps firing and each
    /// tick checks again.
    /// </summary>
    public static void QMViewOnTimer(CQMView* e, uint nIDEvent)
    {
        if (nIDEvent == 1124u)
        {
            // The int at offset 236 is a GCHandle turned into an integer, and its target is taken
            // to be the QuestionnaireControl.
            GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)e + 236)));
            if (((QMGui.QuestionnaireControl)handle.Target).IsConnected())
            {
                // The timer is killed on the view's own window handle, stored at offset 28, before
                // the send, so no later tick repeats message 1125 once the control has connected.
                KillTimer((HWND__*)*(int*)((byte*)e + 28), 1124u);
                // SendMessageA waits until the window at offset 244 has processed 1125 before this
                // method returns.
                SendMessageA((HWND__*)*(int*)((byte*)e + 244), 1125u, 0u, 0);
            }
        }
    }

    /// <summary>
    /// Catches one key message before form-view translation and forwards it as message 1126; all
    /// other messages follow the base path.
    /// </summary>
    public static int QMViewPreTranslateMessage(CQMView* e, tagMSG* pMsg)
    {
        // Offsets 4 and 8 are the message and wParam fields of the 32-bit MSG structure. For
        // example, a message of 256 with wParam 112 matches, while 256 with wParam 113 goes to the
        // base.
        if (*(int*)((byte*)pMsg + 4) == 256 && *(int*)((byte*)pMsg + 8) == 112)
        {
            // After the synchronous send, wParam is cleared in the caller's MSG, so any code that
            // reads the message afterwards no longer sees 112.
            SendMessageA((HWND__*)*(int*)((byte*)e + 244), 1126u, 0u, 0);
            *(int*)((byte*)pMsg + 8) = 0;
            // Returning 1 reports the message as translated, so it is not passed on through the
            // form view.
            return 1;
        }
        return FormViewPreTranslateMessage((CFormView*)e, pMsg);
    }

    /// <summary>
    /// Called by InPlaceFrameWindowProc; sends message 1127 synchronously to the window at offset
    /// 244.
    /// </summary>
    public static void QMViewNotifyShow(CQMView* e)
    {
        SendMessageA((HWND__*)*(int*)((byte*)e + 244), 1127u, 0u, 0);
    }

    /// <summary>
    /// Returns 0 without using pDC, so the background is not painted here.
    /// </summary>
    public static int QMViewOnEraseBkgnd(CQMView* e, CDC* pDC)
    {
        return 0;
    }

    /// <summary>
    /// The first int of a GcRoot holds a GCHandle as an integer.
    /// </summary>
    public static void FreeGcRoot(GcRoot* e)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)e));
        // Freeing releases the managed object to the garbage collector; the slot is then zeroed so
        // it no longer holds the value of a freed handle.
        handle.Free();
        *(int*)e = 0;
    }

    /// <summary>
    /// This and the next four methods forward accessibility queries from the form view to the CWnd
    /// implementation unchanged.
    /// </summary>
    public static int FormViewAccHitTest(CFormView* e, int xLeft, int yTop, tagVARIANT* pvarChild)
    {
        return WndAccHitTest((CWnd*)e, xLeft, yTop, pvarChild);
    }

    public static int FormViewAccLocation(CFormView* e, int* pxLeft, int* pyTop, int* pcxWidth, int* pcyHeight, tagVARIANT varChild)
    {
        // The argument order differs from the caller's: varChild moves from last to second, as
        // WndAccLocation expects.
        return WndAccLocation((CWnd*)e, varChild, pxLeft, pyTop, pcxWidth, pcyHeight);
    }

    public static int FormViewGetAccName(CFormView* e, tagVARIANT varChild, char** pszName)
    {
        return WndGetAccessibleName((CWnd*)e, varChild, pszName);
    }

    public static int FormViewGetAccChild(CFormView* e, tagVARIANT varChild, IDispatch** ppdispChild)
    {
        return WndGetAccessibleChild((CWnd*)e, varChild, ppdispChild);
    }

    /// <summary>
    /// The count goes out through pcountChildren and the method always returns 0, whatever count
    /// was found.
    /// </summary>
    public static int FormViewGetAccChildCount(CFormView* e, int* pcountChildren)
    {
        *pcountChildren = WndGetAccessibleChildCount((CWnd*)e);
        return 0;
    }

    /// <summary>
    /// Enables the native window whose handle sits at offset 28; WndDisable passes 0 to the same
    /// call.
    /// </summary>
    public static void WndEnable(CWnd* e)
    {
        EnableWindow((HWND__*)*(int*)((byte*)e + 28), 1);
    }

    public static void WndDisable(CWnd* e)
    {
        EnableWindow((HWND__*)*(int*)((byte*)e + 28), 0);
    }

    /// <summary>
    /// Always reports mode 3, with no state consulted.
    /// </summary>
    public static uint GetServerMode()
    {
        return 3u;
    }

    /// <summary>
    /// The out-of-memory code, the same one ThrowOutOfMemory passes, goes to
    /// AfxThrowMemoryException; every other code goes to AfxThrowOleException.
    /// </summary>
    public static void ThrowHResult(int hr)
    {
        if (hr == -2147024882)
        {
            AfxThrowMemoryException();
        }
        AfxThrowOleException(hr);
    }

    /// <summary>
    /// Funnels out-of-memory through ThrowHResult, so both paths raise the same memory exception.
    /// </summary>
    public static void ThrowOutOfMemory()
    {
        ThrowHResult(-2147024882);
    }

    /// <summary>
    /// Returns a writable buffer of at least nLength characters. The fast path skips PrepareWrite2
    /// when the buffer is already unshared and large enough.
    /// </summary>
    public static sbyte* PrepareWrite(ATL.CSimpleStringA* e, int nLength)
    {
        // The string object holds a pointer to its characters, and the CStringData header lies 16
        // bytes before those characters.
        ATL.CStringData* data = (ATL.CStringData*)(*(int*)e - 16);
        // The OR of two ints is negative exactly when either one is negative. With a header value
        // of 2 at offset 12, 1-2 is -1 and the slow path runs. With 1 there, allocation 64 and
        // nLength 100, 64-100 is -36 and it also runs. With 1, 64 and 40, both terms are at least
        // 0 and it is skipped.
        if (((1 - *(int*)((byte*)data + 12)) | (*(int*)((byte*)data + 8) - nLength)) < 0)
        {
            PrepareWrite2(e, nLength);
        }
        // The pointer is read again from e because PrepareWrite2 may have replaced the buffer.
        return (sbyte*)*(int*)e;
    }

    /// <summary>
    /// Makes the buffer unshared and large enough, either by forking when the header value at
    /// offset 12 exceeds 1 or by reallocating in place.
    /// </summary>
    public static void PrepareWrite2(ATL.CSimpleStringA* e, int nLength)
    {
        ATL.CStringData* data = (ATL.CStringData*)(*(int*)e - 16);
        // Never asks for less than the current length. For example, length 50 with nLength 20
        // prepares 50 characters, so existing content is not cut off.
        int dataLength = *(int*)((byte*)data + 4);
        if (dataLength > nLength)
        {
            nLength = dataLength;
        }
        // A value above 1 at offset 12 leads to Fork, which gives this string its own buffer of
        // nLength; only at 1 or below is the existing buffer grown.
        if (*(int*)((byte*)data + 12) > 1)
        {
            Fork(e, nLength);
        }
        else
        {
            // Growth happens only when the current allocation is too small; otherwise nothing
            // changes.
            int allocLength = *(int*)((byte*)data + 8);
            if (allocLength < nLength)
            {
                int newLength = allocLength;
                // Above 1024, growth is linear by 1024; at or below 1024 the allocation doubles.
                // For example, 2000 becomes 3024 and 100 becomes 200.
                if (newLength > 1024)
                {
                    newLength = newLength + 1024;
                }
                else
                {
                    newLength = newLength << 1;
                }
                // If that step is still short, the exact request wins. For example, allocation 10
                // with nLength 50 doubles to 20, then takes 50.
                if (newLength < nLength)
                {
                    newLength = nLength;
                }
                Reallocate(e, newLength);
            }
        }
    }

    /// <summary>
    /// The bool is marshaled as a single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool CheckImplicitLoad(ATL.CStringA* e, void* pv)
    {
        bool result = false;
        // A non-null pointer whose bits above the low 16 are all zero is treated as a string
        // resource ID rather than a text pointer. For example, pv equal to 101 is taken as ID 101.
        if (pv != null && ((long)pv & -65536) == 0)
        {
            // Only the low 16 bits become the ID.
            uint nID = (ushort)pv;
            HINSTANCE__* hInstance = AfxFindStringResourceHandle(nID);
            if (hInstance != null)
            {
                LoadString(e, hInstance, nID);
            }
            // Returns true even when no module holds the ID; in that case the string is left
            // unchanged.
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Returns 0 when no module holds string nID; otherwise it returns the result of the overload
    /// that loads from that module.
    /// </summary>
    public static int LoadString(ATL.CStringA* e, uint nID)
    {
        HINSTANCE__* hInstance = AfxFindStringResourceHandle(nID);
        if (hInstance == null)
        {
            return 0;
        }
        return LoadString(e, hInstance, nID);
    }

    public static ATL.ATLSTRINGRESOURCEIMAGE* GetStringResourceImage(HINSTANCE__* hInstance, uint id)
    {
        // Resource names here are integer IDs built from id shifted right by 4, plus 1, so each
        // block holds 16 strings. For example, id 37 gives 37>>4 = 2, so the block is 3. The type
        // argument is 6.
        HRSRC__* resource = FindResourceA(hInstance, (sbyte*)(ushort)((id >> 4) + 1u), (sbyte*)6);
        // A missing block yields null rather than an error, so callers must check the result.
        if (resource == null)
        {
            return null;
        }
        return GetStringResourceImage(hInstance, resource, id);
    }

    /// <summary>
    /// A null source counts as length 0, so null is passed on with length 0 rather than being given
    /// to strlen.
    /// </summary>
    public static void SetString(ATL.CSimpleStringA* e, sbyte* pszSrc)
    {
        int length;
        if (pszSrc == null)
        {
            length = 0;
        }
        else
        {
            length = (int)strlen(pszSrc);
        }
        SetString(e, pszSrc, length);
    }

    /// <summary>
    /// The native menu handle sits at offset 4 of the CMenu, and the sub-menu handle found at nPos
    /// is mapped back to a CMenu object by MenuFromHandle.
    /// </summary>
    public static CMenu* MenuGetSubMenu(CMenu* e, int nPos)
    {
        return MenuFromHandle(GetSubMenu((HMENU__*)*(int*)((byte*)e + 4), nPos));
    }

    /// <summary>
    /// Ignores the activation details and lets the window's default processing handle the message.
    /// </summary>
    public static void WndOnActivate(CWnd* e, uint nState, CWnd* pWndOther, int bMinimized)
    {
        WndDefault(e);
    }

    /// <summary>
    /// Each block carries an 8-byte header that links it to the previous block; the list head is
    /// stored as an int in the first field of e.
    /// </summary>
    public static void* SafeAllocate(ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager* e, uint nRequestedSize)
    {
        // For example, a 100-byte request mallocs 108 bytes.
        ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager.CAtlSafeAllocBufferNode* node = (ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager.CAtlSafeAllocBufferNode*)malloc(nRequestedSize + 8u);
        // On allocation failure null is returned and the list is left unchanged.
        if (node == null)
        {
            return null;
        }
        *(int*)node = *(int*)e;
        *(int*)e = (int)node;
        // The caller gets the memory just past the header, so the header must not be written
        // through the returned pointer.
        return (byte*)node + 8;
    }

    /// <summary>
    /// Builds e from strSrc by cloning the source's data header, then stores into e a pointer 16
    /// bytes past the clone, matching the layout PrepareWrite reads.
    /// </summary>
    public static ATL.CSimpleStringA* ConstructString(ATL.CSimpleStringA* e, ATL.CSimpleStringA* strSrc)
    {
        ATL.CStringData* data = (ATL.CStringData*)(*(int*)strSrc - 16);
        *(int*)e = (int)((byte*)CloneData(data) + 16);
        // Returns e itself so the call can be chained.
        return e;
    }
}
