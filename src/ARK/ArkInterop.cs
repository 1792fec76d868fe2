/*
 * Declares COM interop types for an external ARK component: enumerations that cross the boundary
 * as integers, and interfaces whose members have no managed body and are forwarded by the runtime
 * to COM objects. Each interface is ComImport with TypeIdentifier, so the runtime treats it as
 * equivalent to any type with the same GUID declared elsewhere, and objects from the component can
 * be cast to it without a shared interop assembly. IProgrammer2 carries the programming calls:
 * Open takes a window handle, Init hands back a Memory object through an out parameter, and Write,
 * Burn, ReadEx and SwitchToMemory each take an ear and a memory number.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ARK
{
    // constants to describe what memory a parameter resides in
    [ComVisible(true)]
    [TypeIdentifier("0e75c810-9e96-11d3-b796-00104b6efa25", "ARK.LocationConstants")]
    public enum LocationConstants
    {
        fRAM = 0,
        fROM = 1,
        fRegisters = 2,
        /// <summary>
        /// Value 3 equals fROM (1) combined bitwise with fRegisters (2).
        /// </summary>
        fROMandRegisters = 3
    }

    /// <summary>
    /// Keep the explicit values as they are, because enums cross the COM boundary as plain integers
    /// and the component reads the number, not the name.
    /// </summary>
    [ComVisible(true)]
    [TypeIdentifier("0e75c810-9e96-11d3-b796-00104b6efa25", "ARK.MemoryConstants")]
    public enum MemoryConstants
    {
        fResistor = 0,
        fControl = 1,
        fStorage = 2,
        fScratch = 3
    }

    // what type of setting this is
    [ComVisible(true)]
    [TypeIdentifier("0e75c810-9e96-11d3-b796-00104b6efa25", "ARK.ParameterConstants")]
    public enum ParameterConstants
    {
        fSingleBit = 0,
        fList = 1,
        fData = 2,
        fTextList = 3,
        fDiscrete = 4
    }

    /// <summary>
    /// Name is the default member both for dispatch (DispId 0) and for .NET through DefaultMember,
    /// so a late-bound call that gives no member name reads it.
    /// </summary>
    [DefaultMember("Name")]
    [Guid("1BC285B4-A10E-11D3-B796-00104B6EFA25")]
    [TypeIdentifier]
    [ComImport]
    public interface IProgrammer : ISupportsCatalog
    {
        #region Get methods for attributes
        #region Property get methods

        // DispId: 0
        [DispId(0)]
        string Name
        {
            // InternalCall with the Runtime code type means COM interop makes the call, and the
            // marshaler turns the returned BSTR into a string and frees it.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        #endregion
        #endregion
    }

    /// <summary>
    /// Name is declared again with new because a .NET COM interface gets vtable slots only for
    /// members it declares itself; removing it would move Open and every later method one slot
    /// down.
    /// </summary>
    [ComVisible(true)]
    [DefaultMember("Name")]
    [Guid("CBE6DD81-06E6-4B9D-B7A2-B14FC86A45D6")]
    [TypeIdentifier]
    [ComImport]
    public interface IProgrammer2 : IProgrammer
    {
        #region Get methods for attributes
        #region Property get methods

        // DispId: 0
        [DispId(0)]
        new string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        #endregion
        #endregion
        // DispId: 0x60030003
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [DispId(0x60030003)]
        void Open([In] int hWnd);
        // DispId: 0x60030004
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [DispId(0x60030004)]
        void Close();
        // DispId: 0x60030005
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [DispId(0x60030005)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ControllerInfo WhichChip([In] ARK.EarConstants ear, [In, MarshalAs(UnmanagedType.BStr)] string forcecontroller = "");
        // DispId: 0x60030007
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [DispId(0x60030007)]
        int Init([In] ARK.EarConstants ear, [Out, MarshalAs(UnmanagedType.Interface)] out ARK.Memory control);
        // DispId: 0x6003000A
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [DispId(0x6003000A)]
        void Write([In] ARK.EarConstants ear, [In] short memoryno, [In, MarshalAs(UnmanagedType.Interface)] ARK.Memory values);
        // DispId: 0x6003000B
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [DispId(0x6003000B)]
        void Burn([In] ARK.EarConstants ear, [In] short memoryno, [In, MarshalAs(UnmanagedType.Interface)] ARK.Memory values, [In] bool verify = false);
        // DispId: 0x60040001
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [DispId(0x60040001)]
        void ReadEx([In] ARK.EarConstants ear, [In] short memoryno, [In, Out, MarshalAs(UnmanagedType.Interface)] ref ARK.Memory mem);
        // DispId: 0x60040002
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        [DispId(0x60040002)]
        void SwitchToMemory([In] ARK.EarConstants ear, [In] short memoryno);

    }

    /// <summary>
    /// get_Item takes its index by reference as a VARIANT (object marshaled as Struct), so callers
    /// must pass the boxed index in a variable rather than a literal; its DispId 0 also makes it
    /// the default member for late-bound indexing.
    /// </summary>
    [TypeIdentifier]
    [ComVisible(true)]
    [Guid("E3A98CA5-C38C-11D3-B7A1-00104B6EFA25")]
    [ComImport]
    public interface IProducts : IEnumerable
    {
        #region Get methods for attributes
        #region Property get methods

        // DispId: 0x60020000
        [DispId(0x60020000)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0x60020000)] get; }
        // DispId: 0
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        IProduct get_Item([MarshalAs(UnmanagedType.Struct), In] ref object index);
        #endregion
        #endregion
    }

    /// <summary>
    /// The indexer has DispId 0 and so is the default member, and COM interop maps IEnumerable to
    /// the object's _NewEnum, which lets a foreach walk the strings.
    /// </summary>
    [TypeIdentifier]
    [ComVisible(true)]
    [Guid("64409629-A36A-11D3-B796-00104B6EFA25")]
    [ComImport]
    public interface ITextList : IEnumerable
    {
        #region Get methods for attributes
        #region Property get methods
        // DispId: 0
        [DispId(0)]
        string this[[In] int index]
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// IUnknown-only interface: calls go through the vtable with no IDispatch, so
    /// SetupToneGenerator takes the first slot after the three IUnknown methods and cannot be
    /// called late-bound by name.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("972D1661-2C4C-46CD-9802-8AEA037327CF")]
    [TypeIdentifier]
    [ComImport]
    [ComVisible(true)]
    public interface IRhythmProduct
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetupToneGenerator([In] double amp, [In] double freq);
    }

    /// <summary>
    /// Count and the DispId 0 indexer give access by position to double values, next to enumeration
    /// through IEnumerable.
    /// </summary>
    [TypeIdentifier]
    [ComVisible(true)]
    [Guid("197F8739-2329-4004-B80E-55435CED9095")]
    [ComImport]
    public interface IValueList : IEnumerable
    {
        #region Get methods for attributes
        #region Property get methods
        // DispId: 0x60020002
        [DispId(0x60020002)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [DispId(0x60020002)] get; }
        // DispId: 0
        [DispId(0)]
        double this[[In] int index]
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(0)]
            get;
        }
        #endregion
        #endregion
    }


    /// <summary>
    /// FadeOutAudio takes an IProgrammer2 passed as an interface pointer, together with an ear and
    /// a bool that selects whether fade-out is turned on.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("D5D4C7AC-A43D-467B-9074-0756E47CD140")]
    [TypeIdentifier]
    [ComImport]
    public interface IVentureProduct7 : ARK.IVentureProduct6
    {
        // DispId: 0x60070007
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(0x60070007)]
        void FadeOutAudio([In, MarshalAs(UnmanagedType.Interface)] IProgrammer2 prg, [In] ARK.EarConstants ear, [In] bool enablefadeout);
    }
}
