/*
 * Connects managed event subscriptions to a COM connection point. Each add_ method runs Init when
 * needed to find the connection point on the container given to the constructor, advises a new
 * DModuleServerEvents_SinkHelper that carries one handler, and records it in a shared list. Each
 * remove_ method scans that list for the first helper whose event-specific delegate field equals
 * the handler, unadvises it by cookie, and tears the connection point down when the list held only
 * that entry. Dispose unadvises whatever remains. m_ConnectionPoint and m_aEventSinkHelpers are
 * either both null or both set, and every method that changes them holds the monitor on this
 * instance. Many events come in pairs, such as ActionAdded and ActionAddedID, and each member uses
 * its own delegate field, so a subscription to one never satisfies a removal for the other.
 */
namespace ModuleServer
{
    
    
    /// <summary>
    /// Event provider for DModuleServerEvents. It turns each managed add_ or remove_ call into an
    /// Advise or Unadvise on one shared COM connection point, found through the container passed to
    /// the constructor. The connection point is looked up on the first subscription and released
    /// when the last sink is removed.
    /// </summary>
    internal sealed class DModuleServerEvents_EventProvider : ModuleServer.DModuleServerEvents_Event, global::System.IDisposable
    {
        
        /// <summary>
        /// Set once by the constructor and never released or replaced in this class. Init depends
        /// on it being non-null.
        /// </summary>
        private global::System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One entry per successful add_ call across all events. It is null before the first
        /// subscription and again after the last removal, and Init creates it together with
        /// m_ConnectionPoint.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// The single connection point shared by every subscription. null means no sink is advised,
        /// and the add_ methods use that as the signal to run Init.
        /// </summary>
        private global::System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the event connection point and starts a new helper list. Only called under the
        /// lock, and only while m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            // The null start value is never read. FindConnectionPoint assigns pCP through its out
            // parameter, and if that call throws, pCP is discarded along with the method.
            global::System.Runtime.InteropServices.UCOMIConnectionPoint pCP = null;
            // The Guid(byte[]) constructor needs exactly 16 bytes and throws ArgumentException
            // otherwise. The value is the interface ID of the event interface asked for from the
            // container. FindConnectionPoint only succeeds if the server exposes a connection
            // point for that exact ID.
            System.Guid g = new System.Guid( new byte[] { 
                    3,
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
            // FindConnectionPoint reports failure by throwing, and it runs before either field is
            // assigned. On failure, m_ConnectionPoint and m_aEventSinkHelpers both stay null, so
            // the next add_ call runs Init again instead of using a half-built state.
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
            // This is assigned only after the lookup returns, so a non-null m_ConnectionPoint
            // always comes with the list made on the next line. The add_ methods rely on that
            // pairing when they call m_aEventSinkHelpers.Add without a null check.
            m_ConnectionPoint = pCP;
            // The list is recreated on every Init, so it lives exactly as long as the connection
            // point it records cookies for.
            m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Subscribes handler to UnBoundActionUpdatedID. The handler gets its own sink and cookie,
        /// stored in m_UnBoundActionUpdatedIDDelegate. That field is separate from the one used by
        /// the UnBoundActionUpdated event.
        /// </summary>
        public void add_UnBoundActionUpdatedID(DModuleServerEvents_UnBoundActionUpdatedIDEventHandler handler)
        {
            // Every add_ and remove_ method locks this same object. Init, Advise and the list
            // update therefore never interleave across threads. Other code that locks on this
            // instance contends for the same monitor.
            global::System.Threading.Monitor.Enter(this);
            // Enter sits before try, so if acquiring the monitor fails, the finally block never
            // calls Exit for a monitor this thread does not hold.
            try
            {
                // The first subscription, or the first after the last removal, finds the
                // connection point here. Later calls reuse it.
                if ((m_ConnectionPoint == null))
                {
                    // Init runs while the monitor is held. Two threads making their first
                    // subscription at the same moment therefore cause only one
                    // FindConnectionPoint, and the second thread sees m_ConnectionPoint already
                    // set.
                    Init();
                }
                // Each subscription gets its own sink helper and its own Advise call, rather than
                // one sink shared by all handlers. Ten handlers mean ten connections on the
                // server's connection point.
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                // The 0 is never used when Advise succeeds, because Advise assigns pdwCookie
                // through its out parameter. When Advise fails, the local is dropped without being
                // read.
                int pdwCookie = 0;
                // Advise is called before the helper is stored. If Advise throws, the helper is
                // never added to the list and there is nothing to undo. The lazily found
                // connection point remains for later calls.
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                // The cookie is the only value Unadvise accepts for this connection, so it must be
                // stored on the helper that remove_ will later find.
                sinkHelper.m_dwCookie = pdwCookie;
                // The handler is attached only after Advise has returned. A callback delivered
                // between Advise and this line reaches a helper whose
                // m_UnBoundActionUpdatedIDDelegate is not yet set.
                sinkHelper.m_UnBoundActionUpdatedIDDelegate = handler;
                // Helpers stay in subscription order. remove_ scans from index 0, so among
                // duplicates the earliest subscription is detached first.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                // Exit runs in finally, so the lock is released even when Init or Advise throws.
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first sink whose m_UnBoundActionUpdatedIDDelegate equals handler. A handler
        /// attached only to UnBoundActionUpdated is not matched here.
        /// </summary>
        public void remove_UnBoundActionUpdatedID(DModuleServerEvents_UnBoundActionUpdatedIDEventHandler handler)
        {
            // This method holds the same monitor as every add_ method, so count, the list entries
            // and m_ConnectionPoint cannot change between the snapshot below and the RemoveAt.
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                // count is read once before the loop. This is sound only because the loop returns
                // right after its single RemoveAt, so the shrunken list is never indexed with the
                // old bound.
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                // If the list is empty or not made yet (before the first add_, after the last
                // remove_), no helper matches and the method only releases the lock. A handler that
                // was never added is ignored the same way.
                if ((index < count))
                {
                    // The do-while body runs only after the if has shown count > 0, so index 0 is
                    // never read from an empty list.
                    do 
                    {
                        // The cast holds for every stored entry, because each add_ method adds
                        // only a newly created DModuleServerEvents_SinkHelper.
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Each add_ method sets exactly one delegate field on its helper.
                        // The null test skips helpers that belong to other events before
                        // Equals is called on this field. Equals also matches a different delegate
                        // instance with the same target and method, so a handler rebuilt from the
                        // same method can unsubscribe.
                        if (((sinkHelper.m_UnBoundActionUpdatedIDDelegate != null) 
                                    && ((sinkHelper.m_UnBoundActionUpdatedIDDelegate == handler) 
                                        || sinkHelper.m_UnBoundActionUpdatedIDDelegate.Equals(handler))))
                        {
                            // The helper leaves the list before Unadvise runs. If Unadvise throws,
                            // the exception goes out through the finally block, and the list no
                            // longer holds that helper.
                            m_aEventSinkHelpers.RemoveAt(index);
                            // The local sinkHelper still refers to the removed entry, so its
                            // cookie can be read after RemoveAt without going back to the list.
                            pdwCookie = sinkHelper.m_dwCookie;
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            // count is the list size taken before RemoveAt, so count == 1 means
                            // the sink just removed was the last one. Example: with two sinks
                            // advised, the first remove sees count 2 and keeps the connection
                            // point; the second sees count 1 and tears it down.
                            if ((count == 1))
                            {
                                // Releases this provider's reference on the connection point
                                // wrapper. The container wrapper in m_ConnectionPointContainer is
                                // kept, so a later add_ can look the connection point up again.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Both fields go back to null together. The next add_ call then
                                // sees m_ConnectionPoint == null and runs Init, which creates a
                                // new connection point reference and a new empty list.
                                m_aEventSinkHelpers = null;
                            }
                            // Returns after the first match, so each call detaches at most one
                            // subscription. A handler added twice needs two remove calls before
                            // both of its sinks are unadvised.
                            return;
                        }
                        // This line is reached only for a helper that did not match. A match
                        // leaves by return, so index never advances over a slot that RemoveAt has
                        // shifted.
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                // A return from inside the loop also passes through this finally block. The
                // monitor is therefore released on the match path as well as when nothing matches.
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to UnBoundActionAddedID. Adding the same handler twice advises two
        /// sinks, so it runs twice per event.
        /// </summary>
        public void add_UnBoundActionAddedID(DModuleServerEvents_UnBoundActionAddedIDEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    // After a teardown by a remove_ method or by Dispose, this call finds a fresh
                    // connection point through the container and starts an empty list. The
                    // provider can be reused this way any number of times.
                    Init();
                }
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // Only remove_UnBoundActionAddedID reads the field written here. This subscription
                // is therefore invisible to remove_UnBoundActionAdded, even when the same handler
                // was passed to both events.
                sinkHelper.m_UnBoundActionAddedIDDelegate = handler;
                // The list grows by one for each successful add_ call of any event. After three
                // such calls, a remove_ method reads count as 3.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches one UnBoundActionAddedID sink matching handler. When that sink was the last one
        /// of any event, the shared connection point is released.
        /// </summary>
        public void remove_UnBoundActionAddedID(DModuleServerEvents_UnBoundActionAddedIDEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Example: one UnBoundActionAddedID sink at index 2, with two sinks of
                        // other events before it. The field tested here is written only by
                        // add_UnBoundActionAddedID, so the scan passes indexes 0 and 1, matches at
                        // index 2, and stops there.
                        if (((sinkHelper.m_UnBoundActionAddedIDDelegate != null) 
                                    && ((sinkHelper.m_UnBoundActionAddedIDDelegate == handler) 
                                        || sinkHelper.m_UnBoundActionAddedIDDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            // count == 1 is decided for the whole list. Removing the only
                            // UnBoundActionAddedID sink while any other event still has a sink
                            // keeps the connection point open.
                            if ((count == 1))
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // After RemoveAt, index names the helper that followed the removed
                            // one. Returning here means that shifted entry is never tested in this
                            // call.
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to UnBoundActionPurgedID. If Init or Advise throws, the lock is
        /// released and the list is unchanged.
        /// </summary>
        public void add_UnBoundActionPurgedID(DModuleServerEvents_UnBoundActionPurgedIDEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                // A non-null m_ConnectionPoint means an earlier add_ of some event already ran
                // Init. Only the first subscription after an idle state pays for the
                // FindConnectionPoint call.
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                // Advise is given the helper as the sink object. The connection and its cookie
                // therefore belong to the helper, not to the handler delegate.
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // Only m_UnBoundActionPurgedIDDelegate is written on this helper. The
                // UnBoundActionPurged event has its own field and its own remove_ method.
                sinkHelper.m_UnBoundActionPurgedIDDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first UnBoundActionPurgedID sink equal to handler. Calls with no match
        /// change nothing.
        /// </summary>
        public void remove_UnBoundActionPurgedID(DModuleServerEvents_UnBoundActionPurgedIDEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // For a null handler, neither comparison succeeds, because the stored
                        // field is already known to be non-null at this point. A call with null
                        // therefore scans the whole list and changes nothing.
                        if (((sinkHelper.m_UnBoundActionPurgedIDDelegate != null) 
                                    && ((sinkHelper.m_UnBoundActionPurgedIDDelegate == handler) 
                                        || sinkHelper.m_UnBoundActionPurgedIDDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            // Unadvise is given the cookie that this helper's own Advise returned.
                            // That disconnects this subscription and no other.
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            if ((count == 1))
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to UnBoundActionRestoredID through a new sink and cookie on the
        /// shared connection point.
        /// </summary>
        public void add_UnBoundActionRestoredID(DModuleServerEvents_UnBoundActionRestoredIDEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                // A new helper is created on every call, even for a handler that is already
                // subscribed. A helper is never reused after its removal.
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_UnBoundActionRestoredIDDelegate = handler;
                // Every entry stored here carries one cookie from an Advise that returned
                // normally. That is the cookie a remove_ method or Dispose later passes to
                // Unadvise.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches one UnBoundActionRestoredID sink. Matching uses only
        /// m_UnBoundActionRestoredIDDelegate, so sinks of other events with the same handler stay
        /// advised.
        /// </summary>
        public void remove_UnBoundActionRestoredID(DModuleServerEvents_UnBoundActionRestoredIDEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_UnBoundActionRestoredIDDelegate != null) 
                                    && ((sinkHelper.m_UnBoundActionRestoredIDDelegate == handler) 
                                        || sinkHelper.m_UnBoundActionRestoredIDDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            // If the Unadvise above throws, this check is never reached. With
                            // count 1, the list is then left empty while m_ConnectionPoint stays
                            // set, and the next add_ reuses that connection point without running
                            // Init.
                            if ((count == 1))
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        // Trace with count 2 and no match: index 0 fails and index becomes 1.
                        // Since 1 < 2, index 1 is tested and fails, index becomes 2, and the while
                        // test ends the loop with nothing changed.
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to UnBoundActionRemovedID. This separate event has its own delegate
        /// field, distinct from UnBoundActionRemoved.
        /// </summary>
        public void add_UnBoundActionRemovedID(DModuleServerEvents_UnBoundActionRemovedIDEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                // The helper must exist before Advise because it is the sink being connected. If
                // Advise then throws, nothing else refers to it and it is discarded.
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // Writing m_UnBoundActionRemovedIDDelegate, not m_UnBoundActionRemovedDelegate,
                // ties this subscription to remove_UnBoundActionRemovedID. Calling
                // remove_UnBoundActionRemoved with the same handler leaves it advised.
                sinkHelper.m_UnBoundActionRemovedIDDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first UnBoundActionRemovedID sink equal to handler, then unadvises it by
        /// its stored cookie.
        /// </summary>
        public void remove_UnBoundActionRemovedID(DModuleServerEvents_UnBoundActionRemovedIDEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_UnBoundActionRemovedIDDelegate != null) 
                                    && ((sinkHelper.m_UnBoundActionRemovedIDDelegate == handler) 
                                        || sinkHelper.m_UnBoundActionRemovedIDDelegate.Equals(handler))))
                        {
                            // RemoveAt shifts every later helper down by one place. The return
                            // below means those shifted positions are never indexed in this call.
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            if ((count == 1))
                            {
                                // The wrapper is released only after the last Unadvise on it, so
                                // nothing later in this method calls through the released
                                // reference.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to SessionRemovedID, which is kept apart from SessionRemoved.
        /// </summary>
        public void add_SessionRemovedID(DModuleServerEvents_SessionRemovedIDEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // A null handler is stored as given. The sink is advised and listed with
                // m_SessionRemovedIDDelegate null, the null test in remove_SessionRemovedID never
                // matches it, and only Dispose unadvises that sink.
                sinkHelper.m_SessionRemovedIDDelegate = handler;
                // Storing the helper is the last step. The list therefore never holds a helper
                // whose cookie or delegate field this method has not yet written.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches one SessionRemovedID sink. A handler subscribed twice stays attached once after
        /// a single call.
        /// </summary>
        public void remove_SessionRemovedID(DModuleServerEvents_SessionRemovedIDEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        // sinkHelper is reassigned on each pass. After a match, it is the only
                        // reference this method keeps to the removed helper.
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_SessionRemovedIDDelegate != null) 
                                    && ((sinkHelper.m_SessionRemovedIDDelegate == handler) 
                                        || sinkHelper.m_SessionRemovedIDDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            // Teardown depends on the size of the whole list, not on how many
                            // SessionRemovedID sinks exist. Removing the only SessionRemovedID
                            // sink while a SessionRemoved sink is listed leaves the connection
                            // point open.
                            if ((count == 1))
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to ActionUpdatedID. The first subscription of any event triggers
        /// Init.
        /// </summary>
        public void add_ActionUpdatedID(DModuleServerEvents_ActionUpdatedIDEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                // The check and Init both happen under the monitor. No other thread can see
                // m_ConnectionPoint set while m_aEventSinkHelpers is still null.
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                // The cookie is stored as an opaque value. This class never computes with it and
                // only hands it back to Unadvise on the same connection point.
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_ActionUpdatedIDDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first ActionUpdatedID sink whose delegate equals handler.
        /// </summary>
        public void remove_ActionUpdatedID(DModuleServerEvents_ActionUpdatedIDEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // For a multicast handler, Equals requires the same invocation list.
                        // Passing only one part of a combined delegate that was added therefore
                        // does not match the stored delegate.
                        if (((sinkHelper.m_ActionUpdatedIDDelegate != null) 
                                    && ((sinkHelper.m_ActionUpdatedIDDelegate == handler) 
                                        || sinkHelper.m_ActionUpdatedIDDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            // Unadvise runs while the monitor is held. A concurrent add_ cannot
                            // start an Advise on this connection point until this disconnect has
                            // returned.
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            if ((count == 1))
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to ActionRestoredID with a dedicated sink helper.
        /// </summary>
        public void add_ActionRestoredID(DModuleServerEvents_ActionRestoredIDEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                // Advise runs while the monitor is held. Other threads calling any add_ or remove_
                // on this provider wait until this COM call returns.
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // Every add_ method creates the same DModuleServerEvents_SinkHelper type. The only
                // per-event difference in what this method stores is that it writes
                // m_ActionRestoredIDDelegate.
                sinkHelper.m_ActionRestoredIDDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches one ActionRestoredID sink. A removal that leaves no sinks at all releases the
        /// connection point.
        /// </summary>
        public void remove_ActionRestoredID(DModuleServerEvents_ActionRestoredIDEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                // count is the total number of sinks across all events, not just ActionRestoredID
                // sinks. That is why the scan may visit helpers that can never match here.
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_ActionRestoredIDDelegate != null) 
                                    && ((sinkHelper.m_ActionRestoredIDDelegate == handler) 
                                        || sinkHelper.m_ActionRestoredIDDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            // Worked trace: one ActionRestoredID sink and one ActionRestored sink
                            // give count 2. Removing the ActionRestoredID sink keeps the point
                            // open; removing the ActionRestored sink afterwards sees count 1 and
                            // releases it.
                            if ((count == 1))
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to ActionRemovedID, stored in m_ActionRemovedIDDelegate.
        /// </summary>
        public void add_ActionRemovedID(DModuleServerEvents_ActionRemovedIDEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                // Each Advise returns its own cookie. Two subscriptions of the same handler are
                // kept as two helpers with separate m_dwCookie values and can be unadvised one at
                // a time.
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_ActionRemovedIDDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first ActionRemovedID sink equal to handler. Sinks for ActionRemoved are
        /// never matched here.
        /// </summary>
        public void remove_ActionRemovedID(DModuleServerEvents_ActionRemovedIDEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                // With a null list, the snapshot is 0. This also keeps the method from touching
                // m_ConnectionPoint, which is null in that state, anywhere below.
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_ActionRemovedIDDelegate != null) 
                                    && ((sinkHelper.m_ActionRemovedIDDelegate == handler) 
                                        || sinkHelper.m_ActionRemovedIDDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            if ((count == 1))
                            {
                                // ReleaseComObject returns the wrapper's remaining reference
                                // count. That value is ignored, and the field is cleared either
                                // way.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to ActionAddedID through a new Advise call.
        /// </summary>
        public void add_ActionAddedID(DModuleServerEvents_ActionAddedIDEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                // If the server rejects the sink, Advise throws before m_dwCookie or
                // m_ActionAddedIDDelegate are written, and the partly built helper is dropped.
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_ActionAddedIDDelegate = handler;
                // Through the list, the helper, its handler and the handler's target object stay
                // reachable. This lasts until a matching remove_ActionAddedID or Dispose drops the
                // helper.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches one ActionAddedID sink by its cookie.
        /// </summary>
        public void remove_ActionAddedID(DModuleServerEvents_ActionAddedIDEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                // count bounds the scan. In a list of five helpers with no ActionAddedID sink, all
                // five are tested and none is removed.
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_ActionAddedIDDelegate != null) 
                                    && ((sinkHelper.m_ActionAddedIDDelegate == handler) 
                                        || sinkHelper.m_ActionAddedIDDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            // Each call unadvises exactly one cookie. Other ActionAddedID sinks
                            // with the same handler keep their own cookies and stay connected.
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            if ((count == 1))
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to SessionAddedID, stored in m_SessionAddedIDDelegate.
        /// </summary>
        public void add_SessionAddedID(DModuleServerEvents_SessionAddedIDEventHandler handler)
        {
            // Monitor is reentrant. A thread that already holds this instance's monitor enters
            // again here without blocking.
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // The SessionAdded event uses m_SessionAddedDelegate instead. A handler subscribed
                // to both events occupies two helpers and two connections.
                sinkHelper.m_SessionAddedIDDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first SessionAddedID sink equal to handler.
        /// </summary>
        public void remove_SessionAddedID(DModuleServerEvents_SessionAddedIDEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Example: a handler added to SessionAddedID at positions 0 and 4 is
                        // matched at position 0 first. The entry at 4 then moves to 3, and the
                        // next call finds it there.
                        if (((sinkHelper.m_SessionAddedIDDelegate != null) 
                                    && ((sinkHelper.m_SessionAddedIDDelegate == handler) 
                                        || sinkHelper.m_SessionAddedIDDelegate.Equals(handler))))
                        {
                            // Because the entry leaves the list first, no later remove_ scan or
                            // Dispose tries to disconnect this cookie again, even if the Unadvise
                            // below throws.
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            if ((count == 1))
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to EnableEtonaDeclined with its own sink and cookie.
        /// </summary>
        public void add_EnableEtonaDeclined(DModuleServerEvents_EnableEtonaDeclinedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                // The connection point is looked up without regard to which event is being
                // subscribed, because one Init serves every event handled here.
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                // If Advise fails, m_aEventSinkHelpers stays exactly as it was. The list size then
                // still equals the number of cookies this provider holds.
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // The handler is held by its own helper, not combined into a multicast delegate
                // field. Adding two handlers to EnableEtonaDeclined therefore produces two
                // separate connections rather than one combined delegate.
                sinkHelper.m_EnableEtonaDeclinedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches one EnableEtonaDeclined sink matching handler.
        /// </summary>
        public void remove_EnableEtonaDeclined(DModuleServerEvents_EnableEtonaDeclinedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Only m_EnableEtonaDeclinedDelegate is tested. Helpers created by
                        // add_EtonaEnabled or add_EtonaDisabled are passed over even when they
                        // hold the same handler.
                        if (((sinkHelper.m_EnableEtonaDeclinedDelegate != null) 
                                    && ((sinkHelper.m_EnableEtonaDeclinedDelegate == handler) 
                                        || sinkHelper.m_EnableEtonaDeclinedDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            // Once this branch has run, both fields are null, and a later Dispose
                            // finds nothing to unadvise.
                            if ((count == 1))
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to EtonaDisabled.
        /// </summary>
        public void add_EtonaDisabled(DModuleServerEvents_EtonaDisabledEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                // One shared connection point serves EtonaDisabled and every other event.
                // Whichever event is subscribed first after an idle state triggers the lookup.
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // Only this field marks the helper as an EtonaDisabled subscription.
                // remove_EtonaDisabled compares the handler against this field alone.
                sinkHelper.m_EtonaDisabledDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first EtonaDisabled sink equal to handler. Sinks for EtonaEnabled are left
        /// alone.
        /// </summary>
        public void remove_EtonaDisabled(DModuleServerEvents_EtonaDisabledEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_EtonaDisabledDelegate != null) 
                                    && ((sinkHelper.m_EtonaDisabledDelegate == handler) 
                                        || sinkHelper.m_EtonaDisabledDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            // Unadvise takes the cookie just read. Any failure from the server
                            // comes out of this call as an exception and leaves through the
                            // finally block.
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            if ((count == 1))
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Clearing the list drops the last references this provider held
                                // to removed helpers. A later Init creates a new list rather than
                                // reusing this one.
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to EtonaEnabled.
        /// </summary>
        public void add_EtonaEnabled(DModuleServerEvents_EtonaEnabledEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                // Each call has its own pdwCookie. Only the value copied into the helper outlives
                // the call.
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // EtonaEnabled and EtonaDisabled are separate events with separate fields. A
                // handler subscribed to both must be removed from each.
                sinkHelper.m_EtonaEnabledDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first EtonaEnabled sink equal to handler.
        /// </summary>
        public void remove_EtonaEnabled(DModuleServerEvents_EtonaEnabledEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                // Snapshot example: with EtonaEnabled, EtonaDisabled and SafeToClose each
                // subscribed once, count is 3. Removing the EtonaEnabled sink leaves two entries
                // and keeps the connection point.
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_EtonaEnabledDelegate != null) 
                                    && ((sinkHelper.m_EtonaEnabledDelegate == handler) 
                                        || sinkHelper.m_EtonaEnabledDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            if ((count == 1))
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to UnBoundActionUpdated, the counterpart of UnBoundActionUpdatedID
        /// with its own delegate field.
        /// </summary>
        public void add_UnBoundActionUpdated(DModuleServerEvents_UnBoundActionUpdatedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                // Init runs at most once per idle period. After the first add_ of any event, every
                // later add_ until the final removal goes straight to creating the helper.
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // This field differs from the one add_UnBoundActionUpdatedID writes. Handlers for
                // the two events are therefore tracked and removed independently.
                sinkHelper.m_UnBoundActionUpdatedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches one UnBoundActionUpdated sink. UnBoundActionUpdatedID subscriptions are not
        /// matched.
        /// </summary>
        public void remove_UnBoundActionUpdated(DModuleServerEvents_UnBoundActionUpdatedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                // The ternary guards the Count read. After a teardown, m_aEventSinkHelpers is
                // null, and reading Count directly would throw NullReferenceException.
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_UnBoundActionUpdatedDelegate != null) 
                                    && ((sinkHelper.m_UnBoundActionUpdatedDelegate == handler) 
                                        || sinkHelper.m_UnBoundActionUpdatedDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            // If Unadvise throws, the helper is already out of the list, so
                            // Dispose does not retry this cookie later.
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            if ((count == 1))
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to UnBoundActionAdded.
        /// </summary>
        public void add_UnBoundActionAdded(DModuleServerEvents_UnBoundActionAddedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                // Advise may call into the server. The monitor stays held for the whole call, so
                // every subscription change on this provider waits behind it.
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // Subscribing one handler to UnBoundActionAdded and to UnBoundActionAddedID gives
                // two helpers, each with a different delegate field set, and two cookies.
                sinkHelper.m_UnBoundActionAddedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first UnBoundActionAdded sink equal to handler.
        /// </summary>
        public void remove_UnBoundActionAdded(DModuleServerEvents_UnBoundActionAddedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Reference equality is checked first. That settles the common case,
                        // removing the very delegate instance that was added, without calling
                        // Equals.
                        if (((sinkHelper.m_UnBoundActionAddedDelegate != null) 
                                    && ((sinkHelper.m_UnBoundActionAddedDelegate == handler) 
                                        || sinkHelper.m_UnBoundActionAddedDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            if ((count == 1))
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to UnBoundActionPurged.
        /// </summary>
        public void add_UnBoundActionPurged(DModuleServerEvents_UnBoundActionPurgedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_UnBoundActionPurgedDelegate = handler;
                // Worked count: starting idle, add_UnBoundActionPurged followed by add_SafeToClose
                // leaves two entries. Init ran only for the first of these calls.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first UnBoundActionPurged sink equal to handler.
        /// </summary>
        public void remove_UnBoundActionPurged(DModuleServerEvents_UnBoundActionPurgedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                // Right after a teardown or Dispose, the list is null. A late
                // remove_UnBoundActionPurged then reads count 0 and returns without touching the
                // connection point.
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_UnBoundActionPurgedDelegate != null) 
                                    && ((sinkHelper.m_UnBoundActionPurgedDelegate == handler) 
                                        || sinkHelper.m_UnBoundActionPurgedDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            if ((count == 1))
                            {
                                // The connection point is released only here, in the other remove_
                                // methods, and in Dispose. The add_ methods never call
                                // ReleaseComObject, even when Advise fails.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to UnBoundActionRestored.
        /// </summary>
        public void add_UnBoundActionRestored(DModuleServerEvents_UnBoundActionRestoredEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // The delegate is kept as given. A multicast handler is stored whole and receives
                // the event through one connection.
                sinkHelper.m_UnBoundActionRestoredDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first UnBoundActionRestored sink equal to handler.
        /// </summary>
        public void remove_UnBoundActionRestored(DModuleServerEvents_UnBoundActionRestoredEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_UnBoundActionRestoredDelegate != null) 
                                    && ((sinkHelper.m_UnBoundActionRestoredDelegate == handler) 
                                        || sinkHelper.m_UnBoundActionRestoredDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            // pdwCookie only copies m_dwCookie for the Unadvise call. The helper
                            // keeps its own copy, which is not used again once the helper has left
                            // the list.
                            pdwCookie = sinkHelper.m_dwCookie;
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            if ((count == 1))
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to UnBoundActionRemoved.
        /// </summary>
        public void add_UnBoundActionRemoved(DModuleServerEvents_UnBoundActionRemovedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // Sinks for UnBoundActionRemoved carry m_UnBoundActionRemovedDelegate only. The
                // UnBoundActionRemovedID methods neither match these sinks nor change them.
                sinkHelper.m_UnBoundActionRemovedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first UnBoundActionRemoved sink equal to handler.
        /// </summary>
        public void remove_UnBoundActionRemoved(DModuleServerEvents_UnBoundActionRemovedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_UnBoundActionRemovedDelegate != null) 
                                    && ((sinkHelper.m_UnBoundActionRemovedDelegate == handler) 
                                        || sinkHelper.m_UnBoundActionRemovedDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            if ((count == 1))
                            {
                                // Release happens only when count was 1. With UnBoundActionRemoved
                                // sinks from two handlers, removing the first keeps the point open
                                // and removing the second releases it.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to SafeToClose with a dedicated sink.
        /// </summary>
        public void add_SafeToClose(DModuleServerEvents_SafeToCloseEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_SafeToCloseDelegate = handler;
                // The helper is appended at the end. Its position matters only for the order in
                // which remove_ methods scan the list and Dispose unadvises it.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches one SafeToClose sink. The handler stops receiving SafeToClose only after each
        /// of its subscriptions is removed.
        /// </summary>
        public void remove_SafeToClose(DModuleServerEvents_SafeToCloseEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                // The snapshot is taken inside the lock. Another thread's add_SafeToClose either
                // finishes before it or waits until this call has left through finally.
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_SafeToCloseDelegate != null) 
                                    && ((sinkHelper.m_SafeToCloseDelegate == handler) 
                                        || sinkHelper.m_SafeToCloseDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            if ((count == 1))
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to ProductPurged.
        /// </summary>
        public void add_ProductPurged(DModuleServerEvents_ProductPurgedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                // Advise below dereferences m_ConnectionPoint and would throw
                // NullReferenceException if Init were skipped while the field is null. Every add_
                // method needs this test before its Advise.
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // ProductPurged subscriptions are recognised later only through
                // m_ProductPurgedDelegate. The remove_ methods for ProductRemoved and
                // ProductRestored never read this field.
                sinkHelper.m_ProductPurgedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first ProductPurged sink equal to handler.
        /// </summary>
        public void remove_ProductPurged(DModuleServerEvents_ProductPurgedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Worked case: list [SafeToClose sink, ProductPurged sink with H,
                        // ProductPurged sink with H]. remove_ProductPurged(H) skips index 0 and
                        // removes index 1, and the third entry moves to index 1 for the next call.
                        if (((sinkHelper.m_ProductPurgedDelegate != null) 
                                    && ((sinkHelper.m_ProductPurgedDelegate == handler) 
                                        || sinkHelper.m_ProductPurgedDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            if ((count == 1))
                            {
                                // This is reached only when the ProductPurged sink just removed
                                // was the sole entry. The released wrapper must not be used again,
                                // so the next line clears the field.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to ProductRemoved.
        /// </summary>
        public void add_ProductRemoved(DModuleServerEvents_ProductRemovedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                // Once Advise returns, the server holds a connection to this helper until the
                // matching Unadvise with the stored cookie.
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // Only this field marks the helper as a ProductRemoved subscription.
                // remove_ProductRemoved compares the handler against this field alone.
                sinkHelper.m_ProductRemovedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first ProductRemoved sink equal to handler.
        /// </summary>
        public void remove_ProductRemoved(DModuleServerEvents_ProductRemovedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                // Worked snapshot: after add_ProductRemoved twice and add_ProductAdded once, count
                // is 3. Removing one ProductRemoved handler leaves 2 entries and keeps the
                // connection point.
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_ProductRemovedDelegate != null) 
                                    && ((sinkHelper.m_ProductRemovedDelegate == handler) 
                                        || sinkHelper.m_ProductRemovedDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            // The disconnect happens under the monitor, so a concurrent Dispose
                            // cannot also Unadvise this cookie. By the time Dispose runs, the
                            // helper is already gone from the list.
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            if ((count == 1))
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to ProductRestored.
        /// </summary>
        public void add_ProductRestored(DModuleServerEvents_ProductRestoredEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                // Between the last removal and this call, no reference to the connection point is
                // held, because teardown released it. Init obtains a new one here.
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // The handler reference is copied into the helper, so the caller may drop its own
                // reference. The subscription keeps the delegate alive.
                sinkHelper.m_ProductRestoredDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first ProductRestored sink equal to handler.
        /// </summary>
        public void remove_ProductRestored(DModuleServerEvents_ProductRestoredEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_ProductRestoredDelegate != null) 
                                    && ((sinkHelper.m_ProductRestoredDelegate == handler) 
                                        || sinkHelper.m_ProductRestoredDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            if ((count == 1))
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Each matched call removes exactly one entry. The list reaches zero
                            // entries only through the teardown branch above, which then sets it
                            // to null.
                            return;
                        }
                        // Trace with a single ProductRestored sink for another handler: count is
                        // 1, index 0 fails the test and index becomes 1. The loop then ends
                        // without Unadvise or teardown.
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to ProductUpdated.
        /// </summary>
        public void add_ProductUpdated(DModuleServerEvents_ProductUpdatedEventHandler handler)
        {
            // Subscriptions to different events still queue on this one monitor. A slow Advise for
            // ProductUpdated delays an unrelated remove_SafeToClose on another thread.
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_ProductUpdatedDelegate = handler;
                // Appending keeps subscription order across events. A ProductUpdated sink added
                // after a ProductAdded sink sits after it in the list, and Dispose unadvises it
                // after that sink.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first ProductUpdated sink equal to handler.
        /// </summary>
        public void remove_ProductUpdated(DModuleServerEvents_ProductUpdatedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_ProductUpdatedDelegate != null) 
                                    && ((sinkHelper.m_ProductUpdatedDelegate == handler) 
                                        || sinkHelper.m_ProductUpdatedDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            // Unadvise receives only this helper's cookie, not the helper object.
                            // The connection is identified by that number alone.
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            if ((count == 1))
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // The list is set to null rather than emptied. Every remove_ call
                                // in the idle state therefore takes the count-of-0 path of its
                                // snapshot.
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to ProductAdded.
        /// </summary>
        public void add_ProductAdded(DModuleServerEvents_ProductAddedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                // The cookie is written before the delegate. Both writes happen under the monitor
                // and before Add, so no remove_ can see a listed helper with only one of them set.
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_ProductAddedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first ProductAdded sink equal to handler.
        /// </summary>
        public void remove_ProductAdded(DModuleServerEvents_ProductAddedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                // This null check matters right after a teardown or Dispose. At that point
                // m_aEventSinkHelpers is null, and a late remove_ProductAdded must return without
                // error.
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Delegate equality is by value. Two separately created delegates for the
                        // same static method compare equal, and either one removes the first such
                        // ProductAdded sink.
                        if (((sinkHelper.m_ProductAddedDelegate != null) 
                                    && ((sinkHelper.m_ProductAddedDelegate == handler) 
                                        || sinkHelper.m_ProductAddedDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            if ((count == 1))
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to ActionCategoriesUpdated.
        /// </summary>
        public void add_ActionCategoriesUpdated(DModuleServerEvents_ActionCategoriesUpdatedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                // Each ActionCategoriesUpdated subscription owns a distinct helper. Its cookie can
                // be disconnected without affecting other handlers of the same event.
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                sinkHelper.m_ActionCategoriesUpdatedDelegate = handler;
                // After this Add, m_ConnectionPoint is non-null and the list has at least one
                // entry. A following remove_ therefore reads a count of 1 or more.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first ActionCategoriesUpdated sink equal to handler.
        /// </summary>
        public void remove_ActionCategoriesUpdated(DModuleServerEvents_ActionCategoriesUpdatedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_ActionCategoriesUpdatedDelegate != null) 
                                    && ((sinkHelper.m_ActionCategoriesUpdatedDelegate == handler) 
                                        || sinkHelper.m_ActionCategoriesUpdatedDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            if ((count == 1))
                            {
                                // Worked teardown: a single ActionCategoriesUpdated subscription
                                // gives count 1. Its removal runs Unadvise, then releases the
                                // wrapper and clears both fields, leaving the provider idle.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to ManufacturersUpdated.
        /// </summary>
        public void add_ManufacturersUpdated(DModuleServerEvents_ManufacturersUpdatedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                // The test reads m_ConnectionPoint rather than the list. Both are null or both are
                // set in every state the methods here leave behind, so either field would show the
                // idle state.
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // Only remove_ManufacturersUpdated reads this field, so this subscription ends
                // only through that method or through Dispose.
                sinkHelper.m_ManufacturersUpdatedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first ManufacturersUpdated sink equal to handler.
        /// </summary>
        public void remove_ManufacturersUpdated(DModuleServerEvents_ManufacturersUpdatedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_ManufacturersUpdatedDelegate != null) 
                                    && ((sinkHelper.m_ManufacturersUpdatedDelegate == handler) 
                                        || sinkHelper.m_ManufacturersUpdatedDelegate.Equals(handler))))
                        {
                            // Once out of the list, the helper is referenced only by the local
                            // sinkHelper. When this call returns, the provider no longer reaches
                            // it.
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            if ((count == 1))
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to ClientUpdated.
        /// </summary>
        public void add_ClientUpdated(DModuleServerEvents_ClientUpdatedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                // Creating the helper changes no field of the provider. If Advise then fails,
                // shared state is exactly as it was before the call.
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // Only this field marks the helper as a ClientUpdated subscription. Sinks for
                // UserUpdated or any other event are never matched through it.
                sinkHelper.m_ClientUpdatedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first ClientUpdated sink equal to handler.
        /// </summary>
        public void remove_ClientUpdated(DModuleServerEvents_ClientUpdatedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                // The count covers sinks of every event. Removing a ClientUpdated handler from a
                // list of 10 may scan up to all 10 entries before finding or missing it.
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_ClientUpdatedDelegate != null) 
                                    && ((sinkHelper.m_ClientUpdatedDelegate == handler) 
                                        || sinkHelper.m_ClientUpdatedDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            if ((count == 1))
                            {
                                // This teardown runs only when the ClientUpdated sink was the last
                                // sink of any event. Otherwise the shared connection point keeps
                                // serving the other subscriptions.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to UserUpdated.
        /// </summary>
        public void add_UserUpdated(DModuleServerEvents_UserUpdatedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                // Whether or not Init runs here, the Advise below targets the single shared
                // connection point. There is no per-event connection.
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // The UserUpdated handler is stored only after the cookie, and both are written
                // before the helper becomes visible to other methods through the list.
                sinkHelper.m_UserUpdatedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first UserUpdated sink equal to handler.
        /// </summary>
        public void remove_UserUpdated(DModuleServerEvents_UserUpdatedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // The test reads m_UserUpdatedDelegate and nothing else. A handler
                        // subscribed to ClientUpdated is not removed by remove_UserUpdated, even
                        // if it is the same delegate.
                        if (((sinkHelper.m_UserUpdatedDelegate != null) 
                                    && ((sinkHelper.m_UserUpdatedDelegate == handler) 
                                        || sinkHelper.m_UserUpdatedDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            // If this throws, the exception leaves the method through finally with
                            // the helper already out of the list and m_ConnectionPoint unchanged.
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            if ((count == 1))
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to ProductFilterChanged.
        /// </summary>
        public void add_ProductFilterChanged(DModuleServerEvents_ProductFilterChangedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                // The first ProductFilterChanged subscription on an idle provider pays for Init.
                // Later ones reuse the point even if every earlier handler was for other events.
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // This field is what remove_ProductFilterChanged later compares.
                // ModuleFilterChanged and SessionFilterChanged keep separate fields and cannot be
                // removed through this event.
                sinkHelper.m_ProductFilterChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first ProductFilterChanged sink equal to handler.
        /// </summary>
        public void remove_ProductFilterChanged(DModuleServerEvents_ProductFilterChangedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                // Worked count: three ProductFilterChanged sinks and nothing else gives count 3.
                // The first two removals keep the point, and the third sees count 1 and releases
                // it.
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_ProductFilterChangedDelegate != null) 
                                    && ((sinkHelper.m_ProductFilterChangedDelegate == handler) 
                                        || sinkHelper.m_ProductFilterChangedDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            // Only the matched helper's cookie is disconnected. Any other
                            // ProductFilterChanged sinks stay advised with their own cookies.
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            if ((count == 1))
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to ModuleFilterChanged.
        /// </summary>
        public void add_ModuleFilterChanged(DModuleServerEvents_ModuleFilterChangedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                // Advise may throw before any field is touched. In that case the list and
                // m_ConnectionPoint look as they did after Init or before this call.
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // Only remove_ModuleFilterChanged reads m_ModuleFilterChangedDelegate. This
                // subscription is independent of the other FilterChanged events.
                sinkHelper.m_ModuleFilterChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first ModuleFilterChanged sink equal to handler.
        /// </summary>
        public void remove_ModuleFilterChanged(DModuleServerEvents_ModuleFilterChangedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Reference equality, then Equals: a ModuleFilterChanged handler passed
                        // back as the same instance matches at the first comparison, and an equal
                        // but separate delegate matches at the second.
                        if (((sinkHelper.m_ModuleFilterChangedDelegate != null) 
                                    && ((sinkHelper.m_ModuleFilterChangedDelegate == handler) 
                                        || sinkHelper.m_ModuleFilterChangedDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            if ((count == 1))
                            {
                                // The connection point is released once the ModuleFilterChanged
                                // sink was the only entry. The next subscription of any event must
                                // run Init again.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to LanguageChanged.
        /// </summary>
        public void add_LanguageChanged(DModuleServerEvents_LanguageChangedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                // If Init throws here, no LanguageChanged helper is created and the exception
                // leaves through finally.
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // Storing the handler in its own field lets one helper type serve LanguageChanged
                // as well as every other event.
                sinkHelper.m_LanguageChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first LanguageChanged sink equal to handler.
        /// </summary>
        public void remove_LanguageChanged(DModuleServerEvents_LanguageChangedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Equals on the stored LanguageChanged delegate runs only after the null
                        // check, so a helper belonging to another event never calls Equals here.
                        if (((sinkHelper.m_LanguageChangedDelegate != null) 
                                    && ((sinkHelper.m_LanguageChangedDelegate == handler) 
                                        || sinkHelper.m_LanguageChangedDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            if ((count == 1))
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // A LanguageChanged handler subscribed twice needs a second
                            // remove_LanguageChanged for its remaining sink. That sink now sits
                            // one place earlier in the list.
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to SessionRemoved, separate from SessionRemovedID.
        /// </summary>
        public void add_SessionRemoved(DModuleServerEvents_SessionRemovedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                // The cookie from this Advise identifies only this SessionRemoved connection. It
                // is unrelated to cookies stored for SessionRemovedID sinks.
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // SessionRemoved uses m_SessionRemovedDelegate, distinct from
                // m_SessionRemovedIDDelegate. Each of the two events needs its own remove_ call.
                sinkHelper.m_SessionRemovedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first SessionRemoved sink equal to handler.
        /// </summary>
        public void remove_SessionRemoved(DModuleServerEvents_SessionRemovedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                // A list with SessionRemoved and SessionRemovedID sinks for one handler gives
                // count 2. Removing the SessionRemoved sink keeps the connection point for the
                // other.
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_SessionRemovedDelegate != null) 
                                    && ((sinkHelper.m_SessionRemovedDelegate == handler) 
                                        || sinkHelper.m_SessionRemovedDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            // Unadvise runs before the teardown check. The disconnect for this
                            // sink happens even when the connection point itself is about to be
                            // released.
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            if ((count == 1))
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to ActionUpdated, separate from ActionUpdatedID.
        /// </summary>
        public void add_ActionUpdated(DModuleServerEvents_ActionUpdatedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                // Only one connection per call is created. Ten add_ActionUpdated calls mean ten
                // cookies in ten helpers, and the event reaches a repeated handler once per
                // helper.
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // Writing m_ActionUpdatedDelegate keeps this subscription apart from
                // ActionUpdatedID sinks, even for the same handler.
                sinkHelper.m_ActionUpdatedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first ActionUpdated sink equal to handler.
        /// </summary>
        public void remove_ActionUpdated(DModuleServerEvents_ActionUpdatedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Trace: list [ActionUpdatedID sink with H, ActionUpdated sink with H].
                        // remove_ActionUpdated(H) passes index 0, whose field differs, and removes
                        // index 1.
                        if (((sinkHelper.m_ActionUpdatedDelegate != null) 
                                    && ((sinkHelper.m_ActionUpdatedDelegate == handler) 
                                        || sinkHelper.m_ActionUpdatedDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            if ((count == 1))
                            {
                                // Reached only with count 1, so the list is now empty. Releasing
                                // the wrapper and clearing both fields restores the state from
                                // before the first add_.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to ActionRestored, separate from ActionRestoredID.
        /// </summary>
        public void add_ActionRestored(DModuleServerEvents_ActionRestoredEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                // On success the cookie is nonzero or zero as the server chooses. This class never
                // inspects it; it only stores it and returns it to Unadvise.
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // Only remove_ActionRestored reads this field. ActionRestoredID subscriptions of
                // the same handler are unaffected by it.
                sinkHelper.m_ActionRestoredDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first ActionRestored sink equal to handler.
        /// </summary>
        public void remove_ActionRestored(DModuleServerEvents_ActionRestoredEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // For a null handler this test is false for every helper, so
                        // remove_ActionRestored(null) leaves all sinks, including any stored with
                        // a null delegate, in place.
                        if (((sinkHelper.m_ActionRestoredDelegate != null) 
                                    && ((sinkHelper.m_ActionRestoredDelegate == handler) 
                                        || sinkHelper.m_ActionRestoredDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            if ((count == 1))
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // One ActionRestored subscription at most is ended per call. Any
                            // further equal handlers keep their connections until removed
                            // individually or by Dispose.
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to ActionRemoved, separate from ActionRemovedID.
        /// </summary>
        public void add_ActionRemoved(DModuleServerEvents_ActionRemovedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                // Other threads calling add_ or remove_ on this provider block until this Advise
                // and the list update finish.
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // m_ActionRemovedDelegate is the only field written. ActionRemovedID subscriptions
                // use m_ActionRemovedIDDelegate and are matched only by remove_ActionRemovedID.
                sinkHelper.m_ActionRemovedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first ActionRemoved sink equal to handler.
        /// </summary>
        public void remove_ActionRemoved(DModuleServerEvents_ActionRemovedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                // Right after construction, before any add_, the list is null, and removing an
                // ActionRemoved handler returns without change.
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_ActionRemovedDelegate != null) 
                                    && ((sinkHelper.m_ActionRemovedDelegate == handler) 
                                        || sinkHelper.m_ActionRemovedDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            // Unadvise here ends only the ActionRemoved connection of this helper.
                            // The server keeps delivering events to every other listed helper.
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            if ((count == 1))
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to ActionAdded, separate from ActionAddedID.
        /// </summary>
        public void add_ActionAdded(DModuleServerEvents_ActionAddedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                // The helper is connected before it is recorded. At no time is a listed helper
                // missing its cookie.
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // ActionAdded and ActionAddedID use separate fields. A handler subscribed to both
                // appears as two entries and needs two different remove_ methods.
                sinkHelper.m_ActionAddedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first ActionAdded sink equal to handler.
        /// </summary>
        public void remove_ActionAdded(DModuleServerEvents_ActionAddedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Example with two equal ActionAdded handlers at indexes 1 and 3: the
                        // first call removes index 1, and the other moves to index 2.
                        if (((sinkHelper.m_ActionAddedDelegate != null) 
                                    && ((sinkHelper.m_ActionAddedDelegate == handler) 
                                        || sinkHelper.m_ActionAddedDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            if ((count == 1))
                            {
                                // Teardown runs here only if the ActionAdded sink was alone in the
                                // list. With any other sink present, count is at least 2 and this
                                // is skipped.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to SessionAdded, separate from SessionAddedID.
        /// </summary>
        public void add_SessionAdded(DModuleServerEvents_SessionAddedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                // A SessionAdded subscription on an idle provider runs Init first, then advises.
                // Both steps happen inside one hold of the monitor.
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // Only remove_SessionAdded matches this field. SessionAddedID sinks with the same
                // handler remain after remove_SessionAdded.
                sinkHelper.m_SessionAddedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first SessionAdded sink equal to handler.
        /// </summary>
        public void remove_SessionAdded(DModuleServerEvents_SessionAddedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // The SessionAdded test ignores helpers of every other event, even ones
                        // holding the same delegate instance in another field.
                        if (((sinkHelper.m_SessionAddedDelegate != null) 
                                    && ((sinkHelper.m_SessionAddedDelegate == handler) 
                                        || sinkHelper.m_SessionAddedDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            if ((count == 1))
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // The return keeps later SessionAdded sinks with equal handlers
                            // connected, so each needs its own call.
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to SessionFilterChanged.
        /// </summary>
        public void add_SessionFilterChanged(DModuleServerEvents_SessionFilterChangedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                DModuleServerEvents_SinkHelper sinkHelper = new DModuleServerEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
                sinkHelper.m_dwCookie = pdwCookie;
                // This is the last add_ method with the same pattern. Every add_ writes exactly
                // one delegate field before adding its helper, which is what the remove_ methods
                // rely on when they filter by field.
                sinkHelper.m_SessionFilterChangedDelegate = handler;
                // After this Add, Dispose would also unadvise this SessionFilterChanged sink, in
                // list order, along with any others.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first SessionFilterChanged sink equal to handler. If this was the last sink
        /// of any event, the connection point is released and both fields are reset to null.
        /// </summary>
        public void remove_SessionFilterChanged(DModuleServerEvents_SessionFilterChangedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                DModuleServerEvents_SinkHelper sinkHelper;
                int count = (m_aEventSinkHelpers == null) ? 0 : m_aEventSinkHelpers.Count;
                int pdwCookie;
                int index = 0;
                if ((index < count))
                {
                    do 
                    {
                        sinkHelper = ((DModuleServerEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // The scan compares only m_SessionFilterChangedDelegate.
                        // ModuleFilterChanged and ProductFilterChanged sinks with the same handler
                        // are left alone.
                        if (((sinkHelper.m_SessionFilterChangedDelegate != null) 
                                    && ((sinkHelper.m_SessionFilterChangedDelegate == handler) 
                                        || sinkHelper.m_SessionFilterChangedDelegate.Equals(handler))))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            pdwCookie = sinkHelper.m_dwCookie;
                            m_ConnectionPoint.Unadvise(pdwCookie);
                            // As in every remove_ method, count is the whole-list size taken
                            // before RemoveAt. A value of 1 means no sink of any event remains.
                            if ((count == 1))
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Stores the COM object whose event connection point will be used. No COM call is made
        /// here; the lookup waits for the first add_ call.
        /// </summary>
        public DModuleServerEvents_EventProvider(object container)
            : 
                base()
        {
            // The cast throws InvalidCastException if container does not implement
            // UCOMIConnectionPointContainer, so a wrong object fails at construction rather than
            // at the first subscription.
            this.m_ConnectionPointContainer = ((global::System.Runtime.InteropServices.UCOMIConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Unadvises every sink still advised and releases the connection point, which leaves the
        /// provider as it was before the first add_.
        /// </summary>
        public void Dispose()
        {
            // Dispose takes the same monitor, so it cannot run while an add_ or remove_ is partway
            // through changing the list or the connection point.
            global::System.Threading.Monitor.Enter(this);
            try
            {
                // When m_ConnectionPoint is null, no sink is advised and the list is null too.
                // Dispose on an idle or already disposed provider then only runs SuppressFinalize.
                if ((m_ConnectionPoint != null))
                {
                    // The list is not changed inside the loop, so enumeration is undisturbed. The
                    // helpers are dropped all together below rather than one at a time.
                    foreach (DModuleServerEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                    {
                        // If one Unadvise throws, the loop stops and the later sinks stay advised.
                        // m_ConnectionPoint and the list also keep their values, because the lines
                        // below are skipped.
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    // This runs after every listed cookie has been unadvised, the same order a
                    // remove_ method uses for its last sink.
                    global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    // With both fields null again, a later add_ call runs Init and subscribes
                    // normally, so a disposed provider can still be used.
                    m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
            // This runs only when the locked section completed without an exception. A throw
            // leaves Dispose through the finally block before this line.
            global::System.GC.SuppressFinalize(this);
        }
    }
}
