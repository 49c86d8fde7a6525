/*
 * Receives the callbacks of the IModuleServerEvents interface and hands each one on to a .NET
 * delegate stored in a public field of the same event name. Callers assign handlers to those
 * fields, and each interface method then forwards its arguments to the matching delegate if one is
 * present. An event whose field is null is ignored without error. The only other state is an
 * integer cookie, which the constructor sets to zero along with clearing every delegate field.
 */
namespace ModuleServer {
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None stops COM interop from generating a class interface, so COM clients
    /// see this object only through the interfaces it implements, here IModuleServerEvents.
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public sealed class IModuleServerEvents_SinkHelper : IModuleServerEvents {

        /// <summary>
        /// Every delegate field pairs with exactly one interface method. Because the fields are
        /// public, outside code can set them or combine handlers with += and -=. A field left null
        /// turns its event into a no-op.
        /// </summary>
        public IModuleServerEvents_UnBoundActionUpdatedEventHandler m_UnBoundActionUpdatedDelegate;

        public IModuleServerEvents_UnBoundActionAddedEventHandler m_UnBoundActionAddedDelegate;

        public IModuleServerEvents_UnBoundActionPurgedEventHandler m_UnBoundActionPurgedDelegate;

        public IModuleServerEvents_UnBoundActionRestoredEventHandler m_UnBoundActionRestoredDelegate;

        public IModuleServerEvents_UnBoundActionRemovedEventHandler m_UnBoundActionRemovedDelegate;

        /// <summary>
        /// Unlike the other handlers, this one takes two short values by reference, so whatever it
        /// writes flows back out through SafeToClose to the code that raised the event.
        /// </summary>
        public IModuleServerEvents_SafeToCloseEventHandler m_SafeToCloseDelegate;

        public IModuleServerEvents_ProductPurgedEventHandler m_ProductPurgedDelegate;

        public IModuleServerEvents_ProductRemovedEventHandler m_ProductRemovedDelegate;

        public IModuleServerEvents_ProductRestoredEventHandler m_ProductRestoredDelegate;

        public IModuleServerEvents_ProductUpdatedEventHandler m_ProductUpdatedDelegate;

        public IModuleServerEvents_ProductAddedEventHandler m_ProductAddedDelegate;

        public IModuleServerEvents_ProductFilterChangedEventHandler m_ProductFilterChangedDelegate;

        public IModuleServerEvents_ClientUpdatedEventHandler m_ClientUpdatedDelegate;

        public IModuleServerEvents_UserUpdatedEventHandler m_UserUpdatedDelegate;

        public IModuleServerEvents_LanguageChangedEventHandler m_LanguageChangedDelegate;

        public IModuleServerEvents_CloseEventHandler m_CloseDelegate;

        public IModuleServerEvents_SessionRemovedEventHandler m_SessionRemovedDelegate;

        public IModuleServerEvents_ActionUpdatedEventHandler m_ActionUpdatedDelegate;

        public IModuleServerEvents_ActionRestoredEventHandler m_ActionRestoredDelegate;

        public IModuleServerEvents_ActionRemovedEventHandler m_ActionRemovedDelegate;

        public IModuleServerEvents_ActionAddedEventHandler m_ActionAddedDelegate;

        public IModuleServerEvents_SessionAddedEventHandler m_SessionAddedDelegate;

        public IModuleServerEvents_ModuleFilterChangedEventHandler m_ModuleFilterChangedDelegate;

        public IModuleServerEvents_SessionFilterChangedEventHandler m_SessionFilterChangedDelegate;

        /// <summary>
        /// Starts at 0 in the constructor. No method of this class reads or writes it after that.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// An unbound action event carries only the action index, whereas the Action methods
        /// further down also carry a session index.
        /// </summary>
        public void UnBoundActionUpdated(int ActionIndex) {
            // This null test is what lets unhandled events pass harmlessly. With no handler
            // assigned, the method does nothing and the event is dropped.
            if ((this.m_UnBoundActionUpdatedDelegate != null)) {
                // The index is passed through unchanged. This class never checks it against any
                // range.
                this.m_UnBoundActionUpdatedDelegate(ActionIndex);
                return;
            }
        }

        public void UnBoundActionAdded(int ActionIndex) {
            if ((this.m_UnBoundActionAddedDelegate != null)) {
                this.m_UnBoundActionAddedDelegate(ActionIndex);
                return;
            }
        }

        public void UnBoundActionPurged(int ActionIndex) {
            if ((this.m_UnBoundActionPurgedDelegate != null)) {
                this.m_UnBoundActionPurgedDelegate(ActionIndex);
                return;
            }
        }

        public void UnBoundActionRestored(int ActionIndex) {
            if ((this.m_UnBoundActionRestoredDelegate != null)) {
                this.m_UnBoundActionRestoredDelegate(ActionIndex);
                return;
            }
        }

        public void UnBoundActionRemoved(int ActionIndex) {
            if ((this.m_UnBoundActionRemovedDelegate != null)) {
                this.m_UnBoundActionRemovedDelegate(ActionIndex);
                return;
            }
        }

        /// <summary>
        /// Both arguments are ref, so a handler can answer the caller. For example, if result
        /// arrives as 0 and the handler sets it to 1, the caller sees 1 after the call. With no
        /// handler, both values go back exactly as they came in.
        /// </summary>
        public void SafeToClose(ref short result, ref short UserInformed) {
            if ((this.m_SafeToCloseDelegate != null)) {
                // If several handlers are combined in this delegate, they run in order, and each
                // one sees the ref values as the previous handler left them. The caller gets
                // whatever the last handler wrote.
                this.m_SafeToCloseDelegate(ref result, ref UserInformed);
                return;
            }
        }

        /// <summary>
        /// This and the other product events carry no arguments. A handler learns only that the
        /// event fired.
        /// </summary>
        public void ProductPurged() {
            if ((this.m_ProductPurgedDelegate != null)) {
                this.m_ProductPurgedDelegate();
                return;
            }
        }

        public void ProductRemoved() {
            if ((this.m_ProductRemovedDelegate != null)) {
                this.m_ProductRemovedDelegate();
                return;
            }
        }

        public void ProductRestored() {
            if ((this.m_ProductRestoredDelegate != null)) {
                this.m_ProductRestoredDelegate();
                return;
            }
        }

        public void ProductUpdated() {
            if ((this.m_ProductUpdatedDelegate != null)) {
                this.m_ProductUpdatedDelegate();
                return;
            }
        }

        public void ProductAdded() {
            if ((this.m_ProductAddedDelegate != null)) {
                this.m_ProductAddedDelegate();
                return;
            }
        }

        public void ProductFilterChanged() {
            if ((this.m_ProductFilterChangedDelegate != null)) {
                this.m_ProductFilterChangedDelegate();
                return;
            }
        }

        /// <summary>
        /// ClientUpdated, UserUpdated and LanguageChanged follow the same parameterless pattern as
        /// the product events.
        /// </summary>
        public void ClientUpdated() {
            if ((this.m_ClientUpdatedDelegate != null)) {
                this.m_ClientUpdatedDelegate();
                return;
            }
        }

        public void UserUpdated() {
            if ((this.m_UserUpdatedDelegate != null)) {
                this.m_UserUpdatedDelegate();
                return;
            }
        }

        public void LanguageChanged() {
            if ((this.m_LanguageChangedDelegate != null)) {
                this.m_LanguageChangedDelegate();
                return;
            }
        }

        /// <summary>
        /// Close only forwards the notification. This class does not release or detach anything
        /// when it is called.
        /// </summary>
        public void Close() {
            if ((this.m_CloseDelegate != null)) {
                this.m_CloseDelegate();
                return;
            }
        }

        /// <summary>
        /// Session events carry just the session index, unlike the action events below, which carry
        /// a session index and an action index together.
        /// </summary>
        public void SessionRemoved(int SessionIndex) {
            if ((this.m_SessionRemovedDelegate != null)) {
                this.m_SessionRemovedDelegate(SessionIndex);
                return;
            }
        }

        /// <summary>
        /// The session index comes first and the action index second. This matches the handler
        /// signature, so the order must stay the same on both sides.
        /// </summary>
        public void ActionUpdated(int SessionIndex, int ActionIndex) {
            if ((this.m_ActionUpdatedDelegate != null)) {
                this.m_ActionUpdatedDelegate(SessionIndex, ActionIndex);
                return;
            }
        }

        /// <summary>
        /// Restored, removed and added actions use the same two-index order as ActionUpdated, so a
        /// handler for any of them can read the first argument as the session.
        /// </summary>
        public void ActionRestored(int SessionIndex, int ActionIndex) {
            if ((this.m_ActionRestoredDelegate != null)) {
                this.m_ActionRestoredDelegate(SessionIndex, ActionIndex);
                return;
            }
        }

        public void ActionRemoved(int SessionIndex, int ActionIndex) {
            if ((this.m_ActionRemovedDelegate != null)) {
                this.m_ActionRemovedDelegate(SessionIndex, ActionIndex);
                return;
            }
        }

        public void ActionAdded(int SessionIndex, int ActionIndex) {
            if ((this.m_ActionAddedDelegate != null)) {
                this.m_ActionAddedDelegate(SessionIndex, ActionIndex);
                return;
            }
        }

        /// <summary>
        /// The session index is forwarded as is, just as SessionRemoved does, so a handler can pair
        /// add and remove notifications by index.
        /// </summary>
        public void SessionAdded(int SessionIndex) {
            if ((this.m_SessionAddedDelegate != null)) {
                this.m_SessionAddedDelegate(SessionIndex);
                return;
            }
        }

        /// <summary>
        /// The three filter-changed events (product, module, session) are all parameterless
        /// forwarders.
        /// </summary>
        public void ModuleFilterChanged() {
            if ((this.m_ModuleFilterChangedDelegate != null)) {
                this.m_ModuleFilterChangedDelegate();
                return;
            }
        }

        public void SessionFilterChanged() {
            if ((this.m_SessionFilterChangedDelegate != null)) {
                this.m_SessionFilterChangedDelegate();
                return;
            }
        }

        /// <summary>
        /// Because the constructor is internal, only code in this assembly can create the helper.
        /// Outside code can still set its public delegate fields once it has an instance.
        /// </summary>
        internal IModuleServerEvents_SinkHelper() {
            // The cookie starts at zero before any handler is attached.
            this.m_dwCookie = 0;
            // Every handler field starts null, so a new helper ignores every event until a
            // delegate is assigned to the matching field.
            this.m_UnBoundActionUpdatedDelegate = null;
            this.m_UnBoundActionAddedDelegate = null;
            this.m_UnBoundActionPurgedDelegate = null;
            this.m_UnBoundActionRestoredDelegate = null;
            this.m_UnBoundActionRemovedDelegate = null;
            this.m_SafeToCloseDelegate = null;
            this.m_ProductPurgedDelegate = null;
            this.m_ProductRemovedDelegate = null;
            this.m_ProductRestoredDelegate = null;
            this.m_ProductUpdatedDelegate = null;
            this.m_ProductAddedDelegate = null;
            this.m_ProductFilterChangedDelegate = null;
            this.m_ClientUpdatedDelegate = null;
            this.m_UserUpdatedDelegate = null;
            this.m_LanguageChangedDelegate = null;
            this.m_CloseDelegate = null;
            this.m_SessionRemovedDelegate = null;
            this.m_ActionUpdatedDelegate = null;
            this.m_ActionRestoredDelegate = null;
            this.m_ActionRemovedDelegate = null;
            this.m_ActionAddedDelegate = null;
            this.m_SessionAddedDelegate = null;
            this.m_ModuleFilterChangedDelegate = null;
            this.m_SessionFilterChangedDelegate = null;
        }
    }
}
