/*
 * Declares managed bindings for a COM module server so .NET code can reach its collections,
 * filters, products, modules and unbound actions, and handle its notifications. Each ComImport
 * interface sends calls through COM, either by the vtable slot its declaration order gives or by
 * the DispId on the method, so both must match the server's type library. Collection interfaces
 * expose DispId -4 so they work with foreach; a custom marshaler wraps the returned IEnumVARIANT
 * as an IEnumerator. The ComVisible(false) delegates mirror the IModuleServerEvents methods one to
 * one, and using new on the ComImport classes asks COM for the object registered under their Guid.
 */
namespace ModuleServer
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    

    /// <summary>
    /// Dual interface, so a call can bind through IDispatch by DispId or through the vtable; it
    /// inherits IEnumerable only so that foreach in C# uses GetEnumerator.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("B21C311E-F0D8-11D2-80A9-0080C84DD1B1")]
    [ComImport]
    public interface INoahDataTypes : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard id COM uses for the new-enumerator member; the custom
        /// marshaler turns the IEnumVARIANT the server returns into a managed IEnumerator whose
        /// items arrive as objects.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// The delegate signature matches IModuleServerEvents.ModuleFilterChanged, and it stays
    /// invisible to COM because only managed handlers use it.
    /// </summary>
    [ComVisible(false)]
    public delegate void IModuleServerEvents_ModuleFilterChangedEventHandler();

    /// <summary>
    /// Notification interface whose 24 methods each have a matching delegate below; a handler
    /// reached by DispId depends on each id staying with its method, and vtable callers depend on
    /// the declaration order.
    /// </summary>
    [ComImport]
    [Guid("08DFAD02-1D2F-11D1-A468-00C04FC2A4C0")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IModuleServerEvents
    {
        /// <summary>
        /// DispIds run consecutively from 0x60020000 to 0x60020017 in declaration order;
        /// renumbering or reordering any of them sends a notification to the wrong method.
        /// </summary>
        [DispId(0x60020000)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SessionFilterChanged();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020001)]
        void ModuleFilterChanged();
        /// <summary>
        /// Sessions are identified by an int index rather than an object reference, so the handler
        /// must look the session up itself.
        /// </summary>
        [DispId(0x60020002)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SessionAdded(int SessionIndex);
        /// <summary>
        /// Action notifications pass two indexes, the session first and then the action within it,
        /// while the UnBound variants further down carry only an action index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020003)]
        void ActionAdded(int SessionIndex, int ActionIndex);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020004)]
        void ActionRemoved(int SessionIndex, int ActionIndex);
        [DispId(0x60020005)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ActionRestored(int SessionIndex, int ActionIndex);
        [DispId(0x60020006)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ActionUpdated(int SessionIndex, int ActionIndex);
        [DispId(0x60020007)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SessionRemoved(int SessionIndex);
        /// <summary>
        /// Takes no arguments; anything the handler needs about the shutdown has to come from state
        /// it already holds.
        /// </summary>
        [DispId(0x60020008)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Close();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020009)]
        void LanguageChanged();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6002000a)]
        void UserUpdated();
        [DispId(0x6002000b)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClientUpdated();
        [DispId(0x6002000c)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ProductFilterChanged();
        [DispId(0x6002000d)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ProductAdded();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6002000e)]
        void ProductUpdated();
        [DispId(0x6002000f)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ProductRestored();
        [DispId(0x60020010)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ProductRemoved();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020011)]
        void ProductPurged();
        /// <summary>
        /// Both parameters are by ref, so the handler reads the values passed in and may overwrite
        /// them, and the sender sees the new values after the call returns;
        /// IRunningModule.SafeToClose uses out instead, which gives the callee no input.
        /// </summary>
        [DispId(0x60020012)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SafeToClose(ref short result, ref short UserInformed);
        /// <summary>
        /// The five UnBoundAction notifications carry only an action index, with no session index.
        /// </summary>
        [DispId(0x60020013)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UnBoundActionRemoved(int ActionIndex);
        [DispId(0x60020014)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UnBoundActionRestored(int ActionIndex);
        [DispId(0x60020015)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UnBoundActionPurged(int ActionIndex);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020016)]
        void UnBoundActionAdded(int ActionIndex);
        [DispId(0x60020017)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UnBoundActionUpdated(int ActionIndex);
    }

    /// <summary>
    /// Collection interface that exposes only enumeration; its elements come back typed as object
    /// and must be cast by the caller.
    /// </summary>
    [ComImport]
    [Guid("128C610D-2DCF-11D1-A483-00C04FC2A4C0")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IModules : System.Collections.IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Creatable coclass: new ManufacturersClass() activates the COM object registered under this
    /// Guid, and ClassInterfaceType.None means no managed class interface is generated for it.
    /// </summary>
    [ComImport]
    [Guid("1C8B0DE8-D474-11D1-A50E-00C04FC2A4C0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ManufacturersClass : IManufacturers, Manufacturers, System.Collections.IEnumerable
    {
        /// <summary>
        /// Adds newVal under the integer key lKey; the object passes as a COM interface pointer, so
        /// the server holds a reference to the same object rather than a copy made on the managed
        /// side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void Add([MarshalAs(UnmanagedType.Interface)] Manufacturer newVal, int lKey);
        
        /// <summary>
        /// The extern declaration has no body; the runtime sends the call to the COM object, and
        /// the result is converted the same way as in the interfaces above.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Signature matches IModuleServerEvents.ActionAdded, session index first; the Action delegates
    /// that follow use the same argument order.
    /// </summary>
    [ComVisible(false)]
    public delegate void IModuleServerEvents_ActionAddedEventHandler(int SessionIndex, int ActionIndex);

    [ComVisible(false)]
    public delegate void IModuleServerEvents_ActionRemovedEventHandler(int SessionIndex, int ActionIndex);

    [ComVisible(false)]
    public delegate void IModuleServerEvents_ActionRestoredEventHandler(int SessionIndex, int ActionIndex);

    [ComVisible(false)]
    public delegate void IModuleServerEvents_ActionUpdatedEventHandler(int SessionIndex, int ActionIndex);

    [ComVisible(false)]
    public delegate void IModuleServerEvents_ClientUpdatedEventHandler();

    [ComVisible(false)]
    public delegate void IModuleServerEvents_CloseEventHandler();

    [ComVisible(false)]
    public delegate void IModuleServerEvents_LanguageChangedEventHandler();

    [ComVisible(false)]
    public delegate void IModuleServerEvents_ProductAddedEventHandler();

    [ComVisible(false)]
    public delegate void IModuleServerEvents_ProductFilterChangedEventHandler();

    [ComVisible(false)]
    public delegate void IModuleServerEvents_ProductPurgedEventHandler();

    [ComVisible(false)]
    public delegate void IModuleServerEvents_ProductRemovedEventHandler();

    [ComVisible(false)]
    public delegate void IModuleServerEvents_ProductRestoredEventHandler();

    [ComVisible(false)]
    public delegate void IModuleServerEvents_ProductUpdatedEventHandler();

    /// <summary>
    /// The by-ref shorts mirror the event method, so a handler attached through this delegate can
    /// change the result seen by the code that raised the event.
    /// </summary>
    [ComVisible(false)]
    public delegate void IModuleServerEvents_SafeToCloseEventHandler(ref short result, ref short UserInformed);

    [ComVisible(false)]
    public delegate void IModuleServerEvents_SessionAddedEventHandler(int SessionIndex);

    [ComVisible(false)]
    public delegate void IModuleServerEvents_SessionFilterChangedEventHandler();

    [ComVisible(false)]
    public delegate void IModuleServerEvents_SessionRemovedEventHandler(int SessionIndex);

    [ComVisible(false)]
    public delegate void IModuleServerEvents_UnBoundActionAddedEventHandler(int ActionIndex);

    [ComVisible(false)]
    public delegate void IModuleServerEvents_UnBoundActionPurgedEventHandler(int ActionIndex);

    [ComVisible(false)]
    public delegate void IModuleServerEvents_UnBoundActionRemovedEventHandler(int ActionIndex);

    [ComVisible(false)]
    public delegate void IModuleServerEvents_UnBoundActionRestoredEventHandler(int ActionIndex);

    [ComVisible(false)]
    public delegate void IModuleServerEvents_UnBoundActionUpdatedEventHandler(int ActionIndex);

    [ComVisible(false)]
    public delegate void IModuleServerEvents_UserUpdatedEventHandler();

    /// <summary>
    /// Creatable coclass whose only declared member is its enumerator, bound to DispId -4 like the
    /// collection interfaces.
    /// </summary>
    [Guid("0ED2B13C-7ACB-11D1-A4DC-00C04FC2A4C0")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class ModuleCategoriesClass : IModuleCategories, ModuleCategories, System.Collections.IEnumerable
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Creatable coclass; LaunchIMC and CloseIMC are bound by DispIds 12 and 13.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("128C610C-2DCF-11D1-A483-00C04FC2A4C0")]
    public class ModuleClass : IModule, Module
    {
        /// <summary>
        /// The argument is marshaled as IDispatch, so any COM-visible object can be passed, and the
        /// server reaches its members only by late binding.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LaunchIMC([MarshalAs(UnmanagedType.IDispatch)] object pDispIMCClient);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void CloseIMC();
    }

    /// <summary>
    /// Creatable filter coclass; Reset and Copy are bound by DispIds 2 and 5.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("128C6110-2DCF-11D1-A483-00C04FC2A4C0")]
    public class ModuleFilterClass : IModuleFilter, ModuleFilter
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void Reset();
        
        /// <summary>
        /// Returns a new ModuleFilter interface from the server, so changes made to the copy are
        /// made through a separate COM reference.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ModuleFilter Copy();
    }

    /// <summary>
    /// Enumeration-only collection declared in the same shape as IModules.
    /// </summary>
    [ComImport]
    [Guid("10592DB3-38A1-11D1-A491-00C04FC2A4C0")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IProtocols : System.Collections.IEnumerable
    {
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Copy is the only member declared here, and it returns a Protocol through an interface
    /// pointer.
    /// </summary>
    [ComImport]
    [Guid("10592DB1-38A1-11D1-A491-00C04FC2A4C0")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IProtocol
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Protocol Copy();
    }

    /// <summary>
    /// Same Reset and Copy pair as the module filter, but at DispIds 2 and 3 instead of 2 and 5, so
    /// the ids cannot be copied from one filter to another.
    /// </summary>
    [Guid("D0A78857-7B6B-11D1-A4DE-00C04FC2A4C0")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IProductFilter
    {
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3)]
        ProductFilter Copy();
    }
    
    /// <summary>
    /// Remove, Restore and Purge each take an int index, while Add takes the Product object itself;
    /// the index refers to the server's own numbering.
    /// </summary>
    [Guid("4E5A3A02-6188-11D1-A4C9-00C04FC2A4C0")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IProducts : System.Collections.IEnumerable
    {
        /// <summary>
        /// Remove, Restore and Purge sit at DispIds 1 to 3, while the enumerator is at -4 and Add
        /// is at 6.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove(int lIndex);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Restore(int lIndex);
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Purge(int lIndex);
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// newVal is passed as an interface pointer, so the server stores a reference to the
        /// caller's Product.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Add([MarshalAs(UnmanagedType.Interface)] Product newVal);
    }
    
    /// <summary>
    /// Copy is bound at DispId 13 and returns a Product interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("4E5A3A00-6188-11D1-A4C9-00C04FC2A4C0")]
    [ComImport]
    public interface IProduct
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Product Copy();
    }
    
    /// <summary>
    /// Enumeration-only collection following the same DispId -4 pattern.
    /// </summary>
    [ComImport]
    [Guid("0ED2B145-7ACB-11D1-A4DC-00C04FC2A4C0")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IProductCategories : System.Collections.IEnumerable
    {
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// SafeToClose and Test are bound at DispIds 1 and 2.
    /// </summary>
    [ComImport]
    [Guid("5D88BDC2-677A-4BCD-B8DA-7AC6F3FF3D0B")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRunningModule
    {
        /// <summary>
        /// Both results are out parameters, so the caller passes no input and reads the two 16-bit
        /// values after the call; if the call fails, COM interop raises an exception and the values
        /// should not be used.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void SafeToClose(out short pResult, out short pUserInformed);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Test();
    }

    /// <summary>
    /// Filter interface with Reset and Copy at DispIds 3 and 5.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("AE4E758F-1928-11D1-A463-00C04FC2A4C0")]
    public interface ISessionFilter
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void Reset();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SessionFilter Copy();
    }

    /// <summary>
    /// The enumerator is marked FHidden, which hides it from type-library browsers, but foreach
    /// still reaches it through IEnumerable.
    /// </summary>
    [Guid("AE4E7587-1928-11D1-A463-00C04FC2A4C0")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface ISessions : System.Collections.IEnumerable
    {
        /// <summary>
        /// FHidden changes only how the member is shown in the type library; the DispId and
        /// marshaling match the other collections.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Copy is bound at DispId 18 and returns an UnBoundAction interface.
    /// </summary>
    [ComImport]
    [Guid("A7A3DC31-7AB3-4F13-A446-D96D05CF2A5D")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IUnBoundAction
    {
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UnBoundAction Copy();
    }

    /// <summary>
    /// Unlike IProducts, this collection declares Remove and Add but no Restore or Purge, so those
    /// operations are not reachable through this binding.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    [Guid("DE182E38-CC07-453B-9C9E-DB39DDAFADA6")]
    public interface IUnBoundActions : System.Collections.IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Remove(int lIndex);
        /// <summary>
        /// Add takes the UnBoundAction object, while Remove at DispId 6 takes an int index.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Add([MarshalAs(UnmanagedType.Interface)] UnBoundAction newVal);
    }

    /// <summary>
    /// Derives from IUnknown rather than IDispatch and has no DispIds, so calls are bound purely by
    /// vtable position and depend on the declaration order.
    /// </summary>
    [ComImport]
    [Guid("E7A1C23D-B5BC-4953-8D52-F64286DC4044")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IeTONAHelpers
    {
        /// <summary>
        /// Looks up an unbound action by its unsigned id and returns it through the out parameter;
        /// a failing HRESULT becomes a managed exception, so pUnBoundAction should only be read
        /// after a normal return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FindUnBoundAction([In] uint UnBoundActionID, [MarshalAs(UnmanagedType.Interface)] out UnBoundAction pUnBoundAction);
    }
}
