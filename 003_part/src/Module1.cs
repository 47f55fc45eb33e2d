/*
 * Bridges native code and managed code for one part of a larger program: it declares the native
 * routines it calls, manages vectors, strings and BSTR data directly over their 32-bit memory
 * layouts, and builds backstage pages that host WPF content. It also forwards command and
 * lifecycle events to plugins, wraps a vault client and notifies the component setup widget.
 * Managed objects reach native memory only through GCHandles stored as ints inside native structs.
 * Module loading sets a failure message before each step and counts the domain in a shared counter
 * that unloading decrements. The reference-counted lock must exist before exit handlers can be
 * stored in the encoded exit lists.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using EdgeVault;
using ObtavexPluginFramework;
using WPFLoader;

internal partial class Module1
{
    /// <summary>
    /// Set to 1 by DomainUnload through Interlocked.Exchange, so the domain teardown runs only
    /// once; ResetUninitialized puts it back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int uninitialized;

    /// <summary>
    /// One of four progress markers, with nativeInitState, processInitState and vtablesInitState,
    /// that the Reset methods return to NotStarted; FixedAddressValueType keeps each field at one
    /// fixed address for its lifetime.
    /// </summary>
    [FixedAddressValueType]
    internal static b.Progress.State appDomainInitState;

    /// <summary>
    /// Cleared to false by ResetIsDefaultDomain.
    /// </summary>
    [FixedAddressValueType]
    internal static bool isDefaultDomain;

    [FixedAddressValueType]
    internal static b.Progress.State nativeInitState;

    /// <summary>
    /// While this is 0, DomainUnload does no teardown; ResetInitialized sets it to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int initialized;

    [FixedAddressValueType]
    internal static b.Progress.State processInitState;

    [FixedAddressValueType]
    internal static b.Progress.State vtablesInitState;

    /// <summary>
    /// Capacity of the app-domain exit list counted in 4-byte entries, not bytes;
    /// _initatexit_app_domain starts it at 32 to match its 128-byte block.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;

    /// <summary>
    /// Begin and end of the app-domain exit list are held encoded by EncodePointer, so they must
    /// pass through DecodePointer before use; the two start equal, which means an empty list.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static delegate*<void>* __onexitbegin_app_domain;

    [FixedAddressValueType]
    internal unsafe static delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Raw form of a GCHandle; GetLockHandle turns it back into a handle when non-null and returns
    /// null otherwise, and SetLockObject clears it before passing the new object on.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static void* lockHandle;

    /// <summary>
    /// Number of AddLockRef calls not yet matched by RemoveLockRef; the call that brings it to 0
    /// triggers the teardown call there.
    /// </summary>
    [FixedAddressValueType]
    internal static int lockRefCount;

    /// <summary>
    /// Paired with EncodePointer: exit-list pointers are saved encoded and decoded right before
    /// each read, so a stored value is not a usable address on its own.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    public unsafe static extern void* DecodePointer(void* Ptr);

    [DllImport("MSVCR100.dll", EntryPoint = "_encoded_null", CallingConvention = CallingConvention.Cdecl)]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    public unsafe static extern void* _encoded_null();

    /// <summary>
    /// Encodes a pointer for storage; _atexit_helper and the two exit-list init methods write only
    /// encoded values into the begin and end fields.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [SuppressUnmanagedCodeSecurity]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    public unsafe static extern void* EncodePointer(void* Ptr);

    /// <summary>
    /// Imports marked ThisCall take the native object pointer as their first argument p0, so p0 is
    /// the object the native member function runs on.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void OrphanAll(std._Container_base0* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern sbyte* CStringGetBuffer(ATL.ab* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool CStringIsEmpty(ATL.ab* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ATL.z* CStringAssign(ATL.z* p0, ATL.z* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ATL.z* CStringAssign(ATL.z* p0, sbyte* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void CStringDestroy(ATL.z* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ATL.z* CStringConstruct(ATL.z* p0, ATL.z* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ATL.z* CStringConstruct(ATL.z* p0, ushort* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ATL.z* CStringConstructAnsi(ATL.z* p0, sbyte* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ATL.ab* SimpleStringConstruct(ATL.ab* p0, ATL.IAtlStringMgr* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void SimpleStringDestroy(ATL.ab* p0);

    /// <summary>
    /// Native allocation of p0 bytes; the Create*Page factories use it for a 504-byte block and
    /// treat a null result as a failed allocation.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* @new(uint p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* LocalFree(void* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint ArchiveRead(CArchive* p0, void* p1, uint p2);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ArchiveWrite(CArchive* p0, void* p1, uint p2);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint ArchiveGetObjectSchema(CArchive* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ArchiveSetObjectSchema(CArchive* p0, uint p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static int __CxxQueryExceptionSize();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static int __CxxDetectRethrow(void* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void AfxThrowInvalidArgException();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void AfxThrowOleException(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static void _com_issue_error(int p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static void __CxxUnregisterExceptionObject(void* p0, int p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void delete(void* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CPlex* PlexCreate(CPlex** p0, uint p1, uint p2);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void PlexFreeDataChain(CPlex* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static void DeleteArray(void* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int CreateProcessA(sbyte* p0, sbyte* p1, _SECURITY_ATTRIBUTES* p2, _SECURITY_ATTRIBUTES* p3, int p4, uint p5, void* p6, sbyte* p7, _STARTUPINFOA* p8, _PROCESS_INFORMATION* p9);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ConnectionDestroy(boost.signals.connection* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void AfxThrowMemoryException();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static int __CxxRegisterExceptionObject(void* p0, void* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void AfxThrowArchiveException(int p0, sbyte* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ATL.IAtlStringMgr* AfxGetStringManager();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* NewArray(uint p0);

    /// <summary>
    /// Overlap-tolerant byte copy that returns its destination; CommandInstanceMove adds the byte
    /// count to that return value to find the end of the copy.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* memmove(void* p0, void* p1, uint p2);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void FreeMemory(sbyte* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ReleaseChars(sbyte* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.exception* ExceptionConstruct(std.exception* p0, std.exception* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern std.exception* ExceptionConstruct(std.exception* p0, sbyte** p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ExceptionDestroy(std.exception* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void BCGPDialogDestroy(CBCGPDialog* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern sbyte* CStringGetString(ATL.ab* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void OleDispatchDriverDestroy(COleDispatchDriver* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CWnd* WndConstruct(CWnd* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int WndCreateControl(CWnd* p0, _GUID* p1, sbyte* p2, uint p3, tagRECT* p4, CWnd* p5, uint p6, CFile* p7, int p8, ushort* p9);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void WndDestroy(CWnd* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CKrnlApp* KrnlAppConstruct(CKrnlApp* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void PCITabWndSetText(CPCITabWnd* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void PCITabWndActivate(CPCITabWnd* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void PCITabWndRefresh(CPCITabWnd* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void SequenceManagerEventHandlerDestroy(CSequenceManagerFEEventHandler* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CPick* PickConstruct(CPick* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CWinThread* AfxGetThread();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool IsInfoPanelVisible(CMainFrame* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ToolTipShow(CToolTip* p0, sbyte* p1, CWnd* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ToolTipHide(CToolTip* p0, CWnd* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int GetObtaVexProfileInt(sbyte* p0, sbyte* p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CMainFrame* GetObtaVexMainFrame();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void FrameSetMessageText(CFrameWnd* p0, uint p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void FrameSetMessageText(CFrameWnd* p0, sbyte* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CBCGPDialog* BCGPDialogConstruct(CBCGPDialog* p0, uint p1, CWnd* p2);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int BCGPDialogOnEraseBkgnd(CBCGPDialog* p0, CDC* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int BCGPDialogOnInitDialog(CBCGPDialog* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void BCGPDialogOnSize(CBCGPDialog* p0, uint p1, int p2, int p3);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int BCGPDialogOnCreate(CBCGPDialog* p0, tagCREATESTRUCTA* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void EWSLinkDestroy(CEWSLink* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void SequenceEventDestroy(CSequenceEvent* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool PickListAdd(CPickList* p0, CFreePick* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool PickListIsEmpty(CPickList* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void CamDocUpdate(CCamDoc* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int MoveWindow(HWND__* p0, int p1, int p2, int p3, int p4, int p5);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void FreePickDestroy(CFreePick* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CRuntimeClass* GetBaseRuntimeClass();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern _PROPSHEETPAGEA* PropertyPageGetPSP(CPropertyPage* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void PropertyPageDestroy(CPropertyPage* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int DialogCreate(CDialog* p0, sbyte* p1, CWnd* p2);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int DialogDoModal(CDialog* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern CProductInfo* ProductInfoConstruct(CProductInfo* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void ProductInfoDestroy(CProductInfo* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern sbyte* ProductInfoGetName(CProductInfo* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern sbyte* ProductInfoGetVersion(CProductInfo* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern sbyte* get_cfg_value(short p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void SysFreeString(ushort* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern sbyte* ConvertBSTRToString(ushort* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void _com_issue_errorex(int p0, IUnknown* p1, _GUID* p2);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static extern bool ModifierValueGetString(KRNL.ModifierValue* p0, std.aa* p1);

    /// <summary>
    /// Atomic decrement returning the new value; BstrDataRelease frees shared BSTR data only when
    /// the value reaches 0.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int InterlockedDecrement(int* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int lstrlenA(sbyte* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal extern static bool CanShowComponentSetup();

    /// <summary>
    /// Called repeatedly by ShowWPFObtavexDialog while the dialog it opened is still visible.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static void WaitForEvent();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static void* _getFiberPtrId();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static void _amsg_exit(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static void __security_init_cookie();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static void _cexit();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe extern static int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static void terminate();

    /// <summary>
    /// Empty two-argument delete: the construct helpers call it when copying into preallocated
    /// storage fails, and it leaves that storage untouched so its owner still frees it.
    /// </summary>
    internal unsafe static void delete(void* memory, void* place)
    {
    }

    /// <summary>
    /// Adds ayo to the exit list by passing its address to _atexit_m.
    /// </summary>
    internal unsafe static void RegisterExitHandler()
    {
        _atexit_m((delegate*<void>)(&ayo));
    }

    /// <summary>
    /// Destroys the error by handing the same address to ExceptionDestroy as a base exception;
    /// FormatErrorDestroy and BadFormatStringDestroy below do the same for their types.
    /// </summary>
    internal unsafe static void RuntimeErrorDestroy(std.runtime_error* error)
    {
        ExceptionDestroy((std.exception*)error);
    }

    internal unsafe static void FormatErrorDestroy(boost.io.format_error* error)
    {
        ExceptionDestroy((std.exception*)error);
    }

    internal unsafe static void BadFormatStringDestroy(boost.io.bad_format_string* error)
    {
        ExceptionDestroy((std.exception*)error);
    }

    /// <summary>
    /// Resets the string at str to empty. Capacity sits at offset 20 and length at 16; a capacity
    /// of 16 or more means offset 0 holds a heap buffer pointer, which is freed. Example: capacity
    /// 31 frees the buffer, capacity 15 frees nothing. Afterwards capacity 15, length 0 and a zero
    /// first byte leave it in the inline empty state, so a second call frees nothing.
    /// </summary>
    internal unsafe static void StringTidy(std.aa* str)
    {
        if (16u <= (uint)(*(int*)((nint)str + 20)))
        {
            delete((void*)(*(int*)str));
        }
        *(int*)((nint)str + 20) = 15;
        *(int*)((nint)str + 16) = 0;
        *(sbyte*)str = 0;
    }

    /// <summary>
    /// Plain delete wrapper whose address is passed to ___CxxCallUnwindDelDtor when a page
    /// constructor throws, so the raw block is released.
    /// </summary>
    internal unsafe static void DeleteMemory(void* p)
    {
        delete(p);
    }

    /// <summary>
    /// Performs no data exchange; pDX is ignored.
    /// </summary>
    internal unsafe static void BackStagePageDoDataExchange(CBackStagePage* page, CDataExchange* pDX)
    {
    }

    internal unsafe static AFX_MSGMAP* BackStagePageGetMessageMap(CBackStagePage* page)
    {
        return bbo();
    }

    /// <summary>
    /// Runs the base dialog initialization and returns 1 whatever the base returned.
    /// </summary>
    internal unsafe static int BackStagePageOnInitDialog(CBackStagePage* page)
    {
        BCGPDialogOnInitDialog((CBCGPDialog*)page);
        return 1;
    }

    /// <summary>
    /// Shows or hides the info-panel widget to match the main frame's current panel visibility; the
    /// page argument is not read.
    /// </summary>
    internal unsafe static void BackStagePageOnHideInfoPanel(CBackStagePage* page)
    {
        ShowHideInfoPanelWidget(IsInfoPanelVisible(GetObtaVexMainFrame()));
    }

    /// <summary>
    /// Sizes the hosted child window after the base dialog resizes. The handle at offset 484 is the
    /// child; the bytes at 500 and 501 choose whether height and width follow cy and cx or stay at
    /// the stored values at 496 and 492.
    /// </summary>
    internal unsafe static void BackStagePageOnSize(CBackStagePage* page, uint nType, int cx, int cy)
    {
        BCGPDialogOnSize((CBCGPDialog*)page, nType, cx, cy);
        int width, height;
        uint hostWindow = (uint)(*(int*)((nint)page + 484));
        // A zero host handle means no child is attached yet, so only the base resize happens.
        if (hostWindow != 0u)
        {
            if (*(byte*)((nint)page + 500) != 0)
            {
                height = cy;
            }
            else
            {
                height = *(int*)((nint)page + 496);
            }
            if (*(byte*)((nint)page + 501) != 0)
            {
                width = cx;
            }
            else
            {
                width = *(int*)((nint)page + 492);
            }
            // Example: after InitInsertPage (width flag 0, height flag 1, stored width 1300), a
            // resize to 1600 by 900 moves the child to 1300 by 900 at the top-left corner and
            // repaints it.
            MoveWindow((HWND__*)hostWindow, 0, 0, width, height, 1);
            // Followed dimensions are written back only after the move, so the stored values match
            // the size last applied; fixed dimensions keep their stored value.
            if (*(byte*)((nint)page + 501) != 0)
            {
                *(int*)((nint)page + 492) = cx;
            }
            if (*(byte*)((nint)page + 500) != 0)
            {
                *(int*)((nint)page + 496) = cy;
            }
        }
    }

    /// <summary>
    /// Skips background erasing and returns 1 while both the stored width at 492 and height at 496
    /// are 0; otherwise defers to the base dialog.
    /// </summary>
    internal unsafe static int BackStagePageOnEraseBkgnd(CBackStagePage* page, CDC* pDC)
    {
        int width = *(int*)((nint)page + 492);
        if (width == *(int*)((nint)page + 496) && width == 0)
        {
            return 1;
        }
        return BCGPDialogOnEraseBkgnd((CBCGPDialog*)page, pDC);
    }

    /// <summary>
    /// Gives the native slot at root a new GCHandle with no target and stores the handle as a
    /// 32-bit int. It must run before Assign or Get, and Destroy releases the handle.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal unsafe static ec* PageWrapperRootConstruct(ec* root)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)root = (int)handle.ToPointer();
        return root;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot so it no longer refers to the freed handle.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void PageWrapperRootDestroy(ec* root)
    {
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)value;
        handle.Free();
        *(int*)root = 0;
    }

    /// <summary>
    /// Replaces the handle's target with wrapper; the handle and its value in the slot stay the
    /// same, so anything holding the slot sees the new wrapper.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static ec* PageWrapperRootAssign(ec* root, BackstagePageWrapper wrapper)
    {
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)value;
        handle.Target = wrapper;
        return root;
    }

    /// <summary>
    /// Returns the wrapper held by the handle, or null if none was assigned since construction; the
    /// Init*Page methods set a property on this result.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static BackstagePageWrapper PageWrapperRootGet(ec* root)
    {
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)value;
        return (BackstagePageWrapper)handle.Target;
    }

    /// <summary>
    /// Frees the storage of a vector laid out as first at 0, last at 4 and end at 8, after
    /// OrphanAll is called on it. Elements get no per-element cleanup. Zeroing all three pointers
    /// makes a repeat call do nothing.
    /// </summary>
    internal unsafe static void ConnectionVectorTidy(std.ed* vector)
    {
        if (*(int*)vector != 0)
        {
            OrphanAll((std._Container_base0*)vector);
            delete((void*)(*(int*)vector));
        }
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
    }

    /// <summary>
    /// Destroying this vector is the same as tidying it; SnapRepVectorTidy handles each element
    /// before freeing.
    /// </summary>
    internal unsafe static void SnapRepVectorDestroy(std.ee* vector)
    {
        SnapRepVectorTidy(vector);
    }

    /// <summary>
    /// Destroying this vector is the same as tidying it through ModifierValueVectorTidy.
    /// </summary>
    internal unsafe static void ModifierValueVectorDestroy(std.ei* vector)
    {
        ModifierValueVectorTidy(vector);
    }

    /// <summary>
    /// Same release pattern as ConnectionVectorTidy: only the block is freed, with no per-element
    /// cleanup.
    /// </summary>
    internal unsafe static void SortColumnVectorTidy(std.ek* vector)
    {
        if (*(int*)vector != 0)
        {
            OrphanAll((std._Container_base0*)vector);
            delete((void*)(*(int*)vector));
        }
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
    }

    /// <summary>
    /// Same block-only release as ConnectionVectorTidy for this vector type.
    /// </summary>
    internal unsafe static void PlainVectorTidy(std.eb* vector)
    {
        if (*(int*)vector != 0)
        {
            OrphanAll((std._Container_base0*)vector);
            delete((void*)(*(int*)vector));
        }
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
    }

    /// <summary>
    /// Destroying this vector is the same as tidying it through NestedVectorTidy.
    /// </summary>
    internal unsafe static void NestedVectorDestroy(std.em* vector)
    {
        NestedVectorTidy(vector);
    }

    /// <summary>
    /// Like ConnectionVectorTidy, but first walks each 20-byte element from first up to last and
    /// passes it, with the allocator at offset 12, to bdb. Example: first 0x1000 and last 0x103C
    /// visit three elements at 0x1000, 0x1014 and 0x1028.
    /// </summary>
    internal unsafe static void SnapRepVectorTidy(std.ee* vector)
    {
        if (*(int*)vector != 0)
        {
            OrphanAll((std._Container_base0*)vector);
            Rep.SnapRep* current;
            Rep.SnapRep* last = (Rep.SnapRep*)(*(int*)((nint)vector + 4));
            current = (Rep.SnapRep*)(*(int*)vector);
            // An empty vector (first equals last) skips the loop but still frees the block when
            // first is non-null.
            if ((nint)current != (nint)last)
            {
                std.ee* allocator = (std.ee*)((nint)vector + 12);
                do
                {
                    bdb((std.en*)allocator, current);
                    current = (Rep.SnapRep*)((nint)current + 20);
                } while ((nint)current != (nint)last);
            }
            delete((void*)(*(int*)vector));
        }
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
    }

    /// <summary>
    /// Walks 16-byte inner vectors and tidies each through InnerVectorDestroy before freeing the
    /// outer block, so the inner blocks are released first.
    /// </summary>
    internal unsafe static void VectorOfVectorsTidy(std.ef* vector)
    {
        if (*(int*)vector != 0)
        {
            OrphanAll((std._Container_base0*)vector);
            std.eg* current;
            std.eg* last = (std.eg*)(*(int*)((nint)vector + 4));
            current = (std.eg*)(*(int*)vector);
            if ((nint)current != (nint)last)
            {
                std.ef* allocator = (std.ef*)((nint)vector + 12);
                do
                {
                    InnerVectorDestroy((std.eo*)allocator, current);
                    current = (std.eg*)((nint)current + 16);
                } while ((nint)current != (nint)last);
            }
            delete((void*)(*(int*)vector));
        }
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
    }

    /// <summary>
    /// Releases each 16-byte element through InnerElementDestroy, then the block, leaving the three
    /// pointers zero.
    /// </summary>
    internal unsafe static void InnerVectorTidy(std.eg* vector)
    {
        if (*(int*)vector != 0)
        {
            OrphanAll((std._Container_base0*)vector);
            std.ew* current;
            std.ew* last = (std.ew*)(*(int*)((nint)vector + 4));
            current = (std.ew*)(*(int*)vector);
            if ((nint)current != (nint)last)
            {
                std.eg* allocator = (std.eg*)((nint)vector + 12);
                do
                {
                    InnerElementDestroy((std.ep*)allocator, current);
                    current = (std.ew*)((nint)current + 16);
                } while ((nint)current != (nint)last);
            }
            delete((void*)(*(int*)vector));
        }
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
    }

    /// <summary>
    /// Each element is a 28-byte string reset by StringDestroy, which frees any heap buffer; the
    /// vector block is freed last. Example: 84 bytes between first and last means three strings.
    /// </summary>
    internal unsafe static void StringVectorTidy(std.eh* vector)
    {
        if (*(int*)vector != 0)
        {
            OrphanAll((std._Container_base0*)vector);
            std.aa* current;
            std.aa* last = (std.aa*)(*(int*)((nint)vector + 4));
            current = (std.aa*)(*(int*)vector);
            if ((nint)current != (nint)last)
            {
                std.eh* allocator = (std.eh*)((nint)vector + 12);
                do
                {
                    StringDestroy((std.eq*)allocator, current);
                    current = (std.aa*)((nint)current + 28);
                } while ((nint)current != (nint)last);
            }
            delete((void*)(*(int*)vector));
        }
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
    }

    /// <summary>
    /// Elements are 128 bytes; each goes through ModifierValueDestroy before the block is freed. A
    /// span of 256 bytes between first and last means two values.
    /// </summary>
    internal unsafe static void ModifierValueVectorTidy(std.ei* vector)
    {
        if (*(int*)vector != 0)
        {
            OrphanAll((std._Container_base0*)vector);
            KRNL.ModifierValue* current;
            KRNL.ModifierValue* last = (KRNL.ModifierValue*)(*(int*)((nint)vector + 4));
            current = (KRNL.ModifierValue*)(*(int*)vector);
            if ((nint)current != (nint)last)
            {
                std.ei* allocator = (std.ei*)((nint)vector + 12);
                do
                {
                    ModifierValueDestroy((std.er*)allocator, current);
                    current = (KRNL.ModifierValue*)((nint)current + 128);
                } while ((nint)current != (nint)last);
            }
            delete((void*)(*(int*)vector));
        }
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
    }

    /// <summary>
    /// Same two-level release for 16-byte nested elements, each cleared by NestedElementDestroy
    /// before the outer block is freed.
    /// </summary>
    internal unsafe static void NestedVectorTidy(std.em* vector)
    {
        if (*(int*)vector != 0)
        {
            OrphanAll((std._Container_base0*)vector);
            std.ex* current;
            std.ex* last = (std.ex*)(*(int*)((nint)vector + 4));
            current = (std.ex*)(*(int*)vector);
            if ((nint)current != (nint)last)
            {
                std.em* allocator = (std.em*)((nint)vector + 12);
                do
                {
                    NestedElementDestroy((std.ev*)allocator, current);
                    current = (std.ex*)((nint)current + 16);
                } while ((nint)current != (nint)last);
            }
            delete((void*)(*(int*)vector));
        }
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
    }

    /// <summary>
    /// Destroys the 128-byte values in [_First, _Last) without freeing storage or moving the
    /// vector's pointers, so the caller must adjust last itself. Equal bounds do nothing.
    /// </summary>
    internal unsafe static void ModifierValueDestroyRange(std.ei* vector, KRNL.ModifierValue* _First, KRNL.ModifierValue* _Last)
    {
        KRNL.ModifierValue* current = _First;
        if ((nint)_First != (nint)_Last)
        {
            std.ei* allocator = (std.ei*)((nint)vector + 12);
            do
            {
                ModifierValueDestroy((std.er*)allocator, current);
                current = (KRNL.ModifierValue*)((nint)current + 128);
            } while ((nint)current != (nint)_Last);
        }
    }

    /// <summary>
    /// The count and allocator are ignored; the block is freed with a single delete whatever the
    /// element count. The three deallocators below behave the same way.
    /// </summary>
    internal unsafe static void ModifierValueDeallocate(std.er* allocator, KRNL.ModifierValue* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    internal unsafe static void PickDeallocate(std.es* allocator, KRNL.Pick* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    internal unsafe static void SortColumnDeallocate(std.et* allocator, KRNL.SortColumn* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    internal unsafe static void CommandInstanceDeallocate(std.eu* allocator, KRNL.CommandInstance** _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Tells whether _Ptr points into the string's current characters, from the data start up to
    /// but not including data plus length; null returns false. The data start is the inline buffer
    /// at str itself when capacity is under 16, otherwise the heap pointer at offset 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool StringInside(std.aa* str, sbyte* _Ptr)
    {
        if (_Ptr != null)
        {
            sbyte* end, start;
            uint capacity = (uint)(*(int*)((nint)str + 20));
            if (16u <= capacity)
            {
                start = (sbyte*)(*(int*)str);
            }
            else
            {
                start = (sbyte*)str;
            }
            if ((nuint)_Ptr >= (nuint)start)
            {
                if (16u <= capacity)
                {
                    end = (sbyte*)(*(int*)str);
                }
                else
                {
                    end = (sbyte*)str;
                }
                // Example: inline data at 0x2000 with length 5 accepts 0x2000 through 0x2004 and
                // rejects 0x2005, even though that byte still lies inside the 16-byte inline
                // buffer.
                if ((nuint)(*(int*)((nint)str + 16) + (nint)end) > (nuint)_Ptr)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Copies the pointers in [_First, _Last) to _Ptr with memmove, so overlapping ranges are
    /// handled, and returns the slot just past the last copied pointer.
    /// </summary>
    internal unsafe static KRNL.CommandInstance** CommandInstanceMove(std.el* vector, KRNL.CommandInstance** _First, KRNL.CommandInstance** _Last, KRNL.CommandInstance** _Ptr)
    {
        // Shifting right then multiplying by 4 rounds the distance down to whole 4-byte pointers;
        // a 12-byte span copies 12 bytes and the result is _Ptr plus 3 entries.
        uint byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (KRNL.CommandInstance**)((nint)memmove((void*)_Ptr, (void*)_First, byteCount) + (int)byteCount);
    }

    /// <summary>
    /// Frees one element's own block, which uses the same first/last/end layout, and zeroes its
    /// three pointers; _Alval is not read.
    /// </summary>
    internal unsafe static void InnerElementDestroy(std.ep* _Alval, std.ew* _Pdest)
    {
        if (*(int*)_Pdest != 0)
        {
            OrphanAll((std._Container_base0*)_Pdest);
            delete((void*)(*(int*)_Pdest));
        }
        *(int*)_Pdest = 0;
        *(int*)((nint)_Pdest + 4) = 0;
        *(int*)((nint)_Pdest + 8) = 0;
    }

    /// <summary>
    /// Same release as InnerElementDestroy for nested elements; _Alval is not read.
    /// </summary>
    internal unsafe static void NestedElementDestroy(std.ev* _Alval, std.ex* _Pdest)
    {
        if (*(int*)_Pdest != 0)
        {
            OrphanAll((std._Container_base0*)_Pdest);
            delete((void*)(*(int*)_Pdest));
        }
        *(int*)_Pdest = 0;
        *(int*)((nint)_Pdest + 4) = 0;
        *(int*)((nint)_Pdest + 8) = 0;
    }

    /// <summary>
    /// Inner vectors are destroyed by a full tidy, which also releases their elements.
    /// </summary>
    internal unsafe static void InnerVectorDestroy(std.eo* _Alval, std.eg* _Pdest)
    {
        InnerVectorTidy(_Pdest);
    }

    /// <summary>
    /// Same reset as StringTidy, used per element by StringVectorTidy; the allocator argument is
    /// not read.
    /// </summary>
    internal unsafe static void StringDestroy(std.eq* _Alval, std.aa* _Pdest)
    {
        if (16u <= (uint)(*(int*)((nint)_Pdest + 20)))
        {
            delete((void*)(*(int*)_Pdest));
        }
        *(int*)((nint)_Pdest + 20) = 15;
        *(int*)((nint)_Pdest + 16) = 0;
        *(sbyte*)_Pdest = 0;
    }

    /// <summary>
    /// Per-element destruction handed to bdh; the allocator is not read.
    /// </summary>
    internal unsafe static void ModifierValueDestroy(std.er* _Alval, KRNL.ModifierValue* _Pdest)
    {
        bdh(_Pdest);
    }

    /// <summary>
    /// Copy-constructs a value from _Src into the storage at _Pdest through bdi. A null _Pdest
    /// skips construction but still counts as success. If bdi throws, the finally calls the empty
    /// two-argument delete, so the storage is not freed here and the exception continues to the
    /// caller.
    /// </summary>
    internal unsafe static void ModifierValueConstruct(std.er* _Alval, KRNL.ModifierValue* _Pdest, KRNL.ModifierValue* _Src)
    {
        KRNL.ModifierValue* target;
        void* memory = (void*)_Pdest;
        target = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest != null)
            {
                bdi(_Pdest, _Src);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, memory);
            }
        }
    }

    /// <summary>
    /// Allocates a 504-byte page and runs its constructor bdq on it; a null allocation yields null
    /// instead of throwing. If the constructor throws, the block is released through DeleteMemory
    /// before the exception continues.
    /// </summary>
    internal unsafe static CObject* CreateInsertPage()
    {
        CInsertPage* memory = (CInsertPage*)@new(504u);
        bool constructed = false;
        CInsertPage* page;
        try
        {
            if (memory != null)
            {
                page = bdq(memory, 0);
            }
            else
            {
                page = null;
            }
            // Set only after construction ends normally, so the finally can tell a throw from
            // success without catching anything.
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), (void*)memory);
            }
        }
        return (CObject*)page;
    }

    /// <summary>
    /// All five page types report the same base runtime class.
    /// </summary>
    internal unsafe static CRuntimeClass* GetInsertPageBaseClass()
    {
        return GetBaseRuntimeClass();
    }

    /// <summary>
    /// Loads the insert page's WPF content under this page's window, using the handle at offset 32
    /// as parent, then sets width fixed at 1300 and height following the dialog, through the flags
    /// BackStagePageOnSize reads.
    /// </summary>
    internal unsafe static void InitInsertPage(CInsertPage* page)
    {
        int parentHandle;
        if (page == null)
        {
            parentHandle = 0;
        }
        else
        {
            parentHandle = *(int*)((nint)page + 32);
        }
        IntPtr parent = (IntPtr)parentHandle;
        // The wrapper held in the GCHandle at offset 488 receives the loaded page, so that handle
        // must already be constructed and assigned a wrapper.
        PageWrapperRootGet((ec*)((nint)page + 488)).page = Loader.LoadPage("WPFBackStage.dll", "InsertPage", parent);
        *(sbyte*)((nint)page + 501) = 0;
        *(sbyte*)((nint)page + 500) = 1;
        *(int*)((nint)page + 492) = 1300;
    }

    /// <summary>
    /// Returns the runtime class from bdo; the other Get*PageClass methods follow the same pattern
    /// with their own helpers.
    /// </summary>
    internal unsafe static CRuntimeClass* GetInsertPageClass()
    {
        return bdo();
    }

    /// <summary>
    /// Same allocate-then-construct pattern as CreateInsertPage, with bee as the constructor.
    /// </summary>
    internal unsafe static CObject* CreateSavePage()
    {
        CSavePage* memory = (CSavePage*)@new(504u);
        bool constructed = false;
        CSavePage* page;
        try
        {
            if (memory != null)
            {
                page = bee(memory, 0);
            }
            else
            {
                page = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), (void*)memory);
            }
        }
        return (CObject*)page;
    }

    internal unsafe static CRuntimeClass* GetSavePageBaseClass()
    {
        return GetBaseRuntimeClass();
    }

    /// <summary>
    /// Same setup as InitInsertPage with the save-as content: fixed width 1300, height following
    /// the dialog.
    /// </summary>
    internal unsafe static void InitSavePage(CSavePage* page)
    {
        int parentHandle;
        if (page == null)
        {
            parentHandle = 0;
        }
        else
        {
            parentHandle = *(int*)((nint)page + 32);
        }
        IntPtr parent = (IntPtr)parentHandle;
        PageWrapperRootGet((ec*)((nint)page + 488)).page = Loader.LoadPage("WPFBackStage.dll", "SaveAsPage", parent);
        *(sbyte*)((nint)page + 501) = 0;
        *(sbyte*)((nint)page + 500) = 1;
        *(int*)((nint)page + 492) = 1300;
    }

    internal unsafe static CRuntimeClass* GetSavePageClass()
    {
        return bec();
    }

    /// <summary>
    /// Same allocate-then-construct pattern, with bep as the constructor.
    /// </summary>
    internal unsafe static CObject* CreateMacrosPage()
    {
        CMacrosPage* memory = (CMacrosPage*)@new(504u);
        bool constructed = false;
        CMacrosPage* page;
        try
        {
            if (memory != null)
            {
                page = bep(memory, 0);
            }
            else
            {
                page = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), (void*)memory);
            }
        }
        return (CObject*)page;
    }

    internal unsafe static CRuntimeClass* GetMacrosPageBaseClass()
    {
        return GetBaseRuntimeClass();
    }

    /// <summary>
    /// Same setup as InitInsertPage with the macros content.
    /// </summary>
    internal unsafe static void InitMacrosPage(CMacrosPage* page)
    {
        int parentHandle;
        if (page == null)
        {
            parentHandle = 0;
        }
        else
        {
            parentHandle = *(int*)((nint)page + 32);
        }
        IntPtr parent = (IntPtr)parentHandle;
        PageWrapperRootGet((ec*)((nint)page + 488)).page = Loader.LoadPage("WPFBackStage.dll", "MacrosPage", parent);
        *(sbyte*)((nint)page + 501) = 0;
        *(sbyte*)((nint)page + 500) = 1;
        *(int*)((nint)page + 492) = 1300;
    }

    internal unsafe static CRuntimeClass* GetMacrosPageClass()
    {
        return ben();
    }

    /// <summary>
    /// Same allocate-then-construct pattern, with bfa as the constructor.
    /// </summary>
    internal unsafe static CObject* CreateStartPage()
    {
        CStartPage* memory = (CStartPage*)@new(504u);
        bool constructed = false;
        CStartPage* page;
        try
        {
            if (memory != null)
            {
                page = bfa(memory, 0);
            }
            else
            {
                page = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), (void*)memory);
            }
        }
        return (CObject*)page;
    }

    internal unsafe static CRuntimeClass* GetStartPageBaseClass()
    {
        return GetBaseRuntimeClass();
    }

    /// <summary>
    /// Same setup as InitInsertPage with the start content.
    /// </summary>
    internal unsafe static void InitStartPage(CStartPage* page)
    {
        int parentHandle;
        if (page == null)
        {
            parentHandle = 0;
        }
        else
        {
            parentHandle = *(int*)((nint)page + 32);
        }
        IntPtr parent = (IntPtr)parentHandle;
        PageWrapperRootGet((ec*)((nint)page + 488)).page = Loader.LoadPage("WPFBackStage.dll", "StartPage", parent);
        *(sbyte*)((nint)page + 501) = 0;
        *(sbyte*)((nint)page + 500) = 1;
        *(int*)((nint)page + 492) = 1300;
    }

    internal unsafe static CRuntimeClass* GetStartPageClass()
    {
        return bey();
    }

    /// <summary>
    /// Same allocate-then-construct pattern, with bfl as the constructor.
    /// </summary>
    internal unsafe static CObject* CreateVaultPage()
    {
        CVaultPage* memory = (CVaultPage*)@new(504u);
        bool constructed = false;
        CVaultPage* page;
        try
        {
            if (memory != null)
            {
                page = bfl(memory, 0);
            }
            else
            {
                page = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&DeleteMemory), (void*)memory);
            }
        }
        return (CObject*)page;
    }

    internal unsafe static CRuntimeClass* GetVaultPageBaseClass()
    {
        return GetBaseRuntimeClass();
    }

    /// <summary>
    /// Unlike the other pages, sets both follow flags so the vault content tracks the dialog in
    /// width and height, and does not write the stored width at offset 492.
    /// </summary>
    internal unsafe static void InitVaultPage(CVaultPage* page)
    {
        int parentHandle;
        if (page == null)
        {
            parentHandle = 0;
        }
        else
        {
            parentHandle = *(int*)((nint)page + 32);
        }
        IntPtr parent = (IntPtr)parentHandle;
        PageWrapperRootGet((ec*)((nint)page + 488)).page = Loader.LoadPage("WPFBackStage.dll", "VaultPage", parent);
        *(sbyte*)((nint)page + 500) = 1;
        *(sbyte*)((nint)page + 501) = 1;
    }

    internal unsafe static CRuntimeClass* GetVaultPageClass()
    {
        return bfj();
    }

    /// <summary>
    /// Runs one plugin by name and unloads it right after. Any exception, from running or from
    /// unloading, is swallowed and reported as false; if running throws, the unload is skipped.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ExecutePlugin(sbyte* szPlugin)
    {
        bool result = false;
        string pluginName = new string(szPlugin);
        try
        {
            result = new PluginLoader().ExecutePlugin(pluginName);
            PluginLoader.UnloadPlugin(pluginName);
        }
        catch (Exception)
        {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Sends the verb and noun to every event plugin in list order before a command; an empty list
    /// sends nothing, and an exception thrown by one call is not caught here, so it stops the loop.
    /// </summary>
    internal static void ExecutePreCommandEvent(uint verb, uint noun)
    {
        int index;
        string[] pluginNames = PluginLoader.GetEventsPluginsNames();
        index = 0;
        if (index < pluginNames.Length)
        {
            do
            {
                PluginLoader.ExecutePreCommandEvent(pluginNames[index], verb, noun);
                ++index;
            } while (index < pluginNames.Length);
        }
    }

    /// <summary>
    /// Same fan-out as the pre-command event, run after the command.
    /// </summary>
    internal static void ExecutePostCommandEvent(uint verb, uint noun)
    {
        int index;
        string[] pluginNames = PluginLoader.GetEventsPluginsNames();
        index = 0;
        if (index < pluginNames.Length)
        {
            do
            {
                PluginLoader.ExecutePostCommandEvent(pluginNames[index], verb, noun);
                ++index;
            } while (index < pluginNames.Length);
        }
    }

    /// <summary>
    /// Forwards the menu command id to each event plugin in list order.
    /// </summary>
    internal static void ExecuteMenuCommand(uint cmd)
    {
        int index;
        string[] pluginNames = PluginLoader.GetEventsPluginsNames();
        index = 0;
        if (index < pluginNames.Length)
        {
            do
            {
                PluginLoader.ExecuteMenuCommand(pluginNames[index], cmd);
                ++index;
            } while (index < pluginNames.Length);
        }
    }

    /// <summary>
    /// Notifies each event plugin of startup in list order.
    /// </summary>
    internal static void ExecuteStartUpEvent()
    {
        int index;
        string[] pluginNames = PluginLoader.GetEventsPluginsNames();
        index = 0;
        if (index < pluginNames.Length)
        {
            do
            {
                PluginLoader.ExecuteStartUpEvent(pluginNames[index]);
                ++index;
            } while (index < pluginNames.Length);
        }
    }

    /// <summary>
    /// Asks every event plugin whether shutdown may proceed and returns true only if all agree;
    /// with no event plugins it returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ExecuteShutdownEvent()
    {
        int index;
        bool canShutdown = true;

        string[] pluginNames;
        pluginNames = PluginLoader.GetEventsPluginsNames();
        index = 0;
        if (index < pluginNames.Length)
        {
            do
            {
                // The non-short-circuit & with the call on the left means every plugin is still
                // asked after one refuses. Example: answers true, false, true give false, and all
                // three plugins ran.
                canShutdown = PluginLoader.ExecuteShutdownEvent(pluginNames[index]) & canShutdown;
                ++index;
            } while (index < pluginNames.Length);
        }
        return canShutdown;
    }

    /// <summary>
    /// Asks the plugin loader to force-unload every plugin.
    /// </summary>
    internal static void ForceUnloadAllPlugins()
    {
        PluginLoader.ForceUnloadPlugins();
    }

    /// <summary>
    /// Frees the global-heap block whose address sits in the first slot of strPlugins and zeroes
    /// that slot, so a repeat call frees nothing; only that one block is released.
    /// </summary>
    internal unsafe static void FreePluginList(sbyte** strPlugins)
    {
        IntPtr intPtr = (IntPtr)(*(int*)strPlugins);
        Marshal.FreeHGlobal(intPtr);
        *(int*)strPlugins = 0;
    }

    /// <summary>
    /// Passes the native parent handle and placement rectangle unchanged to the plugin loader.
    /// </summary>
    internal unsafe static void SetParentWindow(HWND__* hwndParent, int x, int y, int cx, int cy)
    {
        IntPtr intPtr = (IntPtr)(void*)hwndParent;
        PluginLoader.SetParentWindow(intPtr, x, y, cx, cy);
    }

    /// <summary>
    /// Looks up a plugin name without regard to case; the name list is loaded on first use when
    /// empty, and the first match returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsPlugin(sbyte* szName)
    {
        if (PluginLoader.PluginsNames.Length == 0)
        {
            LoadPluginList();
        }

        string name = new string(szName);

        int index;
        string[] pluginNames = PluginLoader.PluginsNames;
        index = 0;
        if (index < pluginNames.Length)
        {
            do
            {
                // Both sides are lowered with the current culture before comparing, so "Drill" and
                // "DRILL" match.
                if (pluginNames[index].ToLower() == name.ToLower())
                {
                    return true;
                }
                ++index;
            } while (index < pluginNames.Length);
        }
        return false;
    }

    /// <summary>
    /// Maps a culture name to that culture's ANSI code page, for example en-US to 1252; an unknown
    /// name makes CultureInfo throw.
    /// </summary>
    internal unsafe static uint GetCodePageFromCulture(sbyte* szCulture)
    {
        return (uint)new CultureInfo(new string(szCulture)).TextInfo.ANSICodePage;
    }

    internal static void UnloadDelayedPlugins()
    {
        PluginLoader.UnloadDelayedPlugins();
    }

    /// <summary>
    /// Releases this _bstr_t's shared data once and clears the pointer, so a second call does
    /// nothing; a null pointer is left alone.
    /// </summary>
    internal unsafe static void BstrFree(_bstr_t* bstr)
    {
        uint data = (uint)(*(int*)bstr);
        if (data != 0u)
        {
            BstrDataRelease((_bstr_t.Data_t*)data);
            *(int*)bstr = 0;
        }
    }

    /// <summary>
    /// Returns the ANSI form of the BSTR, converting on the first request and caching the result at
    /// offset 4 of the shared data so later calls reuse it; null data gives null.
    /// </summary>
    internal unsafe static sbyte* BstrToAnsi(_bstr_t* bstr)
    {
        _bstr_t.Data_t* data;
        sbyte* result;
        uint dataAddress = (uint)(*(int*)bstr);
        if (dataAddress != 0u)
        {
            data = (_bstr_t.Data_t*)dataAddress;
            // Offset 0 holds the wide string and offset 4 the cached narrow copy; 0 at offset 4
            // means no conversion has been made yet.
            if (*(int*)((nint)data + 4) == 0)
            {
                *(int*)((nint)data + 4) = (int)ConvertBSTRToString((ushort*)(*(int*)data));
            }
            result = (sbyte*)(*(int*)((nint)data + 4));
        }
        else
        {
            result = null;
        }
        return result;
    }

    /// <summary>
    /// Drops one reference from the count at offset 8. At 0 the wide string goes to SysFreeString,
    /// the cached narrow copy to DeleteArray and the block itself to delete; the new count is
    /// returned either way.
    /// </summary>
    internal unsafe static uint BstrDataRelease(_bstr_t.Data_t* data)
    {
        uint ansiText, wideText;
        // The decrement is atomic, so when two holders release together exactly one of them sees
        // the count reach 0 and frees the data.
        uint count = (uint)InterlockedDecrement((int*)((nint)data + 8));
        if (count == 0u && data != null)
        {
            wideText = (uint)(*(int*)data);
            if (wideText != 0u)
            {
                SysFreeString((ushort*)wideText);
            }
            ansiText = (uint)(*(int*)((nint)data + 4));
            if (ansiText != 0u)
            {
                DeleteArray((void*)ansiText);
            }
            delete((void*)data);
        }
        return count;
    }

    /// <summary>
    /// Appends a copy of *_Val to a vector of 128-byte values, calling bgr with 1 when last equals
    /// end. _Val may point into this same vector, which is handled separately.
    /// </summary>
    internal unsafe static void ModifierValuePushBack(std.ei* vector, KRNL.ModifierValue* _Val)
    {
        uint last = (uint)(*(int*)((nint)vector + 4));
        int inside;
        // True when first <= _Val < last, that is, when the source is an element of this vector.
        if (!((nuint)(nint)_Val >= last) && !((uint)(*(int*)vector) > (nuint)(nint)_Val))
        {
            inside = 1;
        }
        else
        {
            inside = 0;
        }
        if ((byte)inside != 0)
        {
            // The source's index is kept instead of its address, and the source is found again
            // from the current first pointer after the grow call, so it stays correct if the
            // storage moved. Example: _Val at first plus 384 gives index 3 (384 >> 7), and the
            // copy reads from first plus 3 * 128.
            uint index = (uint)(int)((nint)_Val - *(int*)vector >> 7);
            // The vector is full when last equals end; only then is the grow call made.
            if ((int)last == *(int*)((nint)vector + 8))
            {
                bgr(vector, 1u);
            }
            // The new element is built in place at the current last, then last advances by one
            // 128-byte element.
            ModifierValueConstructFromElement((std.er*)((nint)vector + 12), (KRNL.ModifierValue*)(*(int*)((nint)vector + 4)), (KRNL.ModifierValue*)((int)(index * 128u) + *(int*)vector));
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 128;
        }
        else
        {
            // A source outside the vector is passed by its address unchanged.
            if ((int)last == *(int*)((nint)vector + 8))
            {
                bgr(vector, 1u);
            }
            ModifierValueConstruct((std.er*)((nint)vector + 12), (KRNL.ModifierValue*)(*(int*)((nint)vector + 4)), _Val);
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 128;
        }
    }

    /// <summary>
    /// Same aliasing-aware append for 4-byte picks, growing with bgs and copying through bhd for an
    /// inside source or bct for an outside one.
    /// </summary>
    internal unsafe static void PickPushBack(std.ej* vector, KRNL.Pick* _Val)
    {
        uint last = (uint)(*(int*)((nint)vector + 4));
        int inside;
        if (!((nuint)(nint)_Val >= last) && !((uint)(*(int*)vector) > (nuint)(nint)_Val))
        {
            inside = 1;
        }
        else
        {
            inside = 0;
        }
        if ((byte)inside != 0)
        {
            // Example: _Val at first plus 12 gives index 3 (12 >> 2), read back as first plus 3 *
            // 4.
            uint index = (uint)(int)((nint)_Val - *(int*)vector >> 2);
            if ((int)last == *(int*)((nint)vector + 8))
            {
                bgs(vector, 1u);
            }
            bhd((std.es*)((nint)vector + 12), (KRNL.Pick*)(*(int*)((nint)vector + 4)), (KRNL.Pick*)((int)(index * 4u) + *(int*)vector));
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 4;
        }
        else
        {
            if ((int)last == *(int*)((nint)vector + 8))
            {
                bgs(vector, 1u);
            }
            bct((std.es*)((nint)vector + 12), (KRNL.Pick*)(*(int*)((nint)vector + 4)), _Val);
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 4;
        }
    }

    /// <summary>
    /// Same pattern for 8-byte sort columns; the index is the byte offset shifted right by 3, so
    /// offset 16 is index 2.
    /// </summary>
    internal unsafe static void SortColumnPushBack(std.ek* vector, KRNL.SortColumn* _Val)
    {
        uint last = (uint)(*(int*)((nint)vector + 4));
        int inside;
        if (!((nuint)(nint)_Val >= last) && !((uint)(*(int*)vector) > (nuint)(nint)_Val))
        {
            inside = 1;
        }
        else
        {
            inside = 0;
        }
        if ((byte)inside != 0)
        {
            uint index = (uint)(int)((nint)_Val - *(int*)vector >> 3);
            if ((int)last == *(int*)((nint)vector + 8))
            {
                bgt(vector, 1u);
            }
            bhe((std.et*)((nint)vector + 12), (KRNL.SortColumn*)(*(int*)((nint)vector + 4)), (KRNL.SortColumn*)((int)(index * 8u) + *(int*)vector));
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 8;
        }
        else
        {
            if ((int)last == *(int*)((nint)vector + 8))
            {
                bgt(vector, 1u);
            }
            bdg((std.et*)((nint)vector + 12), (KRNL.SortColumn*)(*(int*)((nint)vector + 4)), _Val);
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 8;
        }
    }

    /// <summary>
    /// Same pattern for vectors of 4-byte CommandInstance pointers, growing with bck; only the
    /// pointer value is copied.
    /// </summary>
    internal unsafe static void CommandInstancePushBack(std.el* vector, KRNL.CommandInstance** _Val)
    {
        uint last = (uint)(*(int*)((nint)vector + 4));
        int inside;
        if (!((nuint)(nint)_Val >= last) && !((uint)(*(int*)vector) > (nuint)(nint)_Val))
        {
            inside = 1;
        }
        else
        {
            inside = 0;
        }
        if ((byte)inside != 0)
        {
            uint index = (uint)(int)((nint)_Val - *(int*)vector >> 2);
            if ((int)last == *(int*)((nint)vector + 8))
            {
                bck(vector, 1u);
            }
            CommandInstanceConstructFromElement((std.eu*)((nint)vector + 12), (KRNL.CommandInstance**)(*(int*)((nint)vector + 4)), (KRNL.CommandInstance**)((int)(index * 4u) + *(int*)vector));
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 4;
        }
        else
        {
            if ((int)last == *(int*)((nint)vector + 8))
            {
                bck(vector, 1u);
            }
            CommandInstanceConstruct((std.eu*)((nint)vector + 12), (KRNL.CommandInstance**)(*(int*)((nint)vector + 4)), _Val);
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 4;
        }
    }

    /// <summary>
    /// Copy-constructs from an element of the same vector through bdi, with the same null and
    /// failure behavior as ModifierValueConstruct.
    /// </summary>
    internal unsafe static void ModifierValueConstructFromElement(std.er* _Alval, KRNL.ModifierValue* _Pdest, KRNL.ModifierValue* _Src)
    {
        KRNL.ModifierValue* target = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest != null)
            {
                bdi(_Pdest, _Src);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)_Pdest);
            }
        }
    }

    /// <summary>
    /// Stores the pointer value read from _Src into _Pdest; a null _Pdest stores nothing and still
    /// counts as success.
    /// </summary>
    internal unsafe static void CommandInstanceConstructFromElement(std.eu* _Alval, KRNL.CommandInstance** _Pdest, KRNL.CommandInstance** _Src)
    {
        KRNL.CommandInstance** target = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest != null)
            {
                *(int*)_Pdest = *(int*)_Src;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)_Pdest);
            }
        }
    }

    /// <summary>
    /// Same pointer copy for a source outside the vector.
    /// </summary>
    internal unsafe static void CommandInstanceConstruct(std.eu* _Alval, KRNL.CommandInstance** _Pdest, KRNL.CommandInstance** _Src)
    {
        KRNL.CommandInstance** target;
        void* memory = (void*)_Pdest;
        target = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest != null)
            {
                *(int*)_Pdest = *(int*)_Src;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, memory);
            }
        }
    }

    /// <summary>
    /// Moves values into uninitialized storage at _Ptr through bhp, passing the allocator at offset
    /// 12 and a non-scalar iterator tag; the two methods below do the same for picks and sort
    /// columns.
    /// </summary>
    internal unsafe static KRNL.ModifierValue* ModifierValueUninitializedMove(std.ei* vector, KRNL.ModifierValue* _First, KRNL.ModifierValue* _Last, KRNL.ModifierValue* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        return bhp(_First, _Last, _Ptr, (std.er*)((nint)vector + 12), 0, tag);
    }

    internal unsafe static KRNL.Pick* PickUninitializedMove(std.ej* vector, KRNL.Pick* _First, KRNL.Pick* _Last, KRNL.Pick* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        return bhq(_First, _Last, _Ptr, (std.es*)((nint)vector + 12), 0, tag);
    }

    internal unsafe static KRNL.SortColumn* SortColumnUninitializedMove(std.ek* vector, KRNL.SortColumn* _First, KRNL.SortColumn* _Last, KRNL.SortColumn* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        return bhr(_First, _Last, _Ptr, (std.et*)((nint)vector + 12), 0, tag);
    }

    /// <summary>
    /// Copy-constructs through bdi during a move, with the same null and failure behavior as
    /// ModifierValueConstructFromElement.
    /// </summary>
    internal unsafe static void ModifierValueConstructForMove(std.er* _Alval, KRNL.ModifierValue* _Pdest, KRNL.ModifierValue* _Src)
    {
        KRNL.ModifierValue* target = _Pdest;
        bool constructed = false;
        try
        {
            if (_Pdest != null)
            {
                bdi(_Pdest, _Src);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)_Pdest);
            }
        }
    }

    /// <summary>
    /// Refreshes asg from the vault client's status for the file, only while arv is true. Statuses
    /// other than the four mapped ones leave asg unchanged.
    /// </summary>
    internal unsafe static void UpdateVaultDocStatus(ATL.z* pszFilepath)
    {
        if (arv)
        {
            VaultClient client = VaultClientFactory.GetClient();
            LocalFileStatus status;
            // The native string's characters are read as ANSI bytes through CStringGetString and
            // copied into a managed string.
            string filePath = new string(CStringGetString((ATL.ab*)pszFilepath));

            status = client.GetLocalFileStatus(filePath);
            if (status == LocalFileStatus.NotInVault)
            {
                asg = CVaultMgr.DocStatus.NotInVault;
            }
            else if (status == LocalFileStatus.CheckedOut)
            {
                asg = CVaultMgr.DocStatus.CheckedOut;
            }
            else if (status == LocalFileStatus.CheckedIn)
            {
                asg = CVaultMgr.DocStatus.CheckedIn;
            }
            else if (status == LocalFileStatus.OutOfDate)
            {
                asg = CVaultMgr.DocStatus.OutOfDate;
            }
        }
    }

    /// <summary>
    /// Hands the path to the vault client as its registry path.
    /// </summary>
    internal unsafe static void VAPI_SetRegistryPath(ATL.z* szPath)
    {
        VaultClient client = VaultClientFactory.GetClient();
        string path = new string(CStringGetString((ATL.ab*)szPath));
        client.SetRegistryPath(path);
    }

    /// <summary>
    /// Hands the path to the vault client as its help file path.
    /// </summary>
    internal unsafe static void VAPI_HelpFilePath(ATL.z* szPath)
    {
        VaultClient client = VaultClientFactory.GetClient();
        string path = new string(CStringGetString((ATL.ab*)szPath));
        client.SetHelpFilepath(path);
    }

    /// <summary>
    /// Reconnects and records the result in arv, which gates UpdateVaultDocStatus.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool VAPI_Reconnect()
    {
        bool connected = VaultClientFactory.GetClient().Reconnect();
        arv = connected;
        return connected;
    }

    internal static void VAPI_GoToVault()
    {
        VaultClientFactory.GetClient().LaunchVaultExplorer();
    }

    /// <summary>
    /// Shows the login dialog and records the result in arv; on failure the client is released.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool VAPI_Login()
    {
        bool connected = VaultClientFactory.GetClient().LoginDialog();
        arv = connected;
        if (!connected)
        {
            VaultClientFactory.FreeClient();
        }
        return connected;
    }

    /// <summary>
    /// Releases the client; arv is not cleared here.
    /// </summary>
    internal static void VAPI_Logout()
    {
        VaultClientFactory.FreeClient();
    }

    /// <summary>
    /// Adds the file to the vault and, on success only, refreshes the document status, which still
    /// depends on arv.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool VAPI_Add(ATL.z* szFilepath)
    {
        VaultClient client = VaultClientFactory.GetClient();
        bool added;
        string filePath = new string(CStringGetString((ATL.ab*)szFilepath));

        added = client.AddFile(filePath);
        if (added)
        {
            UpdateVaultDocStatus(szFilepath);
        }
        return added;
    }

    /// <summary>
    /// Returns the client's refresh result for the file; the document status is not updated here.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool VAPI_Refresh(ATL.z* szFilepath)
    {
        VaultClient client = VaultClientFactory.GetClient();
        string filePath = new string(CStringGetString((ATL.ab*)szFilepath));
        return client.RefreshFromVault(filePath);
    }

    /// <summary>
    /// Shows or hides the component setup base widget when it exists. Showing also requires
    /// CanShowComponentSetup and then refreshes pages when ComponentSetup exists; hiding has no
    /// extra checks.
    /// </summary>
    internal static void ShowHideInfoPanelWidget([MarshalAs(UnmanagedType.U1)] bool bShow)
    {
        if (!(ComponentSetupGlobals.ComponentSetupBase == null))
        {
            if (bShow)
            {
                if (CanShowComponentSetup())
                {
                    ComponentSetupGlobals.ComponentSetupBase.Show();
                    if (!(ComponentSetupGlobals.ComponentSetup == null))
                    {
                        ComponentSetupGlobals.ComponentSetup.UpdatePages();
                    }
                }
            }
            else
            {
                ComponentSetupGlobals.ComponentSetupBase.Hide();
            }
        }
    }

    /// <summary>
    /// auh blocks re-entry: a stock notification raised while StockChanged is running is ignored,
    /// and auh is cleared once it returns.
    /// </summary>
    internal static void NotifyStockCreatedEdited()
    {
        if (!(ComponentSetupGlobals.ComponentSetup == null) && !auh)
        {
            auh = true;
            ComponentSetupGlobals.ComponentSetup.StockChanged();
            auh = false;
        }
    }

    /// <summary>
    /// aun guards both fixture notifications, so a nested call to either is dropped; passing false
    /// here and true in NotifyAllFixturesDeleted is the only difference between the two.
    /// </summary>
    internal static void NotifyFixtureCreatedEdited()
    {
        if (!(ComponentSetupGlobals.ComponentSetup == null) && !aun)
        {
            aun = true;
            ComponentSetupGlobals.ComponentSetup.OnFixtureChanged(false);
            aun = false;
        }
    }

    internal static void NotifyAllFixturesDeleted()
    {
        if (!(ComponentSetupGlobals.ComponentSetup == null) && !aun)
        {
            aun = true;
            ComponentSetupGlobals.ComponentSetup.OnFixtureChanged(true);
            aun = false;
        }
    }

    /// <summary>
    /// Has no re-entry guard, unlike the stock, fixture and material notifications.
    /// </summary>
    internal static void NotifySequenceCreatedDeleted()
    {
        if (!(ComponentSetupGlobals.ComponentSetup == null))
        {
            ComponentSetupGlobals.ComponentSetup.OnSequenceCreatedDeleted();
        }
    }

    internal static void SetWidgetEnvironment()
    {
        if (!(ComponentSetupGlobals.ComponentSetup == null))
        {
            ComponentSetupGlobals.ComponentSetup.EnvironmentChanged();
        }
    }

    /// <summary>
    /// aus guards re-entry; the material name is copied into a managed string for the call.
    /// </summary>
    internal unsafe static void NotifyMaterialChanged(sbyte* materialName)
    {
        if (!(ComponentSetupGlobals.ComponentSetup == null) && !aus)
        {
            aus = true;
            ComponentSetupGlobals.ComponentSetup.OnMaterialChanged(new string(materialName));
            aus = false;
        }
    }

    internal static void GetWPFAssemblies()
    {
        Loader.GetAssembliesNames();
    }

    internal static void MapWPFPDISharedMemory()
    {
        Loader.MapPDISharedMemory();
    }

    internal static void UnmapWPFPDISharedMemory()
    {
        Loader.UnmapPDISharedMemory();
    }

    /// <summary>
    /// Shows the welcome dialog under the given parent while bShowWelcomeDialog is set and keeps
    /// the window in Globals.WelcomeWindow for CloseWelcomeDialog.
    /// </summary>
    internal unsafe static void ShowWelcomeDialog(HWND__* parentHandle)
    {
        if (bShowWelcomeDialog)
        {
            IntPtr parent = (IntPtr)(void*)parentHandle;
            Globals.WelcomeWindow = Loader.ShowDialog("WPFBackStage.dll", "WelcomeDialog", parent);
        }
    }

    /// <summary>
    /// Closes the stored window if any, then clears bShowWelcomeDialog so later ShowWelcomeDialog
    /// calls do nothing.
    /// </summary>
    internal static void CloseWelcomeDialog()
    {
        if (!(Globals.WelcomeWindow == null))
        {
            Globals.WelcomeWindow.Close();
        }
        bShowWelcomeDialog = false;
    }

    /// <summary>
    /// Opens a named dialog from a named assembly under the native parent and returns the window;
    /// the ShowDialog flag goes to the loader unchanged.
    /// </summary>
    internal unsafe static System.Windows.Window InitWPFObtavexDialog(sbyte* assemblyName, sbyte* dialogName, HWND__* parentHandle, [MarshalAs(UnmanagedType.U1)] bool ShowDialog)
    {
        IntPtr intPtr = (IntPtr)(void*)parentHandle;
        return Loader.ShowObtavexDialog(new string(assemblyName), new string(dialogName), intPtr, ShowDialog);
    }

    /// <summary>
    /// Opens the dialog and blocks, calling WaitForEvent in a loop, until it is no longer visible;
    /// a null window returns at once.
    /// </summary>
    internal unsafe static void ShowWPFObtavexDialog(sbyte* assemblyName, sbyte* dialogName, HWND__* parentHandle)
    {
        System.Windows.Window dialog;
        IntPtr parent = (IntPtr)(void*)parentHandle;
        dialog = Loader.ShowObtavexDialog(new string(assemblyName), new string(dialogName), parent, true);
        if (!(dialog == null))
        {
            while (dialog.IsVisible)
            {
                WaitForEvent();
            }
        }
    }

    internal static void ReleaseWPFResources()
    {
        Loader.ReleaseWPFResources();
    }

    /// <summary>
    /// Message hook with the HwndSource hook signature: message 135 is marked handled and answered
    /// with 4, and every other message is left unhandled with 0.
    /// </summary>
    internal static IntPtr ChildHwndSourceHook(IntPtr __unnamed000, int msg, IntPtr __unnamed002, IntPtr __unnamed003, ref bool handled)
    {
        IntPtr result;
        if (msg == 135)
        {
            handled = true;
            IntPtr allKeys = new IntPtr(4);
            return allKeys;
        }
        result = new IntPtr(0);
        return result;
    }

    /// <summary>
    /// Reports whether managed code may run given the loader state, where uint.MaxValue means a
    /// phase is not active. Outside the DLL entry phase, or inside the vcclrit phase, it returns
    /// true; otherwise it returns true only for reason codes other than 0 and 1.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSafeForManagedCode()
    {
        int dllMainActive;
        if (__native_dllmain_reason == uint.MaxValue)
        {
            dllMainActive = 0;
        }
        else
        {
            dllMainActive = 1;
        }
        if ((byte)dllMainActive == 0)
        {
            return true;
        }
        int vcclritActive;
        if (__native_vcclrit_reason == uint.MaxValue)
        {
            vcclritActive = 0;
        }
        else
        {
            vcclritActive = 1;
        }
        if ((byte)vcclritActive != 0)
        {
            return true;
        }
        int safe;
        if ((byte)(__native_dllmain_reason == 1u ? 1 : 0) == 0 && (byte)(__native_dllmain_reason == 0u ? 1 : 0) == 0)
        {
            safe = 1;
        }
        else
        {
            safe = 0;
        }
        return (byte)safe != 0;
    }

    /// <summary>
    /// Throws an exception carrying both the original load failure and the one raised while
    /// cleaning up after it.
    /// </summary>
    internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
    {
        throw new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    /// <summary>
    /// Both ThrowModuleLoadException overloads always throw and never return.
    /// </summary>
    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw new b.ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
    {
        throw new b.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// Adds handler to the handlers run when the module is uninitialized; InitializeUninitializer
    /// uses it for DomainUnload.
    /// </summary>
    internal static void RegisterModuleUninitializer(EventHandler handler)
    {
        b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Copies a native GUID field by field: a 32-bit value at 0, two 16-bit values at 4 and 6, then
    /// eight single bytes at 8 to 15, giving the same GUID in managed form.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static Guid FromGUID(_GUID* guid)
    {
        Guid result = new Guid((uint)(*(int*)guid), *(ushort*)((nint)guid + 4), *(ushort*)((nint)guid + 6), *(byte*)((nint)guid + 8), *(byte*)((nint)guid + 9), *(byte*)((nint)guid + 10), *(byte*)((nint)guid + 11), *(byte*)((nint)guid + 12), *(byte*)((nint)guid + 13), *(byte*)((nint)guid + 14), *(byte*)((nint)guid + 15));

        return result;
    }

    /// <summary>
    /// Does no work besides keeping a boxed int alive and returns 0; cookie is ignored.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static int DoNothing(void* cookie)
    {
        GC.KeepAlive((object)int.MaxValue);
        return 0;
    }

    /// <summary>
    /// True when either test passes: bik() with awq false, or bil() with aws false while the native
    /// startup state is 0. &amp;&amp; binds tighter than ||, so the state check belongs only to the
    /// second test.
    /// </summary>
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NeedsUninitialization()
    {
        int needed;
        if (bik() && !awq || bil() && !aws && (int)__native_startup_state == 0)
        {
            needed = 1;
        }
        else
        {
            needed = 0;
        }
        return (byte)needed != 0;
    }

    /// <summary>
    /// Returns awr unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsAppDomainInitialized()
    {
        return awr;
    }

    /// <summary>
    /// Each Reset method below puts one state field back to 0, false or NotStarted.
    /// </summary>
    internal static void ResetInitialized()
    {
        initialized = 0;
    }

    internal static void ResetUninitialized()
    {
        uninitialized = 0;
    }

    internal static void ResetIsDefaultDomain()
    {
        isDefaultDomain = false;
    }

    internal static void ResetProcessInitState()
    {
        processInitState = b.Progress.State.NotStarted;
    }

    internal static void ResetNativeInitState()
    {
        nativeInitState = b.Progress.State.NotStarted;
    }

    internal static void ResetVtablesInitState()
    {
        vtablesInitState = b.Progress.State.NotStarted;
    }

    internal static void ResetAppDomainInitState()
    {
        appDomainInitState = b.Progress.State.NotStarted;
    }

    /// <summary>
    /// Sets the failure message first, so a throw from bio is reported by LanguageSupportInitialize
    /// as a default-appdomain failure.
    /// </summary>
    [SecurityCritical]
    internal unsafe static void InitializeDefaultAppDomain(b.LanguageSupport* support)
    {
        StringRootAssign((fe*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        bio();
    }

    /// <summary>
    /// Sets the failure message, then registers DomainUnload to run when the module is
    /// uninitialized.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void InitializeUninitializer(b.LanguageSupport* support)
    {
        StringRootAssign((fe*)support, "The C++ module failed to load during registration for the unload events.\n");
        RegisterModuleUninitializer(new EventHandler(DomainUnload));
    }

    /// <summary>
    /// Runs the app-domain exit callback; DomainUnload and Cleanup call this before the last-domain
    /// check.
    /// </summary>
    [SecurityCritical]
    internal static void UninitializeAppDomain()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs the exit callback, clears awq and aws, and only when aww is set calls _cexit and marks
    /// native startup uninitialized. It returns 0 in every case; cookie is ignored.
    /// </summary>
    [SecurityCritical]
    internal unsafe static int UninitializeDefaultDomain(void* cookie)
    {
        _exit_callback();

        awq = false;
        if (aww)
        {
            _cexit();

            __native_startup_state = __enative_startup_state.__uninitialized;
            aww = false;
        }
        aws = false;
        return 0;
    }

    /// <summary>
    /// Tears down once per domain: initialized must be nonzero, and Interlocked.Exchange lets only
    /// the first caller through. The caller that brings awt to 0 also runs bjf after the app-domain
    /// teardown.
    /// </summary>
    [SecurityCritical]
    [PrePrepareMethod]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void DomainUnload(object source, EventArgs arguments)
    {
        if (initialized != 0 && Interlocked.Exchange(ref uninitialized, 1) == 0)
        {
            // Example: with awt at 2, the first domain to unload brings it to 1 and skips bjf; the
            // second brings it to 0 and runs it.
            bool lastDomain = Interlocked.Decrement(ref awt) == 0;
            UninitializeAppDomain();

            if (lastDomain)
            {
                bjf();
            }
        }
    }

    /// <summary>
    /// Undoes the counter increment made by LanguageSupportInitialize after a failed load, with the
    /// same last-domain rule as DomainUnload. Any exception here is rethrown wrapped together with
    /// innerException, so the original cause is kept.
    /// </summary>
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal unsafe static void Cleanup(b.LanguageSupport* support, Exception innerException)
    {
        try
        {
            bool lastDomain = Interlocked.Decrement(ref awt) == 0;
            UninitializeAppDomain();
            if (lastDomain)
            {
                bjf();
            }
        }
        catch (Exception nestedException)
        {
            ThrowNestedModuleLoadException(innerException, nestedException);
        }
        catch
        {
            ThrowNestedModuleLoadException(innerException, null);
        }
    }

    /// <summary>
    /// Constructs the GCHandle slot that holds the current failure message; it must run before
    /// LanguageSupportInitialize assigns a message.
    /// </summary>
    [SecurityCritical]
    internal unsafe static b.LanguageSupport* LanguageSupportConstruct(b.LanguageSupport* support)
    {
        StringRootConstruct((fe*)support);
        return support;
    }

    /// <summary>
    /// Frees the handle of the failure-message slot.
    /// </summary>
    [SecurityCritical]
    internal unsafe static void LanguageSupportDestroy(b.LanguageSupport* support)
    {
        StringRootDestroy((fe*)support);
    }

    /// <summary>
    /// Loads the module: sets a generic failure message, counts this domain in awt, then runs bjc.
    /// On any exception it undoes the count if it was made and throws a load exception carrying the
    /// latest message, which later steps overwrite so the message names the phase that failed.
    /// </summary>
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal unsafe static void LanguageSupportInitialize(b.LanguageSupport* support)
    {
        bool regularRegistrationCompleted = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            StringRootAssign((fe*)support, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            // The increment and the flag sit in the finally of a constrained region, so they
            // happen together and a thread abort cannot split them; Cleanup then decrements only
            // what was really incremented.
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref awt);
                regularRegistrationCompleted = true;
            }
            bjc(support);
        }
        catch (Exception innerException)
        {
            if (regularRegistrationCompleted)
            {
                Cleanup(support, innerException);
            }

            // Cleanup throws on its own failures, so this throw is reached only when cleanup
            // succeeded or was not needed.
            ThrowModuleLoadException(StringRootGet((fe*)support), innerException);
        }
        catch
        {
            // Thrown objects that are not Exception get the same handling, without an inner
            // exception.
            if (regularRegistrationCompleted)
            {
                Cleanup(support, null);
            }
            ThrowModuleLoadException(StringRootGet((fe*)support), (Exception)null);
        }
    }

    /// <summary>
    /// Same GCHandle slot pattern as PageWrapperRootConstruct, later holding a string instead of a
    /// wrapper.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal unsafe static fe* StringRootConstruct(fe* root)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)root = (int)handle.ToPointer();
        return root;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void StringRootDestroy(fe* root)
    {
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)value;
        handle.Free();
        *(int*)root = 0;
    }

    /// <summary>
    /// Replaces the stored message; the slot keeps the same handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static fe* StringRootAssign(fe* root, string text)
    {
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)value;
        handle.Target = text;
        return root;
    }

    /// <summary>
    /// Returns the current message, or null if none has been assigned.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static string StringRootGet(fe* root)
    {
        IntPtr value = new IntPtr(*(int*)root);
        GCHandle handle = (GCHandle)value;
        return (string)handle.Target;
    }

    /// <summary>
    /// Converts lockHandle back into a GCHandle boxed as ValueType, or returns null when it is
    /// unset.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static ValueType GetLockHandle()
    {
        if (lockHandle != null)
        {
            IntPtr value = new IntPtr(lockHandle);
            return (ValueType)GCHandle.FromIntPtr(value);
        }
        return null;
    }

    /// <summary>
    /// Clears lockHandle before passing the new object to bjs.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void SetLockObject(object value)
    {
        lockHandle = null;
        bjs(value);
    }

    /// <summary>
    /// True when bjt returns a lock object, false when it returns null.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsLockInitialized()
    {
        int exists;
        if (bjt() == null)
        {
            exists = 0;
        }
        else
        {
            exists = 1;
        }
        return (byte)exists != 0;
    }

    /// <summary>
    /// Creates the lock object on first use and resets the count to 0 before adding this reference,
    /// so the first caller leaves the count at 1.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void AddLockRef()
    {
        if (!IsLockInitialized())
        {
            SetLockObject(new object());
            lockRefCount = 0;
        }

        lockRefCount = lockRefCount + 1;
    }

    /// <summary>
    /// Drops one reference; the call that brings the count to 0 runs bju.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void RemoveLockRef()
    {
        lockRefCount = lockRefCount - 1;
        if (lockRefCount == 0)
        {
            bju();
        }
    }

    /// <summary>
    /// EnterLock and ExitLock use Monitor on the object from bjt, so they must be balanced on the
    /// same thread as Monitor requires.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void EnterLock()
    {
        Monitor.Enter(bjt());
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ExitLock()
    {
        Monitor.Exit(bjt());
    }

    /// <summary>
    /// Enters only when the lock object exists and reports whether it did; _atexit_helper releases
    /// with TryExitLock only after a true result.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterLock()
    {
        bool entered = false;
        if (IsLockInitialized())
        {
            EnterLock();
            entered = true;
        }
        return entered;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitLock()
    {
        bool exited = false;
        if (IsLockInitialized())
        {
            ExitLock();
            exited = true;
        }
        return exited;
    }

    /// <summary>
    /// Adds a reference and reports whether the lock object now exists.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool InitializeLock()
    {
        AddLockRef();
        return IsLockInitialized();
    }

    /// <summary>
    /// Releases one reference, matching a prior InitializeLock.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ShutdownLock()
    {
        RemoveLockRef();
    }

    /// <summary>
    /// Appends func to an exit list given by its capacity and its encoded begin and end pointers,
    /// under the module lock. Returns 0 when func was stored and -1 for a null func, a missing lock
    /// or running out of memory.
    /// </summary>
    [SecurityCritical]
    internal unsafe static int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, delegate*<void>** __ponexitend_e, delegate*<void>** __ponexitbegin_e)
    {
        bool lockTaken = true;
        delegate*<void>* end, begin;
        int result;
        delegate*<void> registered = null;
        if (func == null)
        {
            return -1;
        }
        result = -1;
        // The list is touched only while the lock is held; if the lock does not exist the result
        // stays -1 and nothing changes.
        if (TryEnterLock() == lockTaken)
        {
            try
            {
                try
                {
                    // The stored pointers are encoded, so they are decoded for use here and
                    // re-encoded before being written back.
                    begin = (delegate*<void>*)DecodePointer((void*)(*(int*)__ponexitbegin_e));
                    end = (delegate*<void>*)DecodePointer((void*)(*(int*)__ponexitend_e));
                    int usedBytes = (int)((nint)end - (nint)begin);
                    // Grows when the used entry count reaches the capacity, since capacity minus 1
                    // is then below the count. Example: capacity 32 with 128 used bytes gives 31 <
                    // 32, so it grows; with 124 used bytes it gives 31 < 31, false, and the 32nd
                    // entry fits.
                    if ((uint)(*(int*)__pexit_list_size - 1) < (uint)(usedBytes >>> 2))
                    {
                        try
                        {
                            // Growth doubles the byte size but adds at most 2048 bytes at a time.
                            // Example: capacity 32 (128 bytes) grows to 256 bytes and 64 entries;
                            // capacity 600 (2400 bytes) grows by 2048 to 4448 bytes and 1112
                            // entries.
                            uint currentBytes = (uint)(*(int*)__pexit_list_size * 4);
                            uint growBytes;
                            if (currentBytes < 2048u)
                            {
                                growBytes = currentBytes;
                            }
                            else
                            {
                                growBytes = 2048u;
                            }
                            IntPtr newSize = new IntPtr((int)(currentBytes + growBytes));
                            IntPtr oldBlock = new IntPtr((void*)begin);
                            IntPtr newBlock = Marshal.ReAllocHGlobal(oldBlock, newSize);
                            // The new end keeps the same byte offset from the new begin, since the
                            // reallocated block may be at a new address.
                            end = (delegate*<void>*)((nint)newBlock.ToPointer() + usedBytes);
                            begin = (delegate*<void>*)newBlock.ToPointer();
                            uint count = (uint)(*(int*)__pexit_list_size);
                            uint growCount;
                            // The entry count grows by the smaller of count and 512, matching the
                            // byte growth at 4 bytes per entry.
                            if (512u < count)
                            {
                                growCount = 512u;
                            }
                            else
                            {
                                growCount = count;
                            }
                            *(int*)__pexit_list_size = (int)(count + growCount);
                        }
                        catch (OutOfMemoryException)
                        {
                            // If the larger grow fails, this falls back to adding only 8 bytes,
                            // and the size is raised by the 2 entries those bytes hold.
                            IntPtr newSize = new IntPtr(*(int*)__pexit_list_size * 4 + 8);
                            IntPtr oldBlock = new IntPtr((void*)begin);
                            IntPtr newBlock = Marshal.ReAllocHGlobal(oldBlock, newSize);
                            // End is moved by its old offset from begin onto the new block, the
                            // same rebasing as in the main growth path.
                            end = (delegate*<void>*)((nint)newBlock.ToPointer() - (nint)begin + (nint)end);
                            begin = (delegate*<void>*)newBlock.ToPointer();
                            *(int*)__pexit_list_size = *(int*)__pexit_list_size + 2;
                        }
                    }
                    *(int*)end = (int)(void*)func;
                    // Each entry is a 4-byte function pointer, so end moves by 4 after the store.
                    end = (delegate*<void>*)((nint)end + 4);
                    registered = func;
                    *(int*)__ponexitbegin_e = (int)EncodePointer((void*)begin);
                    *(int*)__ponexitend_e = (int)EncodePointer((void*)end);
                }
                catch (OutOfMemoryException)
                {
                }
            }
            finally
            {
                // Released in finally so an exception from the list work cannot leave the lock
                // held.
                TryExitLock();
            }
            // An out-of-memory caught above leaves registered null, so the result stays -1 and the
            // stored pointers keep their old values.
            if (registered != null)
            {
                result = 0;
            }
        }
        return result;
    }

    /// <summary>
    /// Sets up the main exit list: a 128-byte block holding 32 entries of 4 bytes, with axb as the
    /// encoded begin, axc as an equal end (an empty list) and axa as the capacity. Returns 1 only
    /// when the lock is ready, otherwise 0 with nothing allocated.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static int _initatexit_m()
    {
        bool lockReady = true;
        int result = 0;

        if (InitializeLock() == lockReady)
        {
            IntPtr intPtr = Marshal.AllocHGlobal(128);
            axb = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
            axc = axb;
            axa = 32u;

            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Same setup for the app-domain exit list, but it returns 1 even when the lock is not ready
    /// and nothing was allocated.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static int _initatexit_app_domain()
    {
        bool lockReady = true;

        if (InitializeLock() == lockReady)
        {
            IntPtr intPtr = Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }
        return 1;
    }

    /// <summary>
    /// Module handle taken from the type b.ThisModule; ResolveFunctionPointer resolves tokens
    /// against it.
    /// </summary>
    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(b.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the incoming value as a metadata method token, resolves it within this module and
    /// returns the method's native entry point; a token that names no method in this module makes
    /// ResolveMethodHandle throw.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
    {
        IntPtr pointer;
        RuntimeMethodHandle method;
        ModuleHandle module = GetThisModuleHandle();
        method = module.ResolveMethodHandle((int)(void*)methodToken);
        pointer = method.GetFunctionPointer();
        return (delegate*<void*>)pointer.ToPointer();
    }
}
