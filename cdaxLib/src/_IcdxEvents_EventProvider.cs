namespace cdaxLib
{
    using System.Runtime.InteropServices;
    using System;
    internal sealed partial class _IcdxEvents_EventProvider : _IcdxEvents_Event, IDisposable
    {
        // Private data members.
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        // Private methods.
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnPoint = null;
            // Interface id used to pick the event interface's connection point from the container.
            System.Guid IID__IcdxEvents = new System.Guid(unchecked((int)0x86E45563), unchecked((short)0xDE9F), unchecked((short)0x4B80), 135, 4, 228, 240, 77, 55, 106, 179);
            // Find the right connection point.
            m_ConnectionPointContainer.FindConnectionPoint(ref IID__IcdxEvents, out pConnPoint);
            m_ConnectionPoint = pConnPoint;
            // The list is created together with the connection point, so both are null or both are
            // set.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        // Public event hookup methods.
        public void add_Click(_IcdxEvents_ClickEventHandler handler)
        {
            // Locking on this makes adds and removes run one at a time, so the lazy Init and the
            // list stay consistent.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Advise the connection point of the sink if we haven't already.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new sink.
                _IcdxEvents_SinkHelper SinkHelper = new _IcdxEvents_SinkHelper();
                int dwCookie = 0;
                // Each handler gets its own sink and its own Advise, and the cookie is kept so
                // Unadvise detaches exactly this sink.
                m_ConnectionPoint.Advise(SinkHelper, out dwCookie);
                SinkHelper.m_dwCookie = dwCookie;
                SinkHelper.m_ClickDelegate = handler;

                // Add the sink to the collection.
                m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        public void remove_Click(_IcdxEvents_ClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                // Search for the sink in the collection.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    // The bound is read once, so the loop must stop right after a removal;
                    // carrying on would index past the shortened list.
                    for (int index = 0; index < count; index++)
                    {
                        // Get the sink.
                        _IcdxEvents_SinkHelper SinkHelper = (_IcdxEvents_SinkHelper)m_aEventSinkHelpers[index];

                        // Does this sink contain the right delegate.
                        if (SinkHelper.m_ClickDelegate != null && SinkHelper.m_ClickDelegate.Equals(handler))
                        {
                            // Remove the sink from our collection.
                            m_aEventSinkHelpers.RemoveAt(index);

                            // Unadvise from the source.
                            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);

                            // If the collection is empty then let go of the connection point.
                            if (count == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Nulling both fields lets the next add call Init again to find
                                // the connection point afresh.
                                m_aEventSinkHelpers = null;
                            }

                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        public void add_MouseMove(_IcdxEvents_MouseMoveEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Advise the connection point of the sink if we haven't already.
                if (m_ConnectionPoint == null)
                    Init();

                // Create a new sink.
                _IcdxEvents_SinkHelper SinkHelper = new _IcdxEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(SinkHelper, out dwCookie);
                SinkHelper.m_dwCookie = dwCookie;
                SinkHelper.m_MouseMoveDelegate = handler;

                // Add the sink to the collection.
                m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        public void remove_MouseMove(_IcdxEvents_MouseMoveEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);

            try
            {
                // Search for the sink in the collection.
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        // Get the sink.
                        _IcdxEvents_SinkHelper SinkHelper = (_IcdxEvents_SinkHelper)m_aEventSinkHelpers[index];

                        // Does this sink contain the right delegate.
                        if (SinkHelper.m_MouseMoveDelegate != null && SinkHelper.m_MouseMoveDelegate.Equals(handler))
                        {
                            // Remove the sink from our collection.
                            m_aEventSinkHelpers.RemoveAt(index);

                            // Unadvise from the source.
                            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);

                            // If the collection is empty then let go of the connection point.
                            if (count == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }

                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        // Constructor.
        public _IcdxEvents_EventProvider(object ConnectionPointContainer)
        {
            // The cast throws InvalidCastException if the object does not implement
            // IConnectionPointContainer.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)ConnectionPointContainer;
        }

        // IDisposable
        public void Dispose()
        {
            Finalize();
            // The finalizer is suppressed once Finalize has run here, so it is not run again for
            // this object.
            System.GC.SuppressFinalize(this);
        }
    }
}
