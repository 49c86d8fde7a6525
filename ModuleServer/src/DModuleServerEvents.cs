/*
 * Declares managed views of a COM type library's creatable classes and of its dispatch event
 * interface, so .NET code can create the native objects, call them and receive their callbacks.
 * The five ComImport classes have no bodies. Each extern member forwards through the runtime's COM
 * wrapper to the object made from that class's Guid and is matched by its DispId. The collection
 * classes hand back their COM enumerator as a .NET IEnumerator, so foreach works over them.
 * DModuleServerEvents lists the callbacks its raiser can fire, and each delegate further down
 * copies one callback's parameter list.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace ModuleServer
{
    /// <summary>
    /// TypeLibType(2) is TypeLibTypeFlags.FCanCreate, so `new ActionCategoriesClass()` creates the
    /// COM object from this Guid. ClassInterface None means the runtime generates no class
    /// interface, and callers reach the members only through the interfaces the class lists.
    /// </summary>
    [TypeLibType(2), ClassInterface(ClassInterfaceType.None), Guid("0ED2B142-7ACB-11D1-A4DC-00C04FC2A4C0")]
    [ComImport]
    public class ActionCategoriesClass : IActionCategories, ActionCategories, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard "new enum" id. The custom marshaler wraps the COM enumerator
        /// the object returns in an IEnumerator. Because items arrive as VARIANTs, each one comes
        /// back typed as object and the caller must cast it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        public virtual extern IEnumerator GetEnumerator();
    }

    /// <summary>
    /// A creatable wrapper for a single action. No member uses PreserveSig, so a failing HRESULT
    /// from any call here surfaces as a thrown exception rather than a return code.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(2), Guid("AE4E758E-1928-11D1-A463-00C04FC2A4C0")]
    [ComImport]
    public class ActionClass : IAction, Action
    {
        /// <summary>
        /// The result is marshalled as an interface pointer, so the caller gets a runtime wrapper
        /// around whatever Action object the COM side hands back.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)]
        public virtual extern Action Copy();
        /// <summary>
        /// The converted result comes back through the out parameter rather than the return value.
        /// ToFormat is passed in only, and pVal is set by the COM object; if the call fails, an
        /// exception is thrown before pVal can be used.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        public virtual extern void ConvertData([In] short ToFormat, [MarshalAs(UnmanagedType.Interface)] out Action pVal);
        /// <summary>
        /// Nothing is returned, so the only way to tell that validation failed is the exception
        /// raised from a failing HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
        public virtual extern void ValidateData();
        /// <summary>
        /// Both directions use BSTR, so the string is copied across the COM boundary on every get
        /// and set.
        /// </summary>
        [DispId(1)]
        public virtual extern string Description { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Only a getter is declared, so the data type cannot be replaced through this property.
        /// </summary>
        [DispId(2)]
        public virtual extern DataType DataType { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// A DateTime crossing a COM interface uses the OLE DATE format by default. The property is
        /// read-only.
        /// </summary>
        [DispId(3)]
        public virtual extern DateTime CreateDate { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// UnmanagedType.Struct on an object means a VARIANT. The getter can therefore return any
        /// value a VARIANT holds, and the caller has to check its runtime type before casting.
        /// </summary>
        [DispId(4)]
        public virtual extern object PublicData { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// Marshalled the same way as PublicData, as a VARIANT in both directions.
        /// </summary>
        [DispId(5)]
        public virtual extern object PrivateData { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.Struct)] set; }
    }

    /// <summary>
    /// DefaultMember("get_Item") together with DispId(0) on get_Item makes the indexer the default
    /// member. Late-bound callers can then index the collection directly without naming get_Item.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(2), ComImport, Guid("38B05F17-5F71-11D3-A737-0080C84DE8B9"), DefaultMember("get_Item")]
    public class ActionConvertersClass : IActionConverters, ActionConverters, IEnumerable
    {
        /// <summary>
        /// DispId 0 is the dispatch "value" id that the DefaultMember attribute above points to.
        /// Any range check on lIndex is done by the COM object, and a rejected index surfaces as an
        /// exception.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        public virtual extern ActionConverter get_Item([In] int lIndex);
        /// <summary>
        /// Exposed as a method rather than a property, so C# callers write get_Count() explicitly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern int get_Count();
        /// <summary>
        /// Same enumerator bridge as in ActionCategoriesClass: DispId -4, with items returned as
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }

    /// <summary>
    /// The collection exposes enumeration, removal by index and addition. The meaning of lIndex is
    /// decided by the COM object, not checked here.
    /// </summary>
    [TypeLibType(2), Guid("AE4E758C-1928-11D1-A463-00C04FC2A4C0"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class ActionsClass : IActions, Actions, IEnumerable
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// A failing HRESULT, such as one from an index the object rejects, becomes an exception
        /// because PreserveSig is absent.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove(int lIndex);
        /// <summary>
        /// newVal is marshalled as an interface pointer. A managed object that implements IAction
        /// is therefore passed through a COM-callable wrapper instead of being copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern void Add([MarshalAs(UnmanagedType.Interface)] IAction newVal);
    }

    /// <summary>
    /// TypeLibType 0x1080 is FDispatchable plus FNonExtensible, and InterfaceType(2) is
    /// InterfaceIsIDispatch. The raiser invokes each callback through IDispatch by DispId, so a
    /// member is bound by its DispId, not by its name or its position. Changing a DispId here stops
    /// that callback from reaching its handler.
    /// </summary>
    [TypeLibType((short) 0x1080), InterfaceType((short) 2), ComImport, Guid("08DFAD03-1D2F-11D1-A468-00C04FC2A4C0")]
    public interface DModuleServerEvents
    {
        /// <summary>
        /// PreserveSig keeps the void signature as declared, so the runtime does not turn a return
        /// code from the call into an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void SessionFilterChanged();
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SessionAdded(int SessionIndex);
        /// <summary>
        /// Sessions and actions are addressed by two indices. The ...ID variants further down carry
        /// the same indices with identifiers added.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ActionAdded(int SessionIndex, int ActionIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        void ActionRemoved(int SessionIndex, int ActionIndex);
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ActionRestored(int SessionIndex, int ActionIndex);
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ActionUpdated(int SessionIndex, int ActionIndex);
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SessionRemoved(int SessionIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(10)]
        void LanguageChanged(int lID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)]
        void ModuleFilterChanged();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(12)]
        void ProductFilterChanged();
        [DispId(13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void UserUpdated();
        [DispId(14), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ClientUpdated();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(15)]
        void ManufacturersUpdated();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x10)]
        void ActionCategoriesUpdated();
        [DispId(0x11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ProductAdded();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x12)]
        void ProductUpdated();
        [DispId(0x13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ProductRestored();
        [DispId(20), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ProductRemoved();
        [DispId(0x15), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ProductPurged();
        /// <summary>
        /// Both arguments are passed by reference, so a handler can write values that the raiser
        /// reads back after the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x16)]
        void SafeToClose(ref short result, ref short UserInformed);
        /// <summary>
        /// The UnBoundAction callbacks carry only an action index and no session index.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(30)]
        void UnBoundActionRemoved(int ActionIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x1f)]
        void UnBoundActionRestored(int ActionIndex);
        [DispId(0x20), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void UnBoundActionPurged(int ActionIndex);
        [DispId(0x21), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void UnBoundActionAdded(int ActionIndex);
        [DispId(0x22), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void UnBoundActionUpdated(int ActionIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x23)]
        void EtonaEnabled();
        [DispId(0x24), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void EtonaDisabled();
        /// <summary>
        /// Description arrives as a BSTR and is marshalled into a managed string before the handler
        /// runs.
        /// </summary>
        [DispId(0x25), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void EnableEtonaDeclined([MarshalAs(UnmanagedType.BStr)] string Description);
        /// <summary>
        /// The ...ID callbacks pair each index with an ID parameter in index, ID order.
        /// SessionAddedID(3, 42) therefore reports index 3 together with ID 42.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x26)]
        void SessionAddedID(int SessionIndex, int SessionID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x27)]
        void ActionAddedID(int SessionIndex, int SessionID, int ActionIndex, int ActionID);
        [DispId(40), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ActionRemovedID(int SessionIndex, int SessionID, int ActionIndex, int ActionID);
        [DispId(0x29), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ActionRestoredID(int SessionIndex, int SessionID, int ActionIndex, int ActionID);
        [DispId(0x2a), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ActionUpdatedID(int SessionIndex, int SessionID, int ActionIndex, int ActionID);
        [DispId(0x2b), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SessionRemovedID(int SessionIndex, int SessionID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x2c)]
        void UnBoundActionRemovedID(int ActionIndex, int ActionID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x2d)]
        void UnBoundActionRestoredID(int ActionIndex, int ActionID);
        [DispId(0x2e), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void UnBoundActionPurgedID(int ActionIndex, int ActionID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x2f)]
        void UnBoundActionAddedID(int ActionIndex, int ActionID);
        [DispId(0x30), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void UnBoundActionUpdatedID(int ActionIndex, int ActionID);
    }

    /// <summary>
    /// Delegates marked ComVisible(false) are the managed handler types for
    /// the DModuleServerEvents source interface; each signature must match its event member
    /// exactly, or a handler cannot be attached.
    /// </summary>
    [ComVisible(false)]
    public delegate void DModuleServerEvents_ActionAddedEventHandler(int SessionIndex, int ActionIndex);

    /// <summary>
    /// Takes the same four ints in the same order as ActionAddedID, and a mismatch in the order
    /// would go unnoticed at compile time.
    /// </summary>
    [ComVisible(false)]
    public delegate void DModuleServerEvents_ActionAddedIDEventHandler(int SessionIndex, int SessionID, int ActionIndex, int ActionID);

    [ComVisible(false)]
    public delegate void DModuleServerEvents_ActionCategoriesUpdatedEventHandler();

    [ComVisible(false)]
    public delegate void DModuleServerEvents_ActionRemovedEventHandler(int SessionIndex, int ActionIndex);

    [ComVisible(false)]
    public delegate void DModuleServerEvents_ActionRemovedIDEventHandler(int SessionIndex, int SessionID, int ActionIndex, int ActionID);

    [ComVisible(false)]
    public delegate void DModuleServerEvents_ActionRestoredEventHandler(int SessionIndex, int ActionIndex);

    [ComVisible(false)]
    public delegate void DModuleServerEvents_ActionRestoredIDEventHandler(int SessionIndex, int SessionID, int ActionIndex, int ActionID);

    [ComVisible(false)]
    public delegate void DModuleServerEvents_ActionUpdatedEventHandler(int SessionIndex, int ActionIndex);

    [ComVisible(false)]
    public delegate void DModuleServerEvents_ActionUpdatedIDEventHandler(int SessionIndex, int SessionID, int ActionIndex, int ActionID);

    [ComVisible(false)]
    public delegate void DModuleServerEvents_ClientUpdatedEventHandler();

    /// <summary>
    /// Keeps the BSTR attribute of EnableEtonaDeclined so the string parameter is marshalled the
    /// same way.
    /// </summary>
    [ComVisible(false)]
    public delegate void DModuleServerEvents_EnableEtonaDeclinedEventHandler([MarshalAs(UnmanagedType.BStr)] string Description);

    [ComVisible(false)]
    public delegate void DModuleServerEvents_EtonaDisabledEventHandler();

    [ComVisible(false)]
    public delegate void DModuleServerEvents_EtonaEnabledEventHandler();

    [ComVisible(false)]
    public delegate void DModuleServerEvents_LanguageChangedEventHandler(int lID);

    [ComVisible(false)]
    public delegate void DModuleServerEvents_ManufacturersUpdatedEventHandler();

    [ComVisible(false)]
    public delegate void DModuleServerEvents_ModuleFilterChangedEventHandler();

    [ComVisible(false)]
    public delegate void DModuleServerEvents_ProductAddedEventHandler();

    [ComVisible(false)]
    public delegate void DModuleServerEvents_ProductFilterChangedEventHandler();

    [ComVisible(false)]
    public delegate void DModuleServerEvents_ProductPurgedEventHandler();

    [ComVisible(false)]
    public delegate void DModuleServerEvents_ProductRemovedEventHandler();

    [ComVisible(false)]
    public delegate void DModuleServerEvents_ProductRestoredEventHandler();

    [ComVisible(false)]
    public delegate void DModuleServerEvents_ProductUpdatedEventHandler();

    /// <summary>
    /// Both parameters are ref. When several handlers are chained into one multicast delegate, they
    /// all share the same variables, so each handler sees the previous one's writes and the last
    /// assignment is the value returned. For example, if one handler sets result to 1 and a later
    /// one sets it to 0, 0 is what comes back.
    /// </summary>
    [ComVisible(false)]
    public delegate void DModuleServerEvents_SafeToCloseEventHandler(ref short result, ref short UserInformed);

    [ComVisible(false)]
    public delegate void DModuleServerEvents_SessionAddedEventHandler(int SessionIndex);

    /// <summary>
    /// The ID variants of the session callbacks take index and ID in the same order as their
    /// interface members.
    /// </summary>
    [ComVisible(false)]
    public delegate void DModuleServerEvents_SessionAddedIDEventHandler(int SessionIndex, int SessionID);

    [ComVisible(false)]
    public delegate void DModuleServerEvents_SessionFilterChangedEventHandler();

    [ComVisible(false)]
    public delegate void DModuleServerEvents_SessionRemovedEventHandler(int SessionIndex);

    [ComVisible(false)]
    public delegate void DModuleServerEvents_SessionRemovedIDEventHandler(int SessionIndex, int SessionID);

    [ComVisible(false)]
    public delegate void DModuleServerEvents_UnBoundActionAddedEventHandler(int ActionIndex);

    /// <summary>
    /// Index comes first, then ID, as in UnBoundActionAddedID.
    /// </summary>
    [ComVisible(false)]
    public delegate void DModuleServerEvents_UnBoundActionAddedIDEventHandler(int ActionIndex, int ActionID);

    [ComVisible(false)]
    public delegate void DModuleServerEvents_UnBoundActionPurgedEventHandler(int ActionIndex);

    [ComVisible(false)]
    public delegate void DModuleServerEvents_UnBoundActionPurgedIDEventHandler(int ActionIndex, int ActionID);

    [ComVisible(false)]
    public delegate void DModuleServerEvents_UnBoundActionRemovedEventHandler(int ActionIndex);

    [ComVisible(false)]
    public delegate void DModuleServerEvents_UnBoundActionRemovedIDEventHandler(int ActionIndex, int ActionID);

    [ComVisible(false)]
    public delegate void DModuleServerEvents_UnBoundActionRestoredEventHandler(int ActionIndex);

    [ComVisible(false)]
    public delegate void DModuleServerEvents_UnBoundActionRestoredIDEventHandler(int ActionIndex, int ActionID);

    [ComVisible(false)]
    public delegate void DModuleServerEvents_UnBoundActionUpdatedEventHandler(int ActionIndex);

    /// <summary>
    /// Mirrors UnBoundActionUpdatedID with the same two ints in the same order.
    /// </summary>
    [ComVisible(false)]
    public delegate void DModuleServerEvents_UnBoundActionUpdatedIDEventHandler(int ActionIndex, int ActionID);

    /// <summary>
    /// Takes no parameters, like UserUpdated on the interface.
    /// </summary>
    [ComVisible(false)]
    public delegate void DModuleServerEvents_UserUpdatedEventHandler();

    /// <summary>
    /// A creatable wrapper whose state is read and written through two short properties and one Set
    /// call.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("10592DB7-38A1-11D1-A491-00C04FC2A4C0"), TypeLibType(2), ComImport]
    public class DataTypeClass : IDataType, DataType
    {
        /// <summary>
        /// The result is marshalled as an interface, so the caller holds whatever DataType object
        /// the COM side returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DataType Copy();
        /// <summary>
        /// Passes pDataType as an interface pointer, and the COM object reads from it during the
        /// call. A failure throws an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern void Set([MarshalAs(UnmanagedType.Interface)] DataType pDataType);
        /// <summary>
        /// A 16-bit value that is read and written directly, with no marshalling attribute.
        /// </summary>
        [DispId(1)]
        public virtual extern short Code { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Also a short with both accessors. Values outside the short range cannot be stored.
        /// </summary>
        [DispId(2)]
        public virtual extern short Format { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
