namespace ModuleServer
{
    /// <summary>
    /// DModuleServerEvents の要求に応えるための SinkHelper です.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class DModuleServerEvents_SinkHelper : ModuleServer.DModuleServerEvents
    {
        /// <summary>
        /// このインスタンスに一意の接続ポイントの Cookie の値
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// UnBoundActionUpdatedID イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_UnBoundActionUpdatedIDEventHandler m_UnBoundActionUpdatedIDDelegate;

        /// <summary>
        /// UnBoundActionAddedID イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_UnBoundActionAddedIDEventHandler m_UnBoundActionAddedIDDelegate;

        /// <summary>
        /// UnBoundActionPurgedID イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_UnBoundActionPurgedIDEventHandler m_UnBoundActionPurgedIDDelegate;

        /// <summary>
        /// UnBoundActionRestoredID イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_UnBoundActionRestoredIDEventHandler m_UnBoundActionRestoredIDDelegate;

        /// <summary>
        /// UnBoundActionRemovedID イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_UnBoundActionRemovedIDEventHandler m_UnBoundActionRemovedIDDelegate;

        /// <summary>
        /// SessionRemovedID イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_SessionRemovedIDEventHandler m_SessionRemovedIDDelegate;

        /// <summary>
        /// ActionUpdatedID イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_ActionUpdatedIDEventHandler m_ActionUpdatedIDDelegate;

        /// <summary>
        /// ActionRestoredID イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_ActionRestoredIDEventHandler m_ActionRestoredIDDelegate;

        /// <summary>
        /// ActionRemovedID イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_ActionRemovedIDEventHandler m_ActionRemovedIDDelegate;

        /// <summary>
        /// ActionAddedID イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_ActionAddedIDEventHandler m_ActionAddedIDDelegate;

        /// <summary>
        /// SessionAddedID イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_SessionAddedIDEventHandler m_SessionAddedIDDelegate;

        /// <summary>
        /// EnableEtonaDeclined イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_EnableEtonaDeclinedEventHandler m_EnableEtonaDeclinedDelegate;

        /// <summary>
        /// EtonaDisabled イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_EtonaDisabledEventHandler m_EtonaDisabledDelegate;

        /// <summary>
        /// EtonaEnabled イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_EtonaEnabledEventHandler m_EtonaEnabledDelegate;

        /// <summary>
        /// UnBoundActionUpdated イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_UnBoundActionUpdatedEventHandler m_UnBoundActionUpdatedDelegate;

        /// <summary>
        /// UnBoundActionAdded イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_UnBoundActionAddedEventHandler m_UnBoundActionAddedDelegate;

        /// <summary>
        /// UnBoundActionPurged イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_UnBoundActionPurgedEventHandler m_UnBoundActionPurgedDelegate;

        /// <summary>
        /// UnBoundActionRestored イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_UnBoundActionRestoredEventHandler m_UnBoundActionRestoredDelegate;

        /// <summary>
        /// UnBoundActionRemoved イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_UnBoundActionRemovedEventHandler m_UnBoundActionRemovedDelegate;

        /// <summary>
        /// SafeToClose イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_SafeToCloseEventHandler m_SafeToCloseDelegate;

        /// <summary>
        /// ProductPurged イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_ProductPurgedEventHandler m_ProductPurgedDelegate;

        /// <summary>
        /// ProductRemoved イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_ProductRemovedEventHandler m_ProductRemovedDelegate;

        /// <summary>
        /// ProductRestored イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_ProductRestoredEventHandler m_ProductRestoredDelegate;

        /// <summary>
        /// ProductUpdated イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_ProductUpdatedEventHandler m_ProductUpdatedDelegate;

        /// <summary>
        /// ProductAdded イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_ProductAddedEventHandler m_ProductAddedDelegate;

        /// <summary>
        /// ActionCategoriesUpdated イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_ActionCategoriesUpdatedEventHandler m_ActionCategoriesUpdatedDelegate;

        /// <summary>
        /// ManufacturersUpdated イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_ManufacturersUpdatedEventHandler m_ManufacturersUpdatedDelegate;

        /// <summary>
        /// ClientUpdated イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_ClientUpdatedEventHandler m_ClientUpdatedDelegate;

        /// <summary>
        /// UserUpdated イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_UserUpdatedEventHandler m_UserUpdatedDelegate;

        /// <summary>
        /// ProductFilterChanged イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_ProductFilterChangedEventHandler m_ProductFilterChangedDelegate;

        /// <summary>
        /// ModuleFilterChanged イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_ModuleFilterChangedEventHandler m_ModuleFilterChangedDelegate;

        /// <summary>
        /// LanguageChanged イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_LanguageChangedEventHandler m_LanguageChangedDelegate;

        /// <summary>
        /// SessionRemoved イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_SessionRemovedEventHandler m_SessionRemovedDelegate;

        /// <summary>
        /// ActionUpdated イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_ActionUpdatedEventHandler m_ActionUpdatedDelegate;

        /// <summary>
        /// ActionRestored イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_ActionRestoredEventHandler m_ActionRestoredDelegate;

        /// <summary>
        /// ActionRemoved イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_ActionRemovedEventHandler m_ActionRemovedDelegate;

        /// <summary>
        /// ActionAdded イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_ActionAddedEventHandler m_ActionAddedDelegate;

        /// <summary>
        /// SessionAdded イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_SessionAddedEventHandler m_SessionAddedDelegate;

        /// <summary>
        /// SessionFilterChanged イベントを処理するデリゲート
        /// </summary>
        public ModuleServer.DModuleServerEvents_SessionFilterChangedEventHandler m_SessionFilterChangedDelegate;

        /// <summary>
        /// UnBoundActionUpdatedID イベントの発生イベントを受信します.
        /// </summary>
        public void UnBoundActionUpdatedID(int ActionIndex, int ActionID)
        {
            // Every receiver method follows the same rule: if no handler is assigned, the
            // notification is dropped and the method simply returns, so the server never sees an
            // error for an event nobody listens to. Any exception a handler throws is not caught
            // here and goes back to the COM caller as a failure result.
            if ((this.m_UnBoundActionUpdatedIDDelegate != null))
            {
                // The ID form of the unbound action events passes an action index and an action ID,
                // while the plain form below passes a single index. The two forms are separate
                // events with separate handler fields, so assigning one never receives the other.
                this.m_UnBoundActionUpdatedIDDelegate(ActionIndex, ActionID);
            }
        }

        /// <summary>
        /// UnBoundActionAddedID イベントの発生イベントを受信します.
        /// </summary>
        public void UnBoundActionAddedID(int ActionIndex, int ActionID)
        {
            if ((this.m_UnBoundActionAddedIDDelegate != null))
            {
                this.m_UnBoundActionAddedIDDelegate(ActionIndex, ActionID);
            }
        }

        /// <summary>
        /// UnBoundActionPurgedID イベントの発生イベントを受信します.
        /// </summary>
        public void UnBoundActionPurgedID(int ActionIndex, int ActionID)
        {
            if ((this.m_UnBoundActionPurgedIDDelegate != null))
            {
                this.m_UnBoundActionPurgedIDDelegate(ActionIndex, ActionID);
            }
        }

        /// <summary>
        /// UnBoundActionRestoredID イベントの発生イベントを受信します.
        /// </summary>
        public void UnBoundActionRestoredID(int ActionIndex, int ActionID)
        {
            if ((this.m_UnBoundActionRestoredIDDelegate != null))
            {
                this.m_UnBoundActionRestoredIDDelegate(ActionIndex, ActionID);
            }
        }

        /// <summary>
        /// UnBoundActionRemovedID イベントの発生イベントを受信します.
        /// </summary>
        public void UnBoundActionRemovedID(int ActionIndex, int ActionID)
        {
            if ((this.m_UnBoundActionRemovedIDDelegate != null))
            {
                this.m_UnBoundActionRemovedIDDelegate(ActionIndex, ActionID);
            }
        }

        /// <summary>
        /// SessionRemovedID イベントの発生イベントを受信します.
        /// </summary>
        public void SessionRemovedID(int SessionIndex, int SessionID)
        {
            if ((this.m_SessionRemovedIDDelegate != null))
            {
                // Like the other ID events, this one passes the session index first and the session
                // ID second. Handlers that share code with the plain SessionRemoved event take the
                // index from the first argument.
                this.m_SessionRemovedIDDelegate(SessionIndex, SessionID);
            }
        }

        /// <summary>
        /// ActionUpdatedID イベントの発生イベントを受信します.
        /// </summary>
        public void ActionUpdatedID(int SessionIndex, int SessionID, int ActionIndex, int ActionID)
        {
            if ((this.m_ActionUpdatedIDDelegate != null))
            {
                // The ID form of the action events carries the session index and ID as well as
                // the action index and ID, and passes all four on in the same order the server
                // sent them. Swapping the order here would silently give handlers the wrong
                // identifiers, since all four are plain ints.
                this.m_ActionUpdatedIDDelegate(SessionIndex, SessionID, ActionIndex, ActionID);
            }
        }

        /// <summary>
        /// ActionRestoredID イベントの発生イベントを受信します.
        /// </summary>
        public void ActionRestoredID(int SessionIndex, int SessionID, int ActionIndex, int ActionID)
        {
            if ((this.m_ActionRestoredIDDelegate != null))
            {
                this.m_ActionRestoredIDDelegate(SessionIndex, SessionID, ActionIndex, ActionID);
            }
        }

        /// <summary>
        /// ActionRemovedID イベントの発生イベントを受信します.
        /// </summary>
        public void ActionRemovedID(int SessionIndex, int SessionID, int ActionIndex, int ActionID)
        {
            if ((this.m_ActionRemovedIDDelegate != null))
            {
                this.m_ActionRemovedIDDelegate(SessionIndex, SessionID, ActionIndex, ActionID);
            }
        }

        /// <summary>
        /// ActionAddedID イベントの発生イベントを受信します.
        /// </summary>
        public void ActionAddedID(int SessionIndex, int SessionID, int ActionIndex, int ActionID)
        {
            if ((this.m_ActionAddedIDDelegate != null))
            {
                this.m_ActionAddedIDDelegate(SessionIndex, SessionID, ActionIndex, ActionID);
            }
        }

        /// <summary>
        /// SessionAddedID イベントの発生イベントを受信します.
        /// </summary>
        public void SessionAddedID(int SessionIndex, int SessionID)
        {
            if ((this.m_SessionAddedIDDelegate != null))
            {
                // The session index and session ID are passed unchanged, in the order the server
                // supplied them.
                this.m_SessionAddedIDDelegate(SessionIndex, SessionID);
            }
        }

        /// <summary>
        /// EnableEtonaDeclined イベントの発生イベントを受信します.
        /// </summary>
        public void EnableEtonaDeclined(string Description)
        {
            if ((this.m_EnableEtonaDeclinedDelegate != null))
            {
                // The message string is passed through as received from the server. It is not
                // checked for null or empty, so the handler sees whatever the server supplied.
                this.m_EnableEtonaDeclinedDelegate(Description);
            }
        }

        /// <summary>
        /// EtonaDisabled イベントの発生イベントを受信します.
        /// </summary>
        public void EtonaDisabled()
        {
            if ((this.m_EtonaDisabledDelegate != null))
            {
                // Handlers for parameterless events receive no detail about what changed. They
                // have to query the server again to learn the new state.
                this.m_EtonaDisabledDelegate();
            }
        }

        /// <summary>
        /// EtonaEnabled イベントの発生イベントを受信します.
        /// </summary>
        public void EtonaEnabled()
        {
            if ((this.m_EtonaEnabledDelegate != null))
            {
                this.m_EtonaEnabledDelegate();
            }
        }

        /// <summary>
        /// UnBoundActionUpdated イベントの発生イベントを受信します.
        /// </summary>
        public void UnBoundActionUpdated(int ActionIndex)
        {
            if ((this.m_UnBoundActionUpdatedDelegate != null))
            {
                // The single index is passed on unchanged; no range check is made here, so a
                // handler must cope with any int the server sends, including negative values.
                this.m_UnBoundActionUpdatedDelegate(ActionIndex);
            }
        }

        /// <summary>
        /// UnBoundActionAdded イベントの発生イベントを受信します.
        /// </summary>
        public void UnBoundActionAdded(int ActionIndex)
        {
            if ((this.m_UnBoundActionAddedDelegate != null))
            {
                this.m_UnBoundActionAddedDelegate(ActionIndex);
            }
        }

        /// <summary>
        /// UnBoundActionPurged イベントの発生イベントを受信します.
        /// </summary>
        public void UnBoundActionPurged(int ActionIndex)
        {
            if ((this.m_UnBoundActionPurgedDelegate != null))
            {
                this.m_UnBoundActionPurgedDelegate(ActionIndex);
            }
        }

        /// <summary>
        /// UnBoundActionRestored イベントの発生イベントを受信します.
        /// </summary>
        public void UnBoundActionRestored(int ActionIndex)
        {
            if ((this.m_UnBoundActionRestoredDelegate != null))
            {
                this.m_UnBoundActionRestoredDelegate(ActionIndex);
            }
        }

        /// <summary>
        /// UnBoundActionRemoved イベントの発生イベントを受信します.
        /// </summary>
        public void UnBoundActionRemoved(int ActionIndex)
        {
            if ((this.m_UnBoundActionRemovedDelegate != null))
            {
                this.m_UnBoundActionRemovedDelegate(ActionIndex);
            }
        }

        /// <summary>
        /// SafeToClose イベントの発生イベントを受信します.
        /// </summary>
        public void SafeToClose(ref short result, ref short UserInformed)
        {
            // This is the only event whose handler can hand data back to the server. Removing the
            // null check here would turn an unhandled SafeToClose into a NullReferenceException on
            // the server's call instead of a silent return.
            if ((this.m_SafeToCloseDelegate != null))
            {
                // The two values are passed by reference, so whatever the handler writes into them
                // goes back to the server when this method returns. With no handler set, the
                // server gets back exactly the values it passed in. A handler must therefore leave
                // a value untouched unless it means to change what the server sees.
                this.m_SafeToCloseDelegate(ref result, ref UserInformed);
            }
        }

        /// <summary>
        /// ProductPurged イベントの発生イベントを受信します.
        /// </summary>
        public void ProductPurged()
        {
            if ((this.m_ProductPurgedDelegate != null))
            {
                this.m_ProductPurgedDelegate();
            }
        }

        /// <summary>
        /// ProductRemoved イベントの発生イベントを受信します.
        /// </summary>
        public void ProductRemoved()
        {
            if ((this.m_ProductRemovedDelegate != null))
            {
                this.m_ProductRemovedDelegate();
            }
        }

        /// <summary>
        /// ProductRestored イベントの発生イベントを受信します.
        /// </summary>
        public void ProductRestored()
        {
            if ((this.m_ProductRestoredDelegate != null))
            {
                this.m_ProductRestoredDelegate();
            }
        }

        /// <summary>
        /// ProductUpdated イベントの発生イベントを受信します.
        /// </summary>
        public void ProductUpdated()
        {
            if ((this.m_ProductUpdatedDelegate != null))
            {
                this.m_ProductUpdatedDelegate();
            }
        }

        /// <summary>
        /// ProductAdded イベントの発生イベントを受信します.
        /// </summary>
        public void ProductAdded()
        {
            if ((this.m_ProductAddedDelegate != null))
            {
                this.m_ProductAddedDelegate();
            }
        }

        /// <summary>
        /// ActionCategoriesUpdated イベントの発生イベントを受信します.
        /// </summary>
        public void ActionCategoriesUpdated()
        {
            if ((this.m_ActionCategoriesUpdatedDelegate != null))
            {
                this.m_ActionCategoriesUpdatedDelegate();
            }
        }

        /// <summary>
        /// ManufacturersUpdated イベントの発生イベントを受信します.
        /// </summary>
        public void ManufacturersUpdated()
        {
            if ((this.m_ManufacturersUpdatedDelegate != null))
            {
                this.m_ManufacturersUpdatedDelegate();
            }
        }

        /// <summary>
        /// ClientUpdated イベントの発生イベントを受信します.
        /// </summary>
        public void ClientUpdated()
        {
            if ((this.m_ClientUpdatedDelegate != null))
            {
                this.m_ClientUpdatedDelegate();
            }
        }

        /// <summary>
        /// UserUpdated イベントの発生イベントを受信します.
        /// </summary>
        public void UserUpdated()
        {
            if ((this.m_UserUpdatedDelegate != null))
            {
                this.m_UserUpdatedDelegate();
            }
        }

        /// <summary>
        /// ProductFilterChanged イベントの発生イベントを受信します.
        /// </summary>
        public void ProductFilterChanged()
        {
            if ((this.m_ProductFilterChangedDelegate != null))
            {
                this.m_ProductFilterChangedDelegate();
            }
        }

        /// <summary>
        /// ModuleFilterChanged イベントの発生イベントを受信します.
        /// </summary>
        public void ModuleFilterChanged()
        {
            if ((this.m_ModuleFilterChangedDelegate != null))
            {
                this.m_ModuleFilterChangedDelegate();
            }
        }

        /// <summary>
        /// LanguageChanged イベントの発生イベントを受信します.
        /// </summary>
        public void LanguageChanged(int lID)
        {
            if ((this.m_LanguageChangedDelegate != null))
            {
                // Only the language ID is passed.
                this.m_LanguageChangedDelegate(lID);
            }
        }

        /// <summary>
        /// SessionRemoved イベントの発生イベントを受信します.
        /// </summary>
        public void SessionRemoved(int SessionIndex)
        {
            if ((this.m_SessionRemovedDelegate != null))
            {
                // The plain session events pass only the session index. The SessionAddedID and
                // SessionRemovedID forms also pass the session ID.
                this.m_SessionRemovedDelegate(SessionIndex);
            }
        }

        /// <summary>
        /// ActionUpdated イベントの発生イベントを受信します.
        /// </summary>
        public void ActionUpdated(int SessionIndex, int ActionIndex)
        {
            if ((this.m_ActionUpdatedDelegate != null))
            {
                // The plain form carries only the session and action indexes. A listener that needs
                // the IDs must subscribe to ActionUpdatedID instead.
                this.m_ActionUpdatedDelegate(SessionIndex, ActionIndex);
            }
        }

        /// <summary>
        /// ActionRestored イベントの発生イベントを受信します.
        /// </summary>
        public void ActionRestored(int SessionIndex, int ActionIndex)
        {
            if ((this.m_ActionRestoredDelegate != null))
            {
                this.m_ActionRestoredDelegate(SessionIndex, ActionIndex);
            }
        }

        /// <summary>
        /// ActionRemoved イベントの発生イベントを受信します.
        /// </summary>
        public void ActionRemoved(int SessionIndex, int ActionIndex)
        {
            if ((this.m_ActionRemovedDelegate != null))
            {
                this.m_ActionRemovedDelegate(SessionIndex, ActionIndex);
            }
        }

        /// <summary>
        /// ActionAdded イベントの発生イベントを受信します.
        /// </summary>
        public void ActionAdded(int SessionIndex, int ActionIndex)
        {
            if ((this.m_ActionAddedDelegate != null))
            {
                this.m_ActionAddedDelegate(SessionIndex, ActionIndex);
            }
        }

        /// <summary>
        /// SessionAdded イベントの発生イベントを受信します.
        /// </summary>
        public void SessionAdded(int SessionIndex)
        {
            if ((this.m_SessionAddedDelegate != null))
            {
                this.m_SessionAddedDelegate(SessionIndex);
            }
        }

        /// <summary>
        /// SessionFilterChanged イベントの発生イベントを受信します.
        /// </summary>
        public void SessionFilterChanged()
        {
            if ((this.m_SessionFilterChangedDelegate != null))
            {
                // This event has no arguments and, like the other filter events, only signals that
                // a filter changed. The new filter has to be read from the server.
                this.m_SessionFilterChangedDelegate();
            }
        }

        /// <summary>
        /// DModuleServerEvents_SinkHelper の新しいインスタンスを初期化します.
        /// </summary>
        internal DModuleServerEvents_SinkHelper()
        {
            // Zero means this instance holds no connection cookie yet. The value is kept here so
            // the same connection can later be identified when it is released.
            this.m_dwCookie = 0;
            // Each handler starts as null, so every notification is ignored until a handler is
            // assigned to its field. Assignments made after construction take effect on the next
            // notification, because each receiver method reads the field at call time.
            this.m_UnBoundActionUpdatedIDDelegate = null;
            this.m_UnBoundActionAddedIDDelegate = null;
            this.m_UnBoundActionPurgedIDDelegate = null;
            this.m_UnBoundActionRestoredIDDelegate = null;
            this.m_UnBoundActionRemovedIDDelegate = null;
            this.m_SessionRemovedIDDelegate = null;
            this.m_ActionUpdatedIDDelegate = null;
            this.m_ActionRestoredIDDelegate = null;
            this.m_ActionRemovedIDDelegate = null;
            this.m_ActionAddedIDDelegate = null;
            this.m_SessionAddedIDDelegate = null;
            this.m_EnableEtonaDeclinedDelegate = null;
            this.m_EtonaDisabledDelegate = null;
            this.m_EtonaEnabledDelegate = null;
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
            this.m_ActionCategoriesUpdatedDelegate = null;
            this.m_ManufacturersUpdatedDelegate = null;
            this.m_ClientUpdatedDelegate = null;
            this.m_UserUpdatedDelegate = null;
            this.m_ProductFilterChangedDelegate = null;
            this.m_ModuleFilterChangedDelegate = null;
            this.m_LanguageChangedDelegate = null;
            this.m_SessionRemovedDelegate = null;
            this.m_ActionUpdatedDelegate = null;
            this.m_ActionRestoredDelegate = null;
            this.m_ActionRemovedDelegate = null;
            this.m_ActionAddedDelegate = null;
            this.m_SessionAddedDelegate = null;
            this.m_SessionFilterChangedDelegate = null;
        }
    }
}
