using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace EIDLIBCTRLLib
{
	// Event Interface:
	// {23271379-5195-4384-98DA-F54960DA8A84} _IEIDlibEvents

	// EventProvider for Event Interface: _IEIDlibEvents
	internal sealed partial class _IEIDlibEvents_EventProvider : _IEIDlibEvents_Event, IDisposable
	{
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp;
			// Guid(byte[]) reads the first three fields little-endian, so these bytes give the
			// _IEIDlibEvents IID shown above.
			Guid IID_Event = new Guid(new byte[] {
				0x79,0x13,0x27,0x23,0x95,0x51,0x84,0x43,
				0x98,0xda,0xf5,0x49,0x60,0xda,0x8a,0x84});
			m_ConnectionPointContainer.FindConnectionPoint(ref IID_Event, out tmp);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) tmp;
			m_aEventSinkHelpers = new ArrayList();
		}

		public _IEIDlibEvents_EventProvider(object container)
		{
			// Throws InvalidCastException unless container is a connection point container.
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
		}
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		public void Dispose()
		{
			// Runs the finalizer's cleanup, then suppresses finalization so it never runs twice.
			Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
