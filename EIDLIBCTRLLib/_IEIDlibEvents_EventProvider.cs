/*
 * Connects .NET code to the COM _IEIDlibEvents event interface: the constructor keeps the source's
 * connection-point container, and Init later fetches the matching connection point and a
 * sink-helper list.
 */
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
			Guid IID_Event = typeof(_IEIDlibEvents).GUID;
			m_ConnectionPointContainer.FindConnectionPoint(ref IID_Event, out m_ConnectionPoint);
			// Both these fields stay null until Init runs.
			m_aEventSinkHelpers = new ArrayList();
		}

		public _IEIDlibEvents_EventProvider(object container)
		{
			// Throws InvalidCastException when the object is not a connection-point container.
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
		}
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		public void Dispose()
		{
			Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
