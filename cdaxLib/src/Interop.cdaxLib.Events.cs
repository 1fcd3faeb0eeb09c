using System;
using System.Runtime.InteropServices;
namespace cdaxLib
{
    /// <summary>
    /// The coclass interface: a program writes "new cdx()" and the runtime creates a cdxClass.
    /// </summary>
    [ComImport()]
    [Guid("6CFE058E-2AD1-4725-A35D-63C2AD39B671")]
    [CoClass(typeof(cdxClass))]
    public interface cdx : Icdx, _IcdxEvents_Event
    {
    }

    /// <summary>
    /// The managed side of the control's event source; _IcdxEvents_EventProvider connects each
    /// handler to the control's connection point.
    /// </summary>
    [ComEventInterface(typeof(_IcdxEvents), typeof(_IcdxEvents_EventProvider))]
    [ComVisible(false)]
    public interface _IcdxEvents_Event
    {
        event _IcdxEvents_ClickEventHandler Click;
        event _IcdxEvents_MouseMoveEventHandler MouseMove;
    }

    internal sealed partial class _IcdxEvents_EventProvider
    {
        event _IcdxEvents_ClickEventHandler _IcdxEvents_Event.Click
        {
            add { add_Click(value); }
            remove { remove_Click(value); }
        }

        event _IcdxEvents_MouseMoveEventHandler _IcdxEvents_Event.MouseMove
        {
            add { add_MouseMove(value); }
            remove { remove_MouseMove(value); }
        }

        /// <summary>
        /// Detaches every sink still advised and lets go of the connection point.
        /// </summary>
        public void Finalize()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (_IcdxEvents_SinkHelper SinkHelper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                    }
                    m_aEventSinkHelpers.Clear();
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
