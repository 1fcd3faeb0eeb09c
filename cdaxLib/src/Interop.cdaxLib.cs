/*
 * Declares the managed side of a COM control. Calls out to the control go through the imported
 * Icdx interface, and events coming back arrive on _IcdxEvents_SinkHelper. Every Icdx method
 * passes arguments positionally by DispId and vtable slot, and gets results back only through its
 * out and ref parameters. The sink holds three pieces of shared state: two delegate fields that
 * receive the Click and MouseMove calls, and the cookie of its connection. Nothing in these
 * declarations enforces an order of calls between Icdx methods; any such order rests with the
 * control.
 */
namespace cdaxLib
{
    
    /// <summary>
    /// FHidden hides the sink from type-library browsers. ClassInterfaceType.None stops the runtime
    /// from generating a class interface, so COM sees the sink only through the _IcdxEvents
    /// interface it implements.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IcdxEvents_SinkHelper : _IcdxEvents
    {
        
        /// <summary>
        /// Holds the target for Click. It stays null until code assigns it, and while it is null an
        /// incoming Click is dropped. The field is public and mutable, so plain assignment replaces
        /// any earlier handler, while += builds a multicast delegate that calls each handler in
        /// turn.
        /// </summary>
        public _IcdxEvents_ClickEventHandler m_ClickDelegate;
        
        /// <summary>
        /// Holds the target for MouseMove, with the same rules as m_ClickDelegate: null means the
        /// event is ignored, and assignment replaces rather than adds.
        /// </summary>
        public _IcdxEvents_MouseMoveEventHandler m_MouseMoveDelegate;
        
        /// <summary>
        /// The cookie the connection point gave when this sink was advised; Unadvise takes it back.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Forwards the two coordinates unchanged to the delegate. No scaling or clamping happens
        /// here, so whatever the control reports reaches the handler as is.
        /// </summary>
        public void Click(int px, int py)
        {
            // Guards the call, because invoking a null delegate throws NullReferenceException. An
            // event with no handler then simply returns to the caller.
            if ((this.m_ClickDelegate != null))
            {
                this.m_ClickDelegate(px, py);
            }
        }
        
        /// <summary>
        /// Forwards the pointer coordinates unchanged, in the same way as Click. Because it is
        /// called per move, any slow work in the handler runs on every call.
        /// </summary>
        public void MouseMove(int px, int py)
        {
            // Same null guard as Click, so a move with no handler attached does nothing.
            if ((this.m_MouseMoveDelegate != null))
            {
                this.m_MouseMoveDelegate(px, py);
            }
        }
        
        /// <summary>
        /// Being internal, this constructor lets only code inside this assembly create sinks. The
        /// assignments match the defaults the runtime already gives fields, so a new sink starts
        /// with cookie 0 and no handlers either way.
        /// </summary>
        internal _IcdxEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ClickDelegate = null;
            this.m_MouseMoveDelegate = null;
        }
    }
    
    /// <summary>
    /// ComImport with this Guid binds the interface to the control's interface ID. Casting a COM
    /// object to Icdx queries for this ID, and a mismatch makes the cast throw
    /// InvalidCastException. For an imported interface, the declaration order of methods fixes
    /// their vtable slots, so methods must not be reordered, inserted or removed.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("6CFE058E-2AD1-4725-A35D-63C2AD39B671")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    public interface Icdx
    {
        /// <summary>
        /// InternalCall together with ComImport lets the runtime supply the call path, so the
        /// method needs no body. Every method's return is void, so results come back only through
        /// out and ref parameters. A failing HRESULT from the control surfaces as a COMException and not
        /// through ret.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void cd_getlicence([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string ret);
        
        /// <summary>
        /// ret is ref rather than out, so C# requires the caller to assign it before the call, and
        /// that value is marshaled in as well as back out.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void cd_setlicence([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string text, ref short ret);
        
        /// <summary>
        /// ret is out here, so the caller's variable need not be initialized and any prior value is
        /// ignored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void cd_scanfontdir([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string path, out short ret);
        
        /// <summary>
        /// DispId 56 sits between DispIds 3 and 4 in declaration order. The slot position comes
        /// from declaration order, not from the DispId, so sorting members by DispId would shift
        /// every later method into the wrong vtable slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(56)]
        void cd_setparam([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string path, ref short ret);
        
        /// <summary>
        /// All positions and sizes are 16-bit shorts, so values range from -32768 to 32767. An int
        /// of 40000 cast unchecked to short becomes -25536 and reaches the control as a negative
        /// size. Only zoom is a double. The seven arguments are positional and mostly the same
        /// type, so swapped arguments still compile.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void cd_setzoom([System.Runtime.InteropServices.InAttribute()] short left, [System.Runtime.InteropServices.InAttribute()] short bottom, [System.Runtime.InteropServices.InAttribute()] short width, [System.Runtime.InteropServices.InAttribute()] short height, [System.Runtime.InteropServices.InAttribute()] double zoom, [System.Runtime.InteropServices.InAttribute()] short scrollx, [System.Runtime.InteropServices.InAttribute()] short scrolly);
        
        /// <summary>
        /// Returns nothing and has no ret flag, so the caller learns of failure only through an
        /// exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void cd_setframe([System.Runtime.InteropServices.InAttribute()] short width, [System.Runtime.InteropServices.InAttribute()] short height);
        
        /// <summary>
        /// Takes a pair of shorts, with the same 16-bit range limit as cd_setzoom.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void cd_setoffset([System.Runtime.InteropServices.InAttribute()] short deltax, [System.Runtime.InteropServices.InAttribute()] short deltay);
        
        /// <summary>
        /// Both sizes come back through out, so the caller's variables are overwritten and their
        /// earlier values are never read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        void cd_getframe(out short width, out short height);
        
        /// <summary>
        /// Reads back the offset pair through out parameters, matching the argument shape of
        /// cd_setoffset.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void cd_getoffset(out short deltax, out short deltay);
        
        /// <summary>
        /// Mixes inputs and outputs: width and height go in as shorts, four coordinates come back
        /// as doubles, and a short status comes back in ret.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        void cd_getimgcoord([System.Runtime.InteropServices.InAttribute()] short width, [System.Runtime.InteropServices.InAttribute()] short height, out double left, out double top, out double right, out double bottom, out short ret);
        
        /// <summary>
        /// Returns four shorts through out parameters and no status flag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        void cd_getwinpos(out short left, out short top, out short right, out short bottom);
        
        /// <summary>
        /// Passes two BSTR strings into the control and gets nothing back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        void cd_setlayer([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string other_instance, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string other_layer);
        
        /// <summary>
        /// Both strings are out BSTRs. The control allocates them, and the marshaler converts them
        /// to managed strings and frees the native copies.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        void cd_getlayer([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string other_instance, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string other_layer);

        /// <summary>
        /// The @ prefix lets the C# keyword ref serve as a parameter name. The name the control
        /// sees is unaffected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        void cd_getref([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string @ref);
        
        /// <summary>
        /// small_bool is a short rather than a bool, so C# will not accept true or false here and
        /// the caller must pass a number. The result string comes back through out.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        void cd_getimgmap([System.Runtime.InteropServices.InAttribute()] short width, [System.Runtime.InteropServices.InAttribute()] short height, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string href, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string mouseover, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string mouseout, [System.Runtime.InteropServices.InAttribute()] short small_bool, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string ret);
        
        /// <summary>
        /// The export methods that follow share one shape: a path, a short width and height, a
        /// banner string, and an out status.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        void cd_exppng([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string path, [System.Runtime.InteropServices.InAttribute()] short width, [System.Runtime.InteropServices.InAttribute()] short height, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string banner, out short ret);
        
        /// <summary>
        /// The JPEG variant adds a quality short between banner and ret, so a call copied from
        /// another export method does not compile until that argument is added.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        void cd_expjpg([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string path, [System.Runtime.InteropServices.InAttribute()] short width, [System.Runtime.InteropServices.InAttribute()] short height, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string banner, [System.Runtime.InteropServices.InAttribute()] short quality, out short ret);
        
        /// <summary>
        /// Same argument shape as cd_exppng.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        void cd_expgif([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string path, [System.Runtime.InteropServices.InAttribute()] short width, [System.Runtime.InteropServices.InAttribute()] short height, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string banner, out short ret);
        
        /// <summary>
        /// Same argument shape as cd_exppng.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        void cd_expps([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string path, [System.Runtime.InteropServices.InAttribute()] short width, [System.Runtime.InteropServices.InAttribute()] short height, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string banner, out short ret);
        
        /// <summary>
        /// Same argument shape as cd_exppng.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        void cd_exppdf([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string path, [System.Runtime.InteropServices.InAttribute()] short width, [System.Runtime.InteropServices.InAttribute()] short height, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string banner, out short ret);
        
        /// <summary>
        /// Same argument shape as cd_exppng.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        void cd_expswf([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string path, [System.Runtime.InteropServices.InAttribute()] short width, [System.Runtime.InteropServices.InAttribute()] short height, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string banner, out short ret);
        
        /// <summary>
        /// Same argument shape as cd_exppng.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        void cd_expemf([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string path, [System.Runtime.InteropServices.InAttribute()] short width, [System.Runtime.InteropServices.InAttribute()] short height, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string banner, out short ret);
        
        /// <summary>
        /// Unlike most numeric parameters here, maxfile and delay_sec are 32-bit ints, so they are
        /// not subject to the short range limit. The method returns no status.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        void cd_cleandir([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string path, [System.Runtime.InteropServices.InAttribute()] int maxfile, [System.Runtime.InteropServices.InAttribute()] int delay_sec);
        
        /// <summary>
        /// Takes a module name and a path, and returns only a short status.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        void cd_savemap([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string module_name, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string path, out short ret);
        
        /// <summary>
        /// Same argument shape as cd_savemap, with a different DispId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        void cd_savedata([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string module_name, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string path, out short ret);
        
        /// <summary>
        /// The ids string and the status both come back through out parameters. The caller should
        /// check ret before reading ids.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(54)]
        void cd_getmapids([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string module_name, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string ids, out short ret);
        
        /// <summary>
        /// Screen coordinates go in as shorts, and real coordinates come back as doubles along with
        /// a result string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        void cd_getclicked([System.Runtime.InteropServices.InAttribute()] short posx, [System.Runtime.InteropServices.InAttribute()] short posy, out double realx, out double realy, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string ret);
        
        /// <summary>
        /// Same argument shape as cd_getclicked, with a different DispId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        void cd_getclickedim([System.Runtime.InteropServices.InAttribute()] short posx, [System.Runtime.InteropServices.InAttribute()] short posy, out double realx, out double realy, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string ret);
        
        /// <summary>
        /// Takes the same arguments as cd_getclickedim but adds a leading layer name. Its DispId 55
        /// is out of sequence with its neighbors, which is another reason not to reorder
        /// declarations.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(55)]
        void cd_getclickedlayerim([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string layer_name, [System.Runtime.InteropServices.InAttribute()] short posx, [System.Runtime.InteropServices.InAttribute()] short posy, out double realx, out double realy, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string ret);
        
        /// <summary>
        /// Takes an id string in and returns a string through out.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        void cd_getinfo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string id, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string ret);
        
        /// <summary>
        /// Takes no arguments and returns no status, so any failure can appear only as an
        /// exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        void cd_reset();
        
        /// <summary>
        /// execute is a short rather than a bool, so the caller passes a number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        void cd_setdiag([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string diagram, [System.Runtime.InteropServices.InAttribute()] short execute, out short ret);
        
        /// <summary>
        /// Same argument shape as cd_setdiag, but it takes a file path in place of the diagram
        /// text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        void cd_setdiagfile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string path, [System.Runtime.InteropServices.InAttribute()] short execute, out short ret);
        
        /// <summary>
        /// Returns the diagram through an out BSTR, with no separate status.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        void cd_getdiag([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string ret);
        
        /// <summary>
        /// ret is ref, so the caller must initialize it before the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        void cd_execute(ref short ret);
        
        /// <summary>
        /// Reports its answer only through an out short, with no other result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        void cd_hasdiag(out short ret);
        
        /// <summary>
        /// Returns a string through out and no status of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        void cd_geterr([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string ret);
        
        /// <summary>
        /// Takes two module names in a fixed order. Both are strings, so passing them the other way
        /// round still compiles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(51)]
        void cd_link([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string dad_module, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string son_module, out short ret);
        
        /// <summary>
        /// Same argument shape as cd_link, including the risk of swapped module names.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        void cd_unlink([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string dad_module, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string son_module, out short ret);
        
        /// <summary>
        /// count and ret are out, but list is ref, so the caller must assign list before the call
        /// even though it also receives a value back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        void cd_getmodlist(out int count, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string list, out short ret);
        
        /// <summary>
        /// Both parameters are ref, so both must be assigned before the call and are marshaled in
        /// both directions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        void cd_getcount(ref int count, ref short ret);
        
        /// <summary>
        /// Takes a 32-bit count and returns the status through ref.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        void cd_setcount([System.Runtime.InteropServices.InAttribute()] int newcount, ref short ret);
        
        /// <summary>
        /// Same argument shape as cd_setcount, except that ret is out here rather than ref.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        void cd_setcountdata([System.Runtime.InteropServices.InAttribute()] int newcount, out short ret);
        
        /// <summary>
        /// value is a ref BSTR, so it is sent to the control and replaced with whatever the control
        /// hands back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        void cd_getvalue([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string value, ref short ret);
        
        /// <summary>
        /// Sends one string in and returns the status through a ref short.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        void cd_setvalue([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string newval, ref short ret);
        
        /// <summary>
        /// Takes a module name and returns the status through a ref short.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        void cd_open([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string module_name, ref short ret);
        
        /// <summary>
        /// Takes no arguments and returns no status.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        void cd_close();
        
        /// <summary>
        /// Takes a 32-bit index and returns the status through a ref short.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        void cd_index([System.Runtime.InteropServices.InAttribute()] int index, ref short ret);
        
        /// <summary>
        /// Takes a tag string and returns the status through a ref short.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        void cd_tag([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string tag, ref short ret);
        
        /// <summary>
        /// Returns only a status, through a ref short that must be assigned first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        void cd_down(ref short ret);
        
        /// <summary>
        /// Same shape as cd_down.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        void cd_up(ref short ret);
        
        /// <summary>
        /// Sends a name and a double in, with no status returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        void cdf_setvalue([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string variable, [System.Runtime.InteropServices.InAttribute()] double value);
        
        /// <summary>
        /// Takes no arguments and returns no status.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        void cdf_reset();
        
        /// <summary>
        /// The formula goes in as a string. The numeric result and the status come back separately
        /// through out, so the caller should check ret before trusting result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        void cdf_getresult([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string formula, out double result, out short ret);
        
        /// <summary>
        /// Sends three strings in and returns one string through out, with no separate status.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        void cd_geoone([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string dbpath, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string postcode, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string city, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string ret);

        /// <summary>
        /// Has eighteen positional parameters: eight string paths in a row, then six shorts, then
        /// two outputs. Swapping any two paths or any two column shorts still compiles, so named
        /// arguments are the way to keep calls correct. Both errors and ret come back through out.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        void cd_geomany([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string dbpath, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string addpath, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string vxfpath, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string outcompath, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string outregpath, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string outlinkpath, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string outerrpath, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string outmappath, [System.Runtime.InteropServices.InAttribute()] short colpost, [System.Runtime.InteropServices.InAttribute()] short colcity, [System.Runtime.InteropServices.InAttribute()] short colid, [System.Runtime.InteropServices.InAttribute()] short colname, [System.Runtime.InteropServices.InAttribute()] short offcodefirst, [System.Runtime.InteropServices.InAttribute()] short create_map, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string errors, out short ret);
    }
}
