#pragma warning disable 1591

namespace ModuleServer {
    
    
    /// <summary>
    ///Provides sink management functionality for the IModuleServerEvents connectable interface.
    ///</summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    internal sealed partial class IModuleServerEvents_EventProvider : IModuleServerEvents_Event, global::System.IDisposable {
        
        /// <summary>
        /// Set once by the constructor and never cleared, so Init can fetch the connection point
        /// again after every teardown.
        /// </summary>
        private global::System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One list shared by all event kinds, holding live sink helpers, each with one handler and
        /// its own advise cookie. It is null before the first add and again after the last removal,
        /// and the remove methods read null as a count of zero.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Also serves as the initialized flag: every add method calls Init while it is null.
        /// Remove methods set it back to null after releasing it along with the last helper.
        /// </summary>
        private global::System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Called only from add methods, under the instance lock, and only while m_ConnectionPoint
        /// is null. It fetches the connection point and replaces the list with a new empty one.
        /// </summary>
        private void Init() {
            // Out slot that receives the connection point looked up below.
            global::System.Runtime.InteropServices.UCOMIConnectionPoint pPoint = null;
            // Interface ID of the outgoing event interface, built from 16 bytes in the
            // Guid(byte[]) layout. FindConnectionPoint takes it by ref.
            global::System.Guid g = new global::System.Guid(new byte[] {
                        2,
                        173,
                        223,
                        8,
                        47,
                        29,
                        209,
                        17,
                        164,
                        104,
                        0,
                        192,
                        79,
                        194,
                        164,
                        192});
            // Asks the container for the connection point that matches that interface ID. Nothing
            // is stored until the call returns, so if it throws, both fields stay null and the
            // next add tries Init again.
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out pPoint);
            m_ConnectionPoint = pPoint;
            // The list is created together with the connection point, so an instance with no
            // subscribers holds neither.
            m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }
        
        /// <summary>
        ///Add a Event delegate to the list
        ///</summary>
        public void add_UnBoundActionUpdated(IModuleServerEvents_UnBoundActionUpdatedEventHandler New_UnBoundActionUpdatedDelegate) {
            // Locks on the instance itself, so all add and remove methods on this object run one
            // at a time and always see a matching connection point and list. Enter sits outside
            // the try, so Exit in the finally runs only when the lock is held.
            System.Threading.Monitor.Enter(this);
            try {
                // A null connection point means no handler has been added yet, or the last one was
                // removed. In both cases the list is null too, and Init must rebuild both before
                // Advise can be called.
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                // Each subscription gets its own helper, even when the same handler is added
                // twice, so each one is advised and removed on its own.
                IModuleServerEvents_SinkHelper oSink = new IModuleServerEvents_SinkHelper();
                // Receives the cookie from Advise. Unadvise later accepts only this cookie.
                int dwCookie = 0;
                // Registers the helper as a sink on the connection point. If Advise throws, the
                // helper is never stored, the list is unchanged and the finally releases the lock.
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                // Kept on the helper so the matching remove method can pass it to Unadvise.
                oSink.m_dwCookie = dwCookie;
                // Only this event's slot is assigned, and remove_UnBoundActionUpdated is the
                // method that reads this slot.
                oSink.m_UnBoundActionUpdatedDelegate = New_UnBoundActionUpdatedDelegate;
                // Appended only after Advise succeeded, so each list entry carries a cookie from a
                // completed Advise.
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                // Runs even when Init or Advise throws, so a failed add never leaves the instance
                // locked.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Remove a Event delegate from the list
        ///</summary>
        public void remove_UnBoundActionUpdated(IModuleServerEvents_UnBoundActionUpdatedEventHandler Old_UnBoundActionUpdatedDelegate) {
            // Uses the same instance lock as the add methods, so a remove cannot run between Init
            // and Advise.
            System.Threading.Monitor.Enter(this);
            try {
                // Takes the size before anything is removed. A null list, from never subscribing
                // or from a teardown, gives 0, so the loop is skipped and the call does nothing.
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                // Scans from index 0 and removes only the first match. Example: the same handler
                // added twice leaves two helpers, and one remove call takes out only the earlier
                // one.
                for (int i = 0; (i < count); i = (i + 1)) {
                    // Every entry was appended by an add method as this helper type, so the cast
                    // back from ArrayList's object entries holds.
                    IModuleServerEvents_SinkHelper oSink = ((IModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    // Delegate.Equals compares target and method, and the whole invocation list
                    // for combined delegates, so a newly built handler for the same method and
                    // object still matches. Helpers created by other events' add methods do not
                    // have this slot assigned by them.
                    if (((oSink.m_UnBoundActionUpdatedDelegate != null) 
                                && oSink.m_UnBoundActionUpdatedDelegate.Equals(Old_UnBoundActionUpdatedDelegate))) {
                        // The helper leaves the list before Unadvise runs. If Unadvise throws, the
                        // helper is already out of the list and the finally still releases the
                        // lock.
                        m_aEventSinkHelpers.RemoveAt(i);
                        // Detaches the sink using the cookie that the add method stored.
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        // count is the size before RemoveAt, so count > 1 means helpers for some
                        // event still remain and the connection point must stay. Example: with 3
                        // helpers, removing one sees count 3, breaks, and leaves 2.
                        if ((count > 1)) {
                            break;
                        }
                        else {
                            // count was 1, so the list is now empty, and the runtime callable
                            // wrapper's reference to the connection point is released.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            // Both fields return to null together, as before the first add, so the
                            // next add runs Init and fetches the connection point from the
                            // container again.
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        // Stops after the first match in either branch. The loop bound is the old
                        // count and RemoveAt shifts entries down, so going on would index past the
                        // shortened list, or into a null one.
                        break;
                    }
                }
            }
            finally {
                // Releases the lock whether or not a helper was found.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add a Event delegate to the list
        ///</summary>
        public void add_UnBoundActionAdded(IModuleServerEvents_UnBoundActionAddedEventHandler New_UnBoundActionAddedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // Whichever event is subscribed first triggers Init. Later adds for any event
                // reuse the same connection point.
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IModuleServerEvents_SinkHelper oSink = new IModuleServerEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                // Stored only in the UnBoundActionAdded slot, which remove_UnBoundActionAdded is
                // the one method to compare.
                oSink.m_UnBoundActionAddedDelegate = New_UnBoundActionAddedDelegate;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Remove a Event delegate from the list
        ///</summary>
        public void remove_UnBoundActionAdded(IModuleServerEvents_UnBoundActionAddedEventHandler Old_UnBoundActionAddedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // Example: no handler was ever added, so the list is null, count is 0, and this
                // call returns without touching the connection point.
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; (i < count); i = (i + 1)) {
                    IModuleServerEvents_SinkHelper oSink = ((IModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_UnBoundActionAddedDelegate != null) 
                                && oSink.m_UnBoundActionAddedDelegate.Equals(Old_UnBoundActionAddedDelegate))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        // Example: one UnBoundActionAdded helper and one UnBoundActionUpdated
                        // helper give count 2, so after this removal the connection stays open for
                        // the other helper.
                        if ((count > 1)) {
                            break;
                        }
                        else {
                            // The last helper of any event is gone, so the connection point's
                            // wrapper reference is dropped here.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add a Event delegate to the list
        ///</summary>
        public void add_UnBoundActionPurged(IModuleServerEvents_UnBoundActionPurgedEventHandler New_UnBoundActionPurgedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IModuleServerEvents_SinkHelper oSink = new IModuleServerEvents_SinkHelper();
                int dwCookie = 0;
                // Each Advise returns its own cookie, so two helpers for the same handler get two
                // cookies and two list entries.
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                oSink.m_UnBoundActionPurgedDelegate = New_UnBoundActionPurgedDelegate;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Remove a Event delegate from the list
        ///</summary>
        public void remove_UnBoundActionPurged(IModuleServerEvents_UnBoundActionPurgedEventHandler Old_UnBoundActionPurgedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; (i < count); i = (i + 1)) {
                    IModuleServerEvents_SinkHelper oSink = ((IModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    // A handler that was never added, or a null argument, finds no helper whose
                    // slot is non-null and equal, so the loop ends with nothing removed.
                    if (((oSink.m_UnBoundActionPurgedDelegate != null) 
                                && oSink.m_UnBoundActionPurgedDelegate.Equals(Old_UnBoundActionPurgedDelegate))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        else {
                            // Reached only when this helper was the only entry. Afterwards the
                            // object holds no connection point until another add runs Init.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add a Event delegate to the list
        ///</summary>
        public void add_UnBoundActionRestored(IModuleServerEvents_UnBoundActionRestoredEventHandler New_UnBoundActionRestoredDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // The check runs under the lock, so two threads adding the first handlers at once
                // cannot both run Init and overwrite each other's list.
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IModuleServerEvents_SinkHelper oSink = new IModuleServerEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                oSink.m_UnBoundActionRestoredDelegate = New_UnBoundActionRestoredDelegate;
                // Each successful add, for any event, grows the shared list by exactly one. Each
                // remove shrinks it by at most one.
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Remove a Event delegate from the list
        ///</summary>
        public void remove_UnBoundActionRestored(IModuleServerEvents_UnBoundActionRestoredEventHandler Old_UnBoundActionRestoredDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; (i < count); i = (i + 1)) {
                    IModuleServerEvents_SinkHelper oSink = ((IModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    // A helper added with a null handler for this event never matches here,
                    // because the test requires a non-null slot.
                    if (((oSink.m_UnBoundActionRestoredDelegate != null) 
                                && oSink.m_UnBoundActionRestoredDelegate.Equals(Old_UnBoundActionRestoredDelegate))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        else {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            // Nulling the list as well makes count read 0 on later removes, so
                            // they do nothing instead of using the released connection point.
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add a Event delegate to the list
        ///</summary>
        public void add_UnBoundActionRemoved(IModuleServerEvents_UnBoundActionRemovedEventHandler New_UnBoundActionRemovedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IModuleServerEvents_SinkHelper oSink = new IModuleServerEvents_SinkHelper();
                int dwCookie = 0;
                // The helper is registered before its handler slot is filled. Both steps happen
                // under the lock, and the helper joins the list only after both.
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                oSink.m_UnBoundActionRemovedDelegate = New_UnBoundActionRemovedDelegate;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Remove a Event delegate from the list
        ///</summary>
        public void remove_UnBoundActionRemoved(IModuleServerEvents_UnBoundActionRemovedEventHandler Old_UnBoundActionRemovedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; (i < count); i = (i + 1)) {
                    IModuleServerEvents_SinkHelper oSink = ((IModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    // The comparison uses delegate equality rather than reference identity, so a
                    // handler rebuilt from the same method and target still finds this helper.
                    if (((oSink.m_UnBoundActionRemovedDelegate != null) 
                                && oSink.m_UnBoundActionRemovedDelegate.Equals(Old_UnBoundActionRemovedDelegate))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        // Example trace: the list holds [A, B] and B's handler is removed. B is
                        // found at i = 1, then RemoveAt(1) and Unadvise run, count 2 > 1 breaks,
                        // and A stays advised.
                        if ((count > 1)) {
                            break;
                        }
                        else {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add a Event delegate to the list
        ///</summary>
        public void add_SafeToClose(IModuleServerEvents_SafeToCloseEventHandler New_SafeToCloseDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // After a full teardown by any remove method, this check sends the next
                // SafeToClose subscription back through Init, which fetches a connection point
                // from the stored container.
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IModuleServerEvents_SinkHelper oSink = new IModuleServerEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                // Only the SafeToClose slot of this new helper is assigned here.
                oSink.m_SafeToCloseDelegate = New_SafeToCloseDelegate;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Remove a Event delegate from the list
        ///</summary>
        public void remove_SafeToClose(IModuleServerEvents_SafeToCloseEventHandler Old_SafeToCloseDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // Read once before the loop. The loop never reads Count again, which is why each
                // match must break right after RemoveAt.
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; (i < count); i = (i + 1)) {
                    IModuleServerEvents_SinkHelper oSink = ((IModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_SafeToCloseDelegate != null) 
                                && oSink.m_SafeToCloseDelegate.Equals(Old_SafeToCloseDelegate))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        else {
                            // Runs when the last subscription of any event goes away, not only the
                            // last SafeToClose one.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add a Event delegate to the list
        ///</summary>
        public void add_ProductPurged(IModuleServerEvents_ProductPurgedEventHandler New_ProductPurgedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IModuleServerEvents_SinkHelper oSink = new IModuleServerEvents_SinkHelper();
                int dwCookie = 0;
                // If Advise throws, nothing is stored and the size of the list is unchanged.
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                oSink.m_ProductPurgedDelegate = New_ProductPurgedDelegate;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Remove a Event delegate from the list
        ///</summary>
        public void remove_ProductPurged(IModuleServerEvents_ProductPurgedEventHandler Old_ProductPurgedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; (i < count); i = (i + 1)) {
                    IModuleServerEvents_SinkHelper oSink = ((IModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    // Helpers for other events, such as ProductRemoved, are skipped because this
                    // method reads only the ProductPurged slot.
                    if (((oSink.m_ProductPurgedDelegate != null) 
                                && oSink.m_ProductPurgedDelegate.Equals(Old_ProductPurgedDelegate))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((count > 1)) {
                            // Other helpers remain, so the shared connection point and list are
                            // kept for them.
                            break;
                        }
                        else {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add a Event delegate to the list
        ///</summary>
        public void add_ProductRemoved(IModuleServerEvents_ProductRemovedEventHandler New_ProductRemovedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // Init reads the container stored by the constructor. If the constructor was given
                // null, the first add fails inside Init.
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IModuleServerEvents_SinkHelper oSink = new IModuleServerEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                oSink.m_ProductRemovedDelegate = New_ProductRemovedDelegate;
                // Appended at the end. Removes scan from index 0, so among identical handlers the
                // earliest one added is removed first.
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Remove a Event delegate from the list
        ///</summary>
        public void remove_ProductRemoved(IModuleServerEvents_ProductRemovedEventHandler Old_ProductRemovedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; (i < count); i = (i + 1)) {
                    IModuleServerEvents_SinkHelper oSink = ((IModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_ProductRemovedDelegate != null) 
                                && oSink.m_ProductRemovedDelegate.Equals(Old_ProductRemovedDelegate))) {
                        // The list entry is dropped first, and its cookie is still held in oSink
                        // for the Unadvise below.
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        else {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            // Cleared after the release so no later call uses the released
                            // wrapper. The next add gets a new one through Init.
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add a Event delegate to the list
        ///</summary>
        public void add_ProductRestored(IModuleServerEvents_ProductRestoredEventHandler New_ProductRestoredDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                // A new helper is made for every call, never shared between events or between
                // repeated adds of one handler.
                IModuleServerEvents_SinkHelper oSink = new IModuleServerEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                oSink.m_ProductRestoredDelegate = New_ProductRestoredDelegate;
                // This list entry links the handler to its cookie. The remove method can find the
                // cookie for Unadvise only through it.
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Remove a Event delegate from the list
        ///</summary>
        public void remove_ProductRestored(IModuleServerEvents_ProductRestoredEventHandler Old_ProductRestoredDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // Same snapshot rule as every remove method: a provider that was torn down or
                // never set up reports 0, and the call does nothing.
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; (i < count); i = (i + 1)) {
                    IModuleServerEvents_SinkHelper oSink = ((IModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_ProductRestoredDelegate != null) 
                                && oSink.m_ProductRestoredDelegate.Equals(Old_ProductRestoredDelegate))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        else {
                            // Example: adding one ProductRestored handler and then removing it
                            // gives count 1, so the connection point is released and both fields
                            // return to null.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add a Event delegate to the list
        ///</summary>
        public void add_ProductUpdated(IModuleServerEvents_ProductUpdatedEventHandler New_ProductUpdatedDelegate) {
            // Takes the same instance lock as every other add and remove method on this object.
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IModuleServerEvents_SinkHelper oSink = new IModuleServerEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                oSink.m_ProductUpdatedDelegate = New_ProductUpdatedDelegate;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Remove a Event delegate from the list
        ///</summary>
        public void remove_ProductUpdated(IModuleServerEvents_ProductUpdatedEventHandler Old_ProductUpdatedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // Example: five helpers across other events and none holding this handler gives
                // count 5. All five are checked, none match, and nothing changes.
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; (i < count); i = (i + 1)) {
                    IModuleServerEvents_SinkHelper oSink = ((IModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_ProductUpdatedDelegate != null) 
                                && oSink.m_ProductUpdatedDelegate.Equals(Old_ProductUpdatedDelegate))) {
                        // RemoveAt shifts later entries down by one, which is another reason the
                        // loop stops after this match.
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        else {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        // Common exit for both branches after the single removal.
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add a Event delegate to the list
        ///</summary>
        public void add_ProductAdded(IModuleServerEvents_ProductAddedEventHandler New_ProductAddedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IModuleServerEvents_SinkHelper oSink = new IModuleServerEvents_SinkHelper();
                int dwCookie = 0;
                // Advise writes the cookie into a local first, and the value is copied to the
                // helper only after Advise returns.
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                oSink.m_ProductAddedDelegate = New_ProductAddedDelegate;
                // From here on the helper counts toward every remove method's count, whichever
                // event those methods handle.
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Remove a Event delegate from the list
        ///</summary>
        public void remove_ProductAdded(IModuleServerEvents_ProductAddedEventHandler Old_ProductAddedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; (i < count); i = (i + 1)) {
                    IModuleServerEvents_SinkHelper oSink = ((IModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    // A match needs a non-null ProductAdded slot and delegate equality with the
                    // argument.
                    if (((oSink.m_ProductAddedDelegate != null) 
                                && oSink.m_ProductAddedDelegate.Equals(Old_ProductAddedDelegate))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        else {
                            // Marshal.ReleaseComObject decrements the runtime callable wrapper's
                            // reference count for the connection point object.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add a Event delegate to the list
        ///</summary>
        public void add_ProductFilterChanged(IModuleServerEvents_ProductFilterChangedEventHandler New_ProductFilterChangedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    // Leaves m_ConnectionPoint set when it succeeds, so it runs at most once
                    // between teardowns.
                    Init();
                }
                IModuleServerEvents_SinkHelper oSink = new IModuleServerEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                oSink.m_ProductFilterChangedDelegate = New_ProductFilterChangedDelegate;
                // ArrayList.Add does not check for duplicates, so the same handler can sit under
                // several helpers.
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Remove a Event delegate from the list
        ///</summary>
        public void remove_ProductFilterChanged(IModuleServerEvents_ProductFilterChangedEventHandler Old_ProductFilterChangedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; (i < count); i = (i + 1)) {
                    IModuleServerEvents_SinkHelper oSink = ((IModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_ProductFilterChangedDelegate != null) 
                                && oSink.m_ProductFilterChangedDelegate.Equals(Old_ProductFilterChangedDelegate))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        // Uses the cookie stored at add time to detach exactly this helper's
                        // advise.
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        // Example: the ProductFilterChanged helper is the only entry, so count is
                        // 1 and the else branch tears down the connection.
                        if ((count > 1)) {
                            break;
                        }
                        else {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add a Event delegate to the list
        ///</summary>
        public void add_ClientUpdated(IModuleServerEvents_ClientUpdatedEventHandler New_ClientUpdatedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IModuleServerEvents_SinkHelper oSink = new IModuleServerEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                // Assigned after Advise while the lock is held, so no other add or remove call on
                // this object sees the helper half built.
                oSink.m_ClientUpdatedDelegate = New_ClientUpdatedDelegate;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Remove a Event delegate from the list
        ///</summary>
        public void remove_ClientUpdated(IModuleServerEvents_ClientUpdatedEventHandler Old_ClientUpdatedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // A null list means the provider is in its initial or torn-down state.
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; (i < count); i = (i + 1)) {
                    IModuleServerEvents_SinkHelper oSink = ((IModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_ClientUpdatedDelegate != null) 
                                && oSink.m_ClientUpdatedDelegate.Equals(Old_ClientUpdatedDelegate))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        else {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            // After this, the provider's state matches a newly constructed one
                            // except that it keeps the container.
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add a Event delegate to the list
        ///</summary>
        public void add_UserUpdated(IModuleServerEvents_UserUpdatedEventHandler New_UserUpdatedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IModuleServerEvents_SinkHelper oSink = new IModuleServerEvents_SinkHelper();
                int dwCookie = 0;
                // Two adds for UserUpdated make two Advise calls on the same connection point, not
                // one shared sink.
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                oSink.m_UserUpdatedDelegate = New_UserUpdatedDelegate;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Remove a Event delegate from the list
        ///</summary>
        public void remove_UserUpdated(IModuleServerEvents_UserUpdatedEventHandler Old_UserUpdatedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; (i < count); i = (i + 1)) {
                    IModuleServerEvents_SinkHelper oSink = ((IModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_UserUpdatedDelegate != null) 
                                && oSink.m_UserUpdatedDelegate.Equals(Old_UserUpdatedDelegate))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        else {
                            // The provider is back in its initial state. A later add for any event
                            // sets it up again.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add a Event delegate to the list
        ///</summary>
        public void add_LanguageChanged(IModuleServerEvents_LanguageChangedEventHandler New_LanguageChangedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // Init is skipped when an earlier subscription, for any event, has already set up
                // the connection.
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IModuleServerEvents_SinkHelper oSink = new IModuleServerEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                oSink.m_LanguageChangedDelegate = New_LanguageChangedDelegate;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Remove a Event delegate from the list
        ///</summary>
        public void remove_LanguageChanged(IModuleServerEvents_LanguageChangedEventHandler Old_LanguageChangedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // The count includes helpers for every event, not only LanguageChanged.
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; (i < count); i = (i + 1)) {
                    IModuleServerEvents_SinkHelper oSink = ((IModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_LanguageChangedDelegate != null) 
                                && oSink.m_LanguageChangedDelegate.Equals(Old_LanguageChangedDelegate))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        // count > 1 only tests whether other helpers existed. It does not look at
                        // which events they serve.
                        if ((count > 1)) {
                            break;
                        }
                        else {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add a Event delegate to the list
        ///</summary>
        public void add_Close(IModuleServerEvents_CloseEventHandler New_CloseDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IModuleServerEvents_SinkHelper oSink = new IModuleServerEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                // remove_Close compares against this Close slot.
                oSink.m_CloseDelegate = New_CloseDelegate;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Remove a Event delegate from the list
        ///</summary>
        public void remove_Close(IModuleServerEvents_CloseEventHandler Old_CloseDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; (i < count); i = (i + 1)) {
                    IModuleServerEvents_SinkHelper oSink = ((IModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_CloseDelegate != null) 
                                && oSink.m_CloseDelegate.Equals(Old_CloseDelegate))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        else {
                            // Reached when the Close helper was the last entry in the shared list.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add a Event delegate to the list
        ///</summary>
        public void add_SessionRemoved(IModuleServerEvents_SessionRemovedEventHandler New_SessionRemovedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IModuleServerEvents_SinkHelper oSink = new IModuleServerEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                oSink.m_SessionRemovedDelegate = New_SessionRemovedDelegate;
                // The lock is still held, so the list and connection point are updated together
                // before any remove can see them.
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Remove a Event delegate from the list
        ///</summary>
        public void remove_SessionRemoved(IModuleServerEvents_SessionRemovedEventHandler Old_SessionRemovedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; (i < count); i = (i + 1)) {
                    IModuleServerEvents_SinkHelper oSink = ((IModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_SessionRemovedDelegate != null) 
                                && oSink.m_SessionRemovedDelegate.Equals(Old_SessionRemovedDelegate))) {
                        // Only the first helper whose SessionRemoved slot equals the argument is
                        // taken out.
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        else {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            // Nulling the list lets the next add tell, through the connection
                            // point check, that Init must run.
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add a Event delegate to the list
        ///</summary>
        public void add_ActionUpdated(IModuleServerEvents_ActionUpdatedEventHandler New_ActionUpdatedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                // Even a handler already subscribed to another event gets a separate helper and a
                // separate Advise here.
                IModuleServerEvents_SinkHelper oSink = new IModuleServerEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                oSink.m_ActionUpdatedDelegate = New_ActionUpdatedDelegate;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Remove a Event delegate from the list
        ///</summary>
        public void remove_ActionUpdated(IModuleServerEvents_ActionUpdatedEventHandler Old_ActionUpdatedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; (i < count); i = (i + 1)) {
                    IModuleServerEvents_SinkHelper oSink = ((IModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    // Both operands must pass: a null slot short-circuits before Equals is called.
                    if (((oSink.m_ActionUpdatedDelegate != null) 
                                && oSink.m_ActionUpdatedDelegate.Equals(Old_ActionUpdatedDelegate))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        else {
                            // Releases the connection point's wrapper once no helpers of any event
                            // remain.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add a Event delegate to the list
        ///</summary>
        public void add_ActionRestored(IModuleServerEvents_ActionRestoredEventHandler New_ActionRestoredDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IModuleServerEvents_SinkHelper oSink = new IModuleServerEvents_SinkHelper();
                int dwCookie = 0;
                // Each call to Advise adds one more sink registration on the connection point,
                // matched by exactly one Unadvise in the remove method.
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                oSink.m_ActionRestoredDelegate = New_ActionRestoredDelegate;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Remove a Event delegate from the list
        ///</summary>
        public void remove_ActionRestored(IModuleServerEvents_ActionRestoredEventHandler Old_ActionRestoredDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // Example: after one add_ActionRestored and one add_ActionAdded, count is 2.
                // Removing the ActionRestored handler keeps the connection for the other helper.
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; (i < count); i = (i + 1)) {
                    IModuleServerEvents_SinkHelper oSink = ((IModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_ActionRestoredDelegate != null) 
                                && oSink.m_ActionRestoredDelegate.Equals(Old_ActionRestoredDelegate))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        else {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add a Event delegate to the list
        ///</summary>
        public void add_ActionRemoved(IModuleServerEvents_ActionRemovedEventHandler New_ActionRemovedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IModuleServerEvents_SinkHelper oSink = new IModuleServerEvents_SinkHelper();
                int dwCookie = 0;
                // If this throws, the helper created above is not kept anywhere, and the list is
                // unchanged.
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                oSink.m_ActionRemovedDelegate = New_ActionRemovedDelegate;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Remove a Event delegate from the list
        ///</summary>
        public void remove_ActionRemoved(IModuleServerEvents_ActionRemovedEventHandler Old_ActionRemovedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; (i < count); i = (i + 1)) {
                    IModuleServerEvents_SinkHelper oSink = ((IModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_ActionRemovedDelegate != null) 
                                && oSink.m_ActionRemovedDelegate.Equals(Old_ActionRemovedDelegate))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        // Unadvise needs the cookie that the add method stored on this same
                        // helper.
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        else {
                            // Released only on the last removal, so earlier removals keep the
                            // connection point for the remaining helpers.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add a Event delegate to the list
        ///</summary>
        public void add_ActionAdded(IModuleServerEvents_ActionAddedEventHandler New_ActionAddedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // With an existing connection from any event, Init is skipped and the existing
                // list is appended to.
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IModuleServerEvents_SinkHelper oSink = new IModuleServerEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                oSink.m_ActionAddedDelegate = New_ActionAddedDelegate;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Remove a Event delegate from the list
        ///</summary>
        public void remove_ActionAdded(IModuleServerEvents_ActionAddedEventHandler Old_ActionAddedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; (i < count); i = (i + 1)) {
                    IModuleServerEvents_SinkHelper oSink = ((IModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_ActionAddedDelegate != null) 
                                && oSink.m_ActionAddedDelegate.Equals(Old_ActionAddedDelegate))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        // Example: three ActionAdded helpers for the same handler give count 3.
                        // One call removes the first and leaves two, so removing all three takes
                        // three calls.
                        if ((count > 1)) {
                            break;
                        }
                        else {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add a Event delegate to the list
        ///</summary>
        public void add_SessionAdded(IModuleServerEvents_SessionAddedEventHandler New_SessionAddedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IModuleServerEvents_SinkHelper oSink = new IModuleServerEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                // The SessionAdded slot is the one remove_SessionAdded later compares.
                oSink.m_SessionAddedDelegate = New_SessionAddedDelegate;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Remove a Event delegate from the list
        ///</summary>
        public void remove_SessionAdded(IModuleServerEvents_SessionAddedEventHandler Old_SessionAddedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                // Reads 0 after a teardown, so a second remove of an already removed handler does
                // nothing.
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; (i < count); i = (i + 1)) {
                    IModuleServerEvents_SinkHelper oSink = ((IModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_SessionAddedDelegate != null) 
                                && oSink.m_SessionAddedDelegate.Equals(Old_SessionAddedDelegate))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        else {
                            // The wrapper is released before the fields are nulled, while
                            // m_ConnectionPoint still refers to it.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add a Event delegate to the list
        ///</summary>
        public void add_ModuleFilterChanged(IModuleServerEvents_ModuleFilterChangedEventHandler New_ModuleFilterChangedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IModuleServerEvents_SinkHelper oSink = new IModuleServerEvents_SinkHelper();
                int dwCookie = 0;
                // Registration happens before the list is touched, so a failure here leaves the
                // list as it was.
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                oSink.m_ModuleFilterChangedDelegate = New_ModuleFilterChangedDelegate;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Remove a Event delegate from the list
        ///</summary>
        public void remove_ModuleFilterChanged(IModuleServerEvents_ModuleFilterChangedEventHandler Old_ModuleFilterChangedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; (i < count); i = (i + 1)) {
                    IModuleServerEvents_SinkHelper oSink = ((IModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_ModuleFilterChangedDelegate != null) 
                                && oSink.m_ModuleFilterChangedDelegate.Equals(Old_ModuleFilterChangedDelegate))) {
                        // RemoveAt(i) removes only this helper. Entries after i move down by one.
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        else {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            // After this, m_aEventSinkHelpers is null until an add runs Init
                            // again.
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Add a Event delegate to the list
        ///</summary>
        public void add_SessionFilterChanged(IModuleServerEvents_SessionFilterChangedEventHandler New_SessionFilterChangedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IModuleServerEvents_SinkHelper oSink = new IModuleServerEvents_SinkHelper();
                int dwCookie = 0;
                // This call shares the one connection point with every other event's helpers.
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                oSink.m_SessionFilterChangedDelegate = New_SessionFilterChangedDelegate;
                m_aEventSinkHelpers.Add(oSink);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        ///Remove a Event delegate from the list
        ///</summary>
        public void remove_SessionFilterChanged(IModuleServerEvents_SessionFilterChangedEventHandler Old_SessionFilterChangedDelegate) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; (i < count); i = (i + 1)) {
                    IModuleServerEvents_SinkHelper oSink = ((IModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                    if (((oSink.m_SessionFilterChangedDelegate != null) 
                                && oSink.m_SessionFilterChangedDelegate.Equals(Old_SessionFilterChangedDelegate))) {
                        m_aEventSinkHelpers.RemoveAt(i);
                        // This detaches only this helper's sink registration. Others on the same
                        // connection point stay advised.
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        else {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            // With both fields null, add methods run Init and remove methods do
                            // nothing until then.
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                // Runs whether a match was found, not found or failed during Unadvise.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Only stores the container, cast to the connection-point container interface. No
        /// connection point is fetched until the first add. An object that does not support that
        /// interface makes the cast throw InvalidCastException here. A null container passes the
        /// cast and fails later inside Init.
        /// </summary>
        public IModuleServerEvents_EventProvider(object container) {
            m_ConnectionPointContainer = ((global::System.Runtime.InteropServices.UCOMIConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Runs this class's Finalize directly, then tells the garbage collector not to call the
        /// finalizer again, so that cleanup runs once on Dispose.
        /// </summary>
        public void Dispose() {
            Finalize();
            // Comes after Finalize, so if Finalize throws, the object is not removed from
            // finalization and the finalizer can still run later.
            global::System.GC.SuppressFinalize(this);
        }
    }
}
#pragma warning restore 1591
