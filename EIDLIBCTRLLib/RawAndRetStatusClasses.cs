namespace EIDLIBCTRLLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Class RawClass
    /// </summary>
    [GuidAttribute("79EAFF90-57D8-4A58-BC0C-0C5F7F60E65E")]
    [ComImportAttribute()]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    public class RawClass : IRaw, Raw {
        /// <summary>
        /// SetIDData
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void SetIDData([In, MarshalAs(UnmanagedType.Struct)] object vtID);
        
        /// <summary>
        /// GetIDData
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void GetIDData([Out, MarshalAs(UnmanagedType.Struct)] out object pvtID);
        
        /// <summary>
        /// SetIDSigData
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void SetIDSigData([In, MarshalAs(UnmanagedType.Struct)] object vtIDSigData);
        
        /// <summary>
        /// GetIDSigData
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void GetIDSigData([Out, MarshalAs(UnmanagedType.Struct)] out object pvtIDSigData);
        
        /// <summary>
        /// SetAddrData
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void SetAddrData([In, MarshalAs(UnmanagedType.Struct)] object vtAddrData);
        
        /// <summary>
        /// GetAddrData
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void GetAddrData([Out, MarshalAs(UnmanagedType.Struct)] out object pvtAddrData);
        
        /// <summary>
        /// SetAddrSigData
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void SetAddrSigData([In, MarshalAs(UnmanagedType.Struct)] object vtAddrSigData);
        
        /// <summary>
        /// GetAddrSigData
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void GetAddrSigData([Out, MarshalAs(UnmanagedType.Struct)] out object pvtAddrSigData);
        
        /// <summary>
        /// SetPictureData
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void SetPictureData([In, MarshalAs(UnmanagedType.Struct)] object vtPictureData);
        
        /// <summary>
        /// GetPictureData
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void GetPictureData([Out, MarshalAs(UnmanagedType.Struct)] out object pvtPictureData);
        
        /// <summary>
        /// SetRNData
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void SetRNData([In, MarshalAs(UnmanagedType.Struct)] object vtRNData);
        
        /// <summary>
        /// GetRNData
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void GetRNData([Out, MarshalAs(UnmanagedType.Struct)] out object pvtRNData);
        
        /// <summary>
        /// SetCardData
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void SetCardData([In, MarshalAs(UnmanagedType.Struct)] object vtCardData);
        
        /// <summary>
        /// GetCardData
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void GetCardData([Out, MarshalAs(UnmanagedType.Struct)] out object pvtCardData);
        
        /// <summary>
        /// SetTokenInfoData
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern void SetTokenInfoData([In, MarshalAs(UnmanagedType.Struct)] object vtTokenInfoData);
        
        /// <summary>
        /// GetTokenInfoData
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern void GetTokenInfoData([Out, MarshalAs(UnmanagedType.Struct)] out object pvtTokenInfoData);
        
        /// <summary>
        /// SetChallengeData
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern void SetChallengeData([In, MarshalAs(UnmanagedType.Struct)] object vtChallengeData);
        
        /// <summary>
        /// GetChallengeData
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        public virtual extern void GetChallengeData([Out, MarshalAs(UnmanagedType.Struct)] out object pvtChallengeData);
        
        /// <summary>
        /// SetResponseData
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        public virtual extern void SetResponseData([In, MarshalAs(UnmanagedType.Struct)] object vtResponseData);
        
        /// <summary>
        /// GetResponseData
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern void GetResponseData([Out, MarshalAs(UnmanagedType.Struct)] out object pvtResponseData);
    }

    /// <summary>
    /// Class RetStatusClass
    /// </summary>
    [GuidAttribute("8923F2AE-B06E-430B-93F6-96FE1BDEEFF8")]
    [ComImportAttribute()]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    public class RetStatusClass : IRetStatus, RetStatus {
        /// <summary>
        /// GetGeneral
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern int GetGeneral();
        
        /// <summary>
        /// GetPCSC
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern int GetPCSC();
        
        /// <summary>
        /// GetSystem
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern int GetSystem();
        
        /// <summary>
        /// SetGeneral
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void SetGeneral([In] int lRetVal);
        
        /// <summary>
        /// SetPCSC
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void SetPCSC([In] int lRetVal);
        
        /// <summary>
        /// SetSystem
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void SetSystem([In] int lRetVal);
        
        /// <summary>
        /// GetCardSW
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetCardSW();
        
        /// <summary>
        /// SetCardSW
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void SetCardSW([In, MarshalAs(UnmanagedType.Struct)] object vtCardSW);
    }
}
