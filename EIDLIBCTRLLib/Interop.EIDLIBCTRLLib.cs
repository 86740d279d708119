/*
 * Managed declarations for a COM type library, so .NET code can create the native objects and call
 * them. The classes carry ComImport and a CLSID, and their extern methods have no bodies: the
 * runtime forwards each call to the native object through the interface it implements, and
 * marshals strings as BSTRs and object arguments as VARIANTs. The EIDlibClass methods each return
 * a RetStatus object, and their other results come back through out parameters such as
 * MapCollection and CertifCheck. Event support is a set of empty pieces: an event interface with
 * no members, a sink helper holding a cookie, and a provider that unadvises those cookies.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EIDLIBCTRLLib
{
	/// <summary>
	/// With ClassInterfaceType.None no class interface is generated, so COM sees only the members
	/// of _IEIDlibEvents; since that interface is empty, the helper exposes just the IDispatch
	/// basics.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _IEIDlibEvents_SinkHelper : _IEIDlibEvents
	{
		/// <summary>
		/// Public because the event provider reads it directly; Finalize passes this value to
		/// Unadvise, so it has to hold the cookie the connection point issued before the helper is
		/// stored.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Internal, so only this assembly can create sink helpers; the cookie starts at 0.
		/// </summary>
		internal _IEIDlibEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
		}
	}

	/// <summary>
	/// Because of ComImport with a Guid, `new CertifCheckClass()` asks COM to create the object
	/// with this CLSID, and the runtime wraps the native instance.
	/// </summary>
	[Guid("4CBC8AEE-7684-492E-8AA5-505943987B53"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComImport]
	public class CertifCheckClass : ICertifCheck, CertifCheck
	{
		/// <summary>
		/// The DispId matches that of the same member in ICertifCheck, so late-bound IDispatch
		/// callers and vtable callers reach the same native method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		public virtual extern int GetPolicy();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		public virtual extern int GetSignatureCheck();
		/// <summary>
		/// UnmanagedType.Struct marks a VARIANT; the returned VARIANT becomes a managed object
		/// whose runtime type depends on what the native side put in it, so callers must check or
		/// cast it.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		public virtual extern object GetCertificates();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		public virtual extern void SetPolicy([In] int lPolicy);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		public virtual extern void SetSignatureCheck([In] int lSignatureCheck);
		/// <summary>
		/// The argument is wrapped in a VARIANT for the call; a managed type with no VARIANT
		/// mapping fails during marshaling.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
		public virtual extern void SetCertificates([MarshalAs(UnmanagedType.Struct), In] object vtCertificates);
	}

	/// <summary>
	/// Same pattern as CertifCheckClass, with its own CLSID; it implements ICertif, the interface
	/// its members are forwarded through.
	/// </summary>
	[Guid("28310B8B-0774-4483-85AF-4966EC52D8BC"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
	public class CertifClass : ICertif, Certif
	{
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		public virtual extern object GetCertif();
		/// <summary>
		/// The returned BSTR is turned into a managed string by the marshaler.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetLabel();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		public virtual extern int GetStatus();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		public virtual extern void SetStatus([In] int lStatus);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		public virtual extern void SetLabel([MarshalAs(UnmanagedType.BStr), In] string bstrLabel);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
		public virtual extern void SetCertif([MarshalAs(UnmanagedType.Struct), In] object vtCertif);
	}

	/// <summary>
	/// ComSourceInterfaces takes a list of event interface names that ends with a double null;
	/// implementing _IEIDlibEvents_Event sends any event hookup on this class to
	/// _IEIDlibEvents_EventProvider.
	/// </summary>
	[ComSourceInterfaces("EIDLIBCTRLLib._IEIDlibEvents\0\0"), Guid("4E29F09E-EBCC-4A3B-BAA7-8372EC375870"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
	public class EIDlibClass : IEIDlib, EIDlib, _IEIDlibEvents_Event
	{
		/// <summary>
		/// The handle comes back in the out int and the status as a RetStatus object; because
		/// PreserveSig is not set, a failing HRESULT from the native method is raised as a
		/// COMException before either is set.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		public virtual extern RetStatus Init([MarshalAs(UnmanagedType.BStr), In] string strReaderName, [In] int lOCSP, [In] int lCRL, out int plHandle);
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
		public virtual extern RetStatus Exit();
		/// <summary>
		/// Both out parameters arrive as runtime-callable wrappers around native interfaces; each
		/// holds a native reference until it is collected or released.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
		public virtual extern RetStatus GetID([MarshalAs(UnmanagedType.Interface)] out MapCollection ppMapCollection, [MarshalAs(UnmanagedType.Interface)] out CertifCheck ppCertifCheck);
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		public virtual extern RetStatus GetAddress([MarshalAs(UnmanagedType.Interface)] out MapCollection ppMapCollection, [MarshalAs(UnmanagedType.Interface)] out CertifCheck ppCertifCheck);
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
		public virtual extern RetStatus GetPicture([MarshalAs(UnmanagedType.Interface)] out MapCollection ppMapCollection, [MarshalAs(UnmanagedType.Interface)] out CertifCheck ppCertifCheck);
		/// <summary>
		/// bSignature is passed as a plain int, and the signature returns in a VARIANT beside the
		/// MapCollection.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
		public virtual extern RetStatus GetVersionInfo([In] int bSignature, [MarshalAs(UnmanagedType.Interface)] out MapCollection ppMapCollection, [MarshalAs(UnmanagedType.Struct)] out object pvtSignature);
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
		public virtual extern RetStatus BeginTransaction();
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
		public virtual extern RetStatus EndTransaction();
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
		public virtual extern RetStatus FlushCache();
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
		public virtual extern RetStatus SelectApplication([MarshalAs(UnmanagedType.Struct), In] object vtApplication);
		/// <summary>
		/// The command goes in as a VARIANT, and the response returns in another VARIANT whose
		/// contents the caller must unpack.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
		public virtual extern RetStatus SendAPDU([MarshalAs(UnmanagedType.Struct), In] object vtCommand, [MarshalAs(UnmanagedType.Interface), In] Pin pPIN, [MarshalAs(UnmanagedType.Struct)] out object pvtResponse);
		/// <summary>
		/// The PIN string is copied into a BSTR for the call; the remaining tries come back in the
		/// out int.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
		public virtual extern RetStatus VerifyPIN([MarshalAs(UnmanagedType.Interface), In] Pin pPIN, [MarshalAs(UnmanagedType.BStr), In] string bstrPin, out int plTriesLeft);
		/// <summary>
		/// Old and new PIN each travel as their own BSTR, and the remaining tries come back in
		/// plTriesLeft.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
		public virtual extern RetStatus ChangePin([MarshalAs(UnmanagedType.Interface), In] Pin pPIN, [MarshalAs(UnmanagedType.BStr), In] string strOldPin, [MarshalAs(UnmanagedType.BStr), In] string strNewPin, out int plTriesLeft);
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
		public virtual extern RetStatus GetPinStatus([MarshalAs(UnmanagedType.Interface), In] Pin pPIN, [In] int bSignature, [MarshalAs(UnmanagedType.Struct)] out object pvtSignature, out int plTriesLeft);
		/// <summary>
		/// The file identifier is a VARIANT, so any type the marshaler can wrap is accepted here,
		/// and the data comes back in a VARIANT.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
		public virtual extern RetStatus ReadFile([MarshalAs(UnmanagedType.Interface), In] Pin pPIN, [MarshalAs(UnmanagedType.Struct), In] object vtFileId, [MarshalAs(UnmanagedType.Struct)] out object pvtData);
		/// <summary>
		/// Mirror of ReadFile, with the data going in as a VARIANT instead of coming out.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
		public virtual extern RetStatus WriteFile([MarshalAs(UnmanagedType.Interface), In] Pin pPIN, [MarshalAs(UnmanagedType.Struct), In] object vtFileId, [MarshalAs(UnmanagedType.Struct), In] object vtData);
		/// <summary>
		/// Takes a Raw interface, which the caller may create with `new Raw()` through its coclass.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(17)]
		public virtual extern RetStatus SetRawData([MarshalAs(UnmanagedType.Interface), In] Raw pRaw);
		/// <summary>
		/// The Raw object is returned through the out parameter as a wrapper around the native
		/// interface.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall), DispId(18)]
		public virtual extern RetStatus GetRawData([MarshalAs(UnmanagedType.Interface)] out Raw ppRaw);
	}

	/// <summary>
	/// A dual interface is called through its vtable, so the members must stay in the native
	/// declaration order; reordering, inserting or removing a member here makes calls land on the
	/// wrong native method.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("26995400-2928-4E1B-9981-A317D486AC5A"), ComImport]
	public interface ICertif
	{
		/// <summary>
		/// MethodCodeType.Runtime with InternalCall means the runtime generates the COM call stub;
		/// DispId 1 is the dispatch identifier used by late-bound callers.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1)]
		object GetCertif();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(2)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetLabel();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(3)]
		int GetStatus();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(4)]
		void SetStatus([In] int lStatus);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(5)]
		void SetLabel([MarshalAs(UnmanagedType.BStr), In] string bstrLabel);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(6)]
		void SetCertif([MarshalAs(UnmanagedType.Struct), In] object vtCertif);
	}

	/// <summary>
	/// Same vtable-order rule as ICertif: member order must match the native interface exactly.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("9233063D-D860-4CAD-AD47-BE48CC62D709"), ComImport]
	public interface ICertifCheck
	{
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int GetPolicy();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(2)]
		int GetSignatureCheck();
		/// <summary>
		/// Returns a VARIANT unwrapped to object, like CertifCheckClass.GetCertificates, which
		/// forwards to this member.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(3)]
		object GetCertificates();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(4)]
		void SetPolicy([In] int lPolicy);
		[DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SetSignatureCheck([In] int lSignatureCheck);
		/// <summary>
		/// The certificates go in as a VARIANT; the matching getter is GetCertificates.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(6)]
		void SetCertificates([MarshalAs(UnmanagedType.Struct), In] object vtCertificates);
	}

	/// <summary>
	/// The control's event interface. The control raises no events, so it has no members; the
	/// Guid is the IID that the event provider asks the connection point container for.
	/// </summary>
	[Guid("23271379-5195-4384-98DA-F54960DA8A84"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), ComImport]
	public interface _IEIDlibEvents
	{
	}

	/// <summary>
	/// Managed view of the event interface; the runtime hands its hookup to the event provider.
	/// </summary>
	[ComEventInterface(typeof(_IEIDlibEvents), typeof(_IEIDlibEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
	public interface _IEIDlibEvents_Event
	{
	}

	internal sealed partial class _IEIDlibEvents_EventProvider
	{
		/// <summary>
		/// Unadvises every sink helper still held and releases the connection point; nothing to
		/// do when Init never ran.
		/// </summary>
		public void Finalize()
		{
			// The connection point is set only once hookup has run, so a null here means there are
			// no cookies to unadvise and nothing to release.
			if (m_ConnectionPoint == null)
				return;
			// Each stored helper's cookie is handed back so the native side drops its reference to
			// that sink.
			foreach (_IEIDlibEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
				m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
			// ReleaseComObject decrements the wrapper's reference count at once, so the native
			// connection point can be freed without waiting for garbage collection.
			Marshal.ReleaseComObject(m_ConnectionPoint);
			// Clearing the field makes a second Finalize return at the null check instead of
			// calling Unadvise on a released wrapper.
			m_ConnectionPoint = null;
		}
	}

	/// <summary>
	/// Coclass interface: new EIDlib() creates EIDlibClass. The Guid is that of IEIDlib.
	/// </summary>
	[Guid("D5701A16-9D8D-46C6-8E08-B3F1BAE9C4DC"), CoClass(typeof(EIDlibClass)), ComImport]
	public interface EIDlib : IEIDlib
	{
	}

	/// <summary>
	/// Coclass interface: new RetStatus() creates RetStatusClass. The Guid is that of IRetStatus.
	/// </summary>
	[Guid("9B4AD832-6FE8-4826-BFD3-3F278A40F741"), CoClass(typeof(RetStatusClass)), ComImport]
	public interface RetStatus : IRetStatus
	{
	}

	/// <summary>
	/// Coclass interface: new MapCollection() creates MapCollectionClass. The Guid is that of IMapCollection.
	/// </summary>
	[Guid("886B55ED-4245-4FE9-B3B5-1D78B551000B"), CoClass(typeof(MapCollectionClass)), ComImport]
	public interface MapCollection : IMapCollection
	{
	}

	/// <summary>
	/// Coclass interface: new Certif() creates CertifClass. The Guid is that of ICertif.
	/// </summary>
	[Guid("26995400-2928-4E1B-9981-A317D486AC5A"), CoClass(typeof(CertifClass)), ComImport]
	public interface Certif : ICertif
	{
	}

	/// <summary>
	/// Coclass interface: new CertifCheck() creates CertifCheckClass. The Guid is that of ICertifCheck.
	/// </summary>
	[Guid("9233063D-D860-4CAD-AD47-BE48CC62D709"), CoClass(typeof(CertifCheckClass)), ComImport]
	public interface CertifCheck : ICertifCheck
	{
	}

	/// <summary>
	/// Coclass interface: new Pin() creates PinClass. The Guid is that of IPin.
	/// </summary>
	[Guid("B7E86746-2EA7-4237-B523-5BD826A0BAF9"), CoClass(typeof(PinClass)), ComImport]
	public interface Pin : IPin
	{
	}

	/// <summary>
	/// Coclass interface: new Raw() creates RawClass. The Guid is that of IRaw.
	/// </summary>
	[Guid("9D5F1B11-8438-4C4E-9011-070F2E43C758"), CoClass(typeof(RawClass)), ComImport]
	public interface Raw : IRaw
	{
	}
}
