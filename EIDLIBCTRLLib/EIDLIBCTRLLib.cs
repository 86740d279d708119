/*
 * Declares managed bindings for a COM component that works with a card through a named reader, so
 * .NET code can create and call its objects without any managed implementation. IEIDlib is the
 * main entry point. Each of its methods reports its outcome through a RetStatus object and hands
 * data back as out parameters, mostly MapCollection key-to-value stores, while Pin objects
 * describe the PIN that a card operation uses and Raw objects carry whole data blocks in and out.
 * MapCollectionClass and PinClass are creatable wrappers whose extern members the runtime forwards
 * to the underlying COM object. Strings cross the boundary as BSTRs, object parameters as VARIANTs
 * and interface-typed parameters as COM interface pointers.
 */
namespace EIDLIBCTRLLib
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The Guid on this ComImport class is the COM class identifier, so constructing it with new
    /// asks COM to create that registered object; if the class is not registered, construction
    /// throws a COMException instead of returning an instance. ClassInterfaceType.None means no
    /// automatic class interface is generated, so the object is reached only through IMapCollection
    /// or MapCollection. Casting an instance to either interface performs a QueryInterface on the
    /// COM object. Because the class has no managed state, every value it holds lives inside the
    /// COM object.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("BB91CEDA-82D5-4889-8732-3DB804619852")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class MapCollectionClass : IMapCollection, MapCollection
    {
        
        /// <summary>
        /// Being extern with InternalCall, this method has no managed body; the runtime routes the
        /// call to the matching IMapCollection member of the COM object. The VARIANT result is
        /// converted to a managed object whose runtime type follows the variant type, for example
        /// VT_BSTR arrives as string and VT_I4 as int. Callers therefore need to test or cast the
        /// result. What comes back for a key that was never set is decided by the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object GetValue([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strKey);
        
        /// <summary>
        /// The DispId values on this class repeat those on IMapCollection (GetValue 1, SetValue 2,
        /// GetCount 3, Clear 4), so late-bound and early-bound callers agree on member numbers.
        /// vtValue is marshaled as a VARIANT whose type comes from the managed argument's runtime
        /// type: a string becomes VT_BSTR, an int becomes VT_I4 and null becomes VT_EMPTY. A value
        /// stored as an int is therefore read back through GetValue as an int, not as text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void SetValue([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strKey, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtValue);
        
        /// <summary>
        /// The runtime turns the COM method's HRESULT into an exception and hands back its out
        /// value as this int. A failing call therefore raises a COMException rather than returning
        /// a special count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern int GetCount();
        
        /// <summary>
        /// Runs entirely inside the COM object and takes no arguments. The only outcome visible on
        /// the managed side is a COMException if the HRESULT reports failure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void Clear();
    }
    
    /// <summary>
    /// Creatable wrapper with the same ComImport pattern as MapCollectionClass, here for IPin and
    /// Pin. An instance is filled through its setters and then passed as the Pin argument of
    /// IEIDlib's SendAPDU, VerifyPIN, ChangePin, GetPinStatus, ReadFile or WriteFile, which receive
    /// it as a COM interface pointer. The getters read the same values back from the COM object,
    /// which is where they are kept, since the class itself holds no fields.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("B1731EE0-BE64-4FE3-8EAC-BF37A4D96B35")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class PinClass : IPin, Pin
    {
        
        /// <summary>
        /// Setters carry DispIds 1 to 5 and getters 6 to 10 in the same field order, so each
        /// getter's DispId is its setter's plus five: SetPinType is 1 and GetPinType is 6. lType is
        /// marshaled as a plain 32-bit integer. Which values it accepts is decided by the COM
        /// object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void SetPinType([System.Runtime.InteropServices.InAttribute()] int lType);
        
        /// <summary>
        /// Unlike the other setters, this one takes a VARIANT, so the managed type chosen for the
        /// identifier reaches the COM object. Passing the string "1" sends VT_BSTR while passing
        /// the int 1 sends VT_I4, and the COM side can treat the two differently. GetID returns
        /// whatever VARIANT the object then holds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void SetID([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtID);
        
        /// <summary>
        /// The code is a 32-bit integer, read back unchanged through GetUsageCode at DispId 8 (3
        /// plus 5).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void SetUsageCode([System.Runtime.InteropServices.InAttribute()] int lUsageCode);
        
        /// <summary>
        /// The description crosses as a BSTR. A managed null string is marshaled as a null BSTR
        /// pointer, and the text is read back through GetShortUsage at DispId 9.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void SetShortUsage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strShortUsage);
        
        /// <summary>
        /// Takes a BSTR like SetShortUsage and pairs with GetLongUsage at DispId 10, the last
        /// member of the class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void SetLongUsage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strLongUsage);
        
        /// <summary>
        /// The runtime maps the COM method's retval to this int return and raises a COMException
        /// when the HRESULT signals failure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern int GetPinType();
        
        /// <summary>
        /// Returns the stored VARIANT converted to a managed object. Its runtime type depends on
        /// what was passed to SetID, for example string for VT_BSTR and int for VT_I4, so callers
        /// should test the type before casting.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object GetID();
        
        /// <summary>
        /// Returns the integer held by the COM object for DispId 8, the counterpart of SetUsageCode
        /// at DispId 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern int GetUsageCode();
        
        /// <summary>
        /// The BSTR returned by the COM object is copied into a managed string and then freed by
        /// the marshaler, so the caller owns only the managed copy.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetShortUsage();
        
        /// <summary>
        /// Counterpart of SetLongUsage. It returns the text as a managed string copied from the
        /// returned BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetLongUsage();
    }
    
    /// <summary>
    /// A ComImport interface with no InterfaceType attribute is treated as dual, and FDual with
    /// FDispatchable marks it as callable both through its vtable and through IDispatch with the
    /// DispIds shown. Member declaration order fixes the vtable slots that follow IDispatch's, so
    /// reordering, inserting or removing members makes early-bound calls land on the wrong COM
    /// method. Keys are BSTRs and values are VARIANTs. IEIDlib hands objects of this kind back from
    /// GetID, GetAddress, GetPicture and GetVersionInfo.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("886B55ED-4245-4FE9-B3B5-1D78B551000B")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IMapCollection
    {
        
        // Get Value from map collection.
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetValue([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strKey);
        
        // Set Value in map collection.
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void SetValue([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strKey, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtValue);
        
        // Get size of collection.
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int GetCount();
        
        // Clear the map collection.
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void Clear();
    }
    
    /// <summary>
    /// Ten members in five set/get pairs, whose vtable order must match the COM definition exactly
    /// for the same reason as IMapCollection. The declaration order here, setters first and then
    /// getters in the same field order, is what PinClass's DispIds 1 to 10 follow. Objects of this
    /// kind enter IEIDlib calls as input-only interface pointers.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("B7E86746-2EA7-4237-B523-5BD826A0BAF9")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IPin
    {
        
        // Set Pin type
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void SetPinType([System.Runtime.InteropServices.InAttribute()] int lType);
        
        // Set Pin ID
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void SetID([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtID);
        
        // Set Pin code of use
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void SetUsageCode([System.Runtime.InteropServices.InAttribute()] int lUsageCode);
        
        // Set Pin short description
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void SetShortUsage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strShortUsage);
        
        // Set Pin long description
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void SetLongUsage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strLongUsage);
        
        // Get Pin type
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        int GetPinType();
        
        // Get Pin ID
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetID();
        
        // Get Pin code of use
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        int GetUsageCode();
        
        // Get Pin short description
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetShortUsage();
        
        // Get Pin long description
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetLongUsage();
    }
    
    /// <summary>
    /// Holds eighteen methods at DispIds 1 to 18, and every one returns a RetStatus interface
    /// pointer. Because the method's own return value carries that status, any other result comes
    /// back through out parameters. GetID, GetAddress and GetPicture each yield a MapCollection and
    /// a CertifCheck, and GetVersionInfo yields a MapCollection plus a signature VARIANT. Six
    /// methods take a Pin as input. VerifyPIN and ChangePin pass PIN text as BSTR strings and
    /// report the remaining tries through an out int. As with the other interfaces, a failing
    /// HRESULT from any call surfaces as a COMException, separate from whatever the RetStatus
    /// reports.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("D5701A16-9D8D-46C6-8E08-B3F1BAE9C4DC")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IEIDlib
    {
        /// <summary>
        /// The reader name is marshaled as a BSTR, and lOCSP and lCRL are plain 32-bit integers
        /// whose accepted values are decided by the COM object. Since the RetStatus occupies the
        /// retval slot, plHandle is an ordinary out parameter: C# callers write Init(name, a, b,
        /// out int handle) and read the handle only after the call returns. Exit, the next method
        /// at DispId 2, takes no arguments and also returns a RetStatus.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RetStatus Init([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strReaderName, [System.Runtime.InteropServices.InAttribute()] int lOCSP, [System.Runtime.InteropServices.InAttribute()] int lCRL, out int plHandle);
        
        // Finish EIDLIB processing.
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RetStatus Exit();
        
        // Get ID file
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RetStatus GetID([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out MapCollection ppMapCollection, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out CertifCheck ppCertifCheck);
        
        // Get Address file
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RetStatus GetAddress([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out MapCollection ppMapCollection, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out CertifCheck ppCertifCheck);
        
        // Get Picture file
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RetStatus GetPicture([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out MapCollection ppMapCollection, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out CertifCheck ppCertifCheck);
        
        // Get Information about ID file
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RetStatus GetVersionInfo([System.Runtime.InteropServices.InAttribute()] int bSignature, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out MapCollection ppMapCollection, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pvtSignature);
        
        // Begin a transaction on the card.
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RetStatus BeginTransaction();
        
        // End a transaction on the card.
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RetStatus EndTransaction();
        
        // Disconnect and reconnect from the card, to get rid of the cached pins
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RetStatus FlushCache();
        
        // Select the card application
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RetStatus SelectApplication([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtApplication);
        
        // Send an APDU to the card
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RetStatus SendAPDU([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtCommand, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Pin pPIN, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pvtResponse);
        
        // Verify a PIN on the card.
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RetStatus VerifyPIN([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Pin pPIN, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPin, out int plTriesLeft);
        
        // Change a PIN on the card.
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RetStatus ChangePin([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Pin pPIN, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strOldPin, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strNewPin, out int plTriesLeft);
        
        // Get PIN status
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RetStatus GetPinStatus([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Pin pPIN, [System.Runtime.InteropServices.InAttribute()] int bSignature, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pvtSignature, out int plTriesLeft);
        
        // Read generic file on card
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RetStatus ReadFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Pin pPIN, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtFileId, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pvtData);
        
        // Write generic file on card
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RetStatus WriteFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Pin pPIN, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtFileId, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtData);
        
        // Build RAW object
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RetStatus SetRawData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Raw pRaw);
        
        // Get RAW object
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RetStatus GetRawData([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out Raw ppRaw);
    }
    
    /// <summary>
    /// Carries the outcome of an IEIDlib call as three integer codes and a card status word.
    /// Getters GetGeneral, GetPCSC and GetSystem sit at DispIds 1 to 3, and the matching setters
    /// follow at 4 to 6 in the same order, so each setter's DispId is its getter's plus three:
    /// GetPCSC is 2 and SetPCSC is 5. The status word is a VARIANT at DispIds 7 and 8, so its
    /// managed type depends on what the COM object stored. These codes are visible only if the
    /// caller reads them, because returning this object does not raise an exception.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("9B4AD832-6FE8-4826-BFD3-3F278A40F741")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRetStatus
    {
        
        // Catch General error (UI)
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int GetGeneral();
        
        // Catch PCSC error (UI)
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int GetPCSC();
        
        // Catch System error (UI)
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int GetSystem();
        
        // Set General error (as a general info)
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void SetGeneral([System.Runtime.InteropServices.InAttribute()] int lRetVal);
        
        // Set PCSC error (as a general info)
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void SetPCSC([System.Runtime.InteropServices.InAttribute()] int lRetVal);
        
        // Set System error (as a general info)
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void SetSystem([System.Runtime.InteropServices.InAttribute()] int lRetVal);
        
        // Get Card status word (as a general info)
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetCardSW();
        
        // Set Card status word (as a general info)
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void SetCardSW([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtCardSW);
    }
    
    /// <summary>
    /// Holds ten data blocks, each with a setter at an odd DispId and a getter at the next even
    /// one: SetIDData is 1 and GetIDData is 2, and SetResponseData is 19 and GetResponseData is 20.
    /// The getters return void and pass the VARIANT through an out parameter, so C# callers write
    /// GetIDData(out object id) rather than using a return value. Objects of this kind are
    /// exchanged with IEIDlib through SetRawData, which takes one as input, and GetRawData, which
    /// hands one back through its out parameter.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("9D5F1B11-8438-4C4E-9011-070F2E43C758")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRaw
    {
        
        // Set ID data (in Base64 format)
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void SetIDData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtID);
        
        // Get ID data (in Base64 format)
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void GetIDData([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pvtID);
        
        // Set ID Signature data (in Base64 format)
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void SetIDSigData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtIDSigData);
        
        // Get ID Signature data (in Base64 format)
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void GetIDSigData([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pvtIDSigData);
        
        // Set Address data (in Base64 format)
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void SetAddrData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtAddrData);
        
        // Get Address data (in Base64 format)
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void GetAddrData([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pvtAddrData);
        
        // Set Address Signature data (in Base64 format)
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        void SetAddrSigData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtAddrSigData);
        
        // Get Address Signature data (in Base64 format)
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void GetAddrSigData([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pvtAddrSigData);
        
        // Set Picture data (in Base64 format)
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        void SetPictureData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtPictureData);
        
        // Get Picture data (in Base64 format)
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        void GetPictureData([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pvtPictureData);
        
        // Set Raw Data (in Base64 format)
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        void SetRNData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtRNData);
        
        // Get Raw Data (in Base64 format)
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        void GetRNData([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pvtRNData);
        
        // Set Card Data (in Base64 format)
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        void SetCardData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtCardData);
        
        // Get Card Data (in Base64 format)
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        void GetCardData([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pvtCardData);
        
        // Set Token Info Data (in Base64 format)
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        void SetTokenInfoData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtTokenInfoData);
        
        // Get Token Info Data (in Base64 format)
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        void GetTokenInfoData([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pvtTokenInfoData);
        
        // Set Challenge Data (in Base64 format) (For offline authentication
        // and identity check)
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        void SetChallengeData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtChallengeData);
        
        // Get Challenge Data (in Base64 format) (For offline authentication and
        // identity check)
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        void GetChallengeData([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pvtChallengeData);
        
        // Set Response Data (in Base64 format) (For offline authentication
        // and identity check)
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        void SetResponseData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vtResponseData);
        
        // Get Response Data (in Base64 format) (For offline authentication and
        // identity check)
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        void GetResponseData([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pvtResponseData);
    }
}
