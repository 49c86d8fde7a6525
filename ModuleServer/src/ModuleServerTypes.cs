/*
 * Declares the COM interop surface of a module server: the server interface and its creatable
 * class, the event-subscription interfaces, and the client, user, session, action and data type
 * records the server hands out. A module reads CurrentClient, CurrentUser and CurrentSession, then
 * calls RegisterModule or RegisterPrintHandler to get its Module and Action back through out
 * parameters. A session exposes an Actions collection that can be enumerated and extended with
 * Add, and each Action carries a DataType whose Code can be compared with Code_1. Events are wired
 * through add_ and remove_ methods backed by event providers, and the provider's teardown
 * unadvises every sink and releases the connection point while holding a lock on itself.
 */
namespace ModuleServer
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The module server's own interface: the current user, client and session, the host's
    /// language, and the registration of a running module or print handler. A registered module is
    /// handed the action it was started with, or null for a new one.
    /// </summary>
    [ComImport, Guid("6FDD41BF-BE57-4AC6-953A-C3AA7E8EA0D3"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IModuleServer
    {
        /// <summary>
        /// Calls through this dual interface are routed by these dispatch ids, so each id has to
        /// match the server's type library and the same number repeated on ModuleServerClass.
        /// </summary>
        [DispId(1)]
        Client CurrentClient { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)]
        User CurrentUser { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(3)]
        Session CurrentSession { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(4)]
        int LanguageID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void Close();
        /// <summary>
        /// Both results come back through out parameters marshalled as interface pointers, so the
        /// caller receives COM wrappers created by the runtime rather than objects it builds
        /// itself.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void RegisterModule(int lModuleID, [MarshalAs(UnmanagedType.Interface)] out Module pModule, [MarshalAs(UnmanagedType.Interface)] out Action pAction);
        /// <summary>
        /// Same signature as RegisterModule and differs only by dispatch id 7, so swapping the ids
        /// would silently send a module's registration to the print-handler path.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        void RegisterPrintHandler(int lModuleID, [MarshalAs(UnmanagedType.Interface)] out Module pModule, [MarshalAs(UnmanagedType.Interface)] out Action pAction);
    }

    /// <summary>
    /// The creatable module server. Its events reach managed handlers through the add_ and
    /// remove_ methods of DModuleServerEvents_Event.
    /// </summary>
    [ComImport, Guid("30C10463-853F-46A9-8086-1D73333DFB00"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("ModuleServer.DModuleServerEvents")]
    public class ModuleServerClass : IModuleServer, DModuleServerEvents_Event
    {
        /// <summary>
        /// Each extern InternalCall member has no managed body; the runtime forwards the call to
        /// the underlying COM object using the dispatch id and marshalling shown.
        /// </summary>
        [DispId(1)]
        public virtual extern Client CurrentClient { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)]
        public virtual extern User CurrentUser { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(3)]
        public virtual extern Session CurrentSession { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(4)]
        public virtual extern int LanguageID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Close();
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RegisterModule(int lModuleID, [MarshalAs(UnmanagedType.Interface)] out Module pModule, [MarshalAs(UnmanagedType.Interface)] out Action pAction);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RegisterPrintHandler(int lModuleID, [MarshalAs(UnmanagedType.Interface)] out Module pModule, [MarshalAs(UnmanagedType.Interface)] out Action pAction);
        /// <summary>
        /// Subscribes a managed delegate to SafeToClose; this method and remove_SafeToClose are the
        /// members DModuleServerEvents_Event requires, and its ComEventInterface attribute names
        /// the provider that does the connection-point work.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void add_SafeToClose(DModuleServerEvents_SafeToCloseEventHandler handler);
        /// <summary>
        /// Should receive the same delegate instance that was passed to add_SafeToClose, so the
        /// matching subscription can be found and removed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void remove_SafeToClose(DModuleServerEvents_SafeToCloseEventHandler handler);
    }

    /// <summary>
    /// Subscriptions to DModuleServerEvents, written as the add_ and remove_ methods that
    /// DModuleServerEvents_EventProvider implements.
    /// </summary>
    [ComEventInterface(typeof(DModuleServerEvents), typeof(DModuleServerEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface DModuleServerEvents_Event
    {
        /// <summary>
        /// Adding a handler goes through DModuleServerEvents_EventProvider, which the attribute
        /// above ties to this interface.
        /// </summary>
        void add_SafeToClose(DModuleServerEvents_SafeToCloseEventHandler handler);
        void remove_SafeToClose(DModuleServerEvents_SafeToCloseEventHandler handler);
    }

    /// <summary>
    /// Subscriptions to IModuleServerEvents, written as the add_ and remove_ methods that
    /// IModuleServerEvents_EventProvider implements.
    /// </summary>
    [ComEventInterface(typeof(IModuleServerEvents), typeof(IModuleServerEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface IModuleServerEvents_Event
    {
        /// <summary>
        /// Same shape as DModuleServerEvents_Event but takes a different delegate type and routes
        /// through IModuleServerEvents_EventProvider, the provider whose teardown appears at the
        /// end of this file.
        /// </summary>
        void add_SafeToClose(IModuleServerEvents_SafeToCloseEventHandler handler);
        void remove_SafeToClose(IModuleServerEvents_SafeToCloseEventHandler handler);
    }

    /// <summary>
    /// Read-only client record; every string comes back as a BSTR and is converted to a managed
    /// string by the marshaller.
    /// </summary>
    [ComImport, Guid("09E8809B-4040-432C-815E-2B9D5D70F627"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IClient
    {
        [DispId(1)]
        string FirstName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(2)]
        string LastName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Marshalled as a COM DATE value, which the runtime converts to DateTime.
        /// </summary>
        [DispId(3)]
        DateTime BirthDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(4)]
        string Number { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }

    /// <summary>
    /// Carries the same GUID as IClient and adds no members; it is the type
    /// IModuleServer.CurrentClient returns.
    /// </summary>
    [ComImport, Guid("09E8809B-4040-432C-815E-2B9D5D70F627")]
    public interface Client : IClient
    {
    }

    /// <summary>
    /// The user record exposes only Name.
    /// </summary>
    [ComImport, Guid("6A63E753-7B74-4E8D-9DA5-825B01197FA4"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IUser
    {
        [DispId(1)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }

    [ComImport, Guid("6A63E753-7B74-4E8D-9DA5-825B01197FA4")]
    public interface User : IUser
    {
    }

    /// <summary>
    /// The session exposes its records only as the Actions collection.
    /// </summary>
    [ComImport, Guid("1406A143-38C0-407E-94DA-7F0DAAD16E5A"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ISession
    {
        [DispId(1)]
        Actions Actions { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, Guid("1406A143-38C0-407E-94DA-7F0DAAD16E5A")]
    public interface Session : ISession
    {
    }

    /// <summary>
    /// An action (a record of the session): its description, data type, creation date, and the
    /// public and private data, each a byte array.
    /// </summary>
    [ComImport, Guid("0C424251-1108-4B84-82D3-ECB0EC4D79C0"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IAction
    {
        /// <summary>
        /// Description is the only string on an action that can also be set; DataType and
        /// CreateDate are read-only.
        /// </summary>
        [DispId(1)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(2)]
        DataType DataType { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(3)]
        DateTime CreateDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Marshalled as a VARIANT, so the managed side sees object and reading code has to check
        /// or cast the value to byte[] before use; PrivateData behaves the same way.
        /// </summary>
        [DispId(4)]
        object PublicData { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(5)]
        object PrivateData { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.Struct)] set; }
    }

    /// <summary>
    /// The CoClass attribute lets C# code write new Action(), which creates an ActionClass instance
    /// and returns it as this interface.
    /// </summary>
    [ComImport, Guid("0C424251-1108-4B84-82D3-ECB0EC4D79C0"), CoClass(typeof(ActionClass))]
    public interface Action : IAction
    {
    }

    /// <summary>
    /// Extending IEnumerable lets a foreach loop run over an Actions collection through
    /// GetEnumerator; Add takes an IAction, so any Action wrapper can be passed.
    /// </summary>
    [ComImport, Guid("3E269EA0-4826-4F61-BF0E-F4F9E404AAF9"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IActions : IEnumerable
    {
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        void Add([MarshalAs(UnmanagedType.Interface)] IAction newVal);
    }

    [ComImport, Guid("3E269EA0-4826-4F61-BF0E-F4F9E404AAF9"), CoClass(typeof(ActionsClass))]
    public interface Actions : IActions
    {
    }

    [ComImport, Guid("6F789730-DF9C-4362-B605-F10D364A861D"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDataType
    {
        /// <summary>
        /// Code and Format are 16-bit values, so enum values such as Code_1 members need an
        /// explicit cast before comparing or assigning.
        /// </summary>
        [DispId(1)]
        short Code { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(2)]
        short Format { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport, Guid("6F789730-DF9C-4362-B605-F10D364A861D"), CoClass(typeof(DataTypeClass))]
    public interface DataType : IDataType
    {
    }

    /// <summary>
    /// Data type codes; questionnaire actions carry eQuestionnaire.
    /// </summary>
    public enum Code_1
    {
        /// <summary>
        /// Compare against DataType.Code as (short)Code_1.eQuestionnaire; 259 fits within the short
        /// range, so the cast keeps the value unchanged.
        /// </summary>
        eQuestionnaire = 259,
    }

    /// <summary>
    /// Declares no members, so the managed side can only hold, compare and pass these objects
    /// along; the same holds for the other empty interfaces below.
    /// </summary>
    [ComImport, Guid("C4D6FAA4-C4A3-47F4-9FD3-CD54D1EA94B0"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IActionCategories
    {
    }

    /// <summary>
    /// The CoClass attribute maps new ActionCategories() to ActionCategoriesClass, as with the
    /// other CoClass-tagged interfaces here.
    /// </summary>
    [ComImport, Guid("C4D6FAA4-C4A3-47F4-9FD3-CD54D1EA94B0"), CoClass(typeof(ActionCategoriesClass))]
    public interface ActionCategories : IActionCategories
    {
    }

    [ComImport, Guid("4E6DFFA4-8987-440D-A83E-88054ABA53B9"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IActionConverters
    {
    }

    [ComImport, Guid("4E6DFFA4-8987-440D-A83E-88054ABA53B9"), CoClass(typeof(ActionConvertersClass))]
    public interface ActionConverters : IActionConverters
    {
    }

    /// <summary>
    /// Has no coclass-style alias of its own, so it is referenced by this name directly.
    /// </summary>
    [ComImport, Guid("833B326A-6621-4C66-8F41-57ED80D2C82B"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ActionConverter
    {
    }

    [ComImport, Guid("B4D3C635-DBB6-4B80-8208-AADCC20E9AE8"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IManufacturers
    {
    }

    [ComImport, Guid("B4D3C635-DBB6-4B80-8208-AADCC20E9AE8"), CoClass(typeof(ManufacturersClass))]
    public interface Manufacturers : IManufacturers
    {
    }

    [ComImport, Guid("EB5D5658-3FA8-46B7-9582-5D7CF42E1716"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface Manufacturer
    {
    }

    [ComImport, Guid("00311C53-B19F-4F78-98AE-203C2B04108E"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IModuleCategories
    {
    }

    [ComImport, Guid("00311C53-B19F-4F78-98AE-203C2B04108E"), CoClass(typeof(ModuleCategoriesClass))]
    public interface ModuleCategories : IModuleCategories
    {
    }

    [ComImport, Guid("69556BC7-90FE-49C6-9209-A2E2FA07F3EB"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IModule
    {
    }

    /// <summary>
    /// Module is the type RegisterModule and RegisterPrintHandler return through their first out
    /// parameter.
    /// </summary>
    [ComImport, Guid("69556BC7-90FE-49C6-9209-A2E2FA07F3EB"), CoClass(typeof(ModuleClass))]
    public interface Module : IModule
    {
    }

    [ComImport, Guid("0C06A0F4-CFBF-4A9E-B325-487FE6319089"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IModuleFilter
    {
    }

    [ComImport, Guid("0C06A0F4-CFBF-4A9E-B325-487FE6319089"), CoClass(typeof(ModuleFilterClass))]
    public interface ModuleFilter : IModuleFilter
    {
    }

    /// <summary>
    /// Carries only its GUID and base interface; all members come from IProduct, and the four
    /// declarations after it follow the same pattern.
    /// </summary>
    [ComImport, Guid("4E5A3A00-6188-11D1-A4C9-00C04FC2A4C0")]
    public interface Product : IProduct
    {
    }

    [ComImport, Guid("D0A78857-7B6B-11D1-A4DE-00C04FC2A4C0")]
    public interface ProductFilter : IProductFilter
    {
    }

    [ComImport, Guid("10592DB1-38A1-11D1-A491-00C04FC2A4C0")]
    public interface Protocol : IProtocol
    {
    }

    [ComImport, Guid("AE4E758F-1928-11D1-A463-00C04FC2A4C0")]
    public interface SessionFilter : ISessionFilter
    {
    }

    [ComImport, Guid("A7A3DC31-7AB3-4F13-A446-D96D05CF2A5D")]
    public interface UnBoundAction : IUnBoundAction
    {
    }

    /// <summary>
    /// The cleanup that Dispose runs: every sink helper still advised is unadvised and the
    /// connection point is released, which leaves the provider as it was before the first add.
    /// </summary>
    internal sealed partial class IModuleServerEvents_EventProvider
    {
#pragma warning disable 465
        /// <summary>
        /// Tears the provider down: every advised sink is unadvised and the connection point is
        /// released while the provider is locked on itself.
        /// </summary>
        private void Finalize()
#pragma warning restore 465
        {
            // Locks on the provider instance, so this teardown cannot interleave with other code
            // that locks the same object.
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null connection point means nothing was advised or teardown has already run,
                // so the block is skipped.
                if (m_ConnectionPoint != null)
                {
                    foreach (IModuleServerEvents_SinkHelper oSink in m_aEventSinkHelpers)
                    {
                        // Each sink helper holds the cookie returned when it was advised; passing
                        // that cookie back cancels exactly that subscription.
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                    }
                    // Drops the runtime callable wrapper's reference to the connection point
                    // instead of waiting for the wrapper to be collected.
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    // Clearing both fields makes a second call fall through the null check above
                    // and do nothing.
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                // Exit sits in finally, so the lock is released even if an Unadvise call throws
                // partway through the loop.
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
