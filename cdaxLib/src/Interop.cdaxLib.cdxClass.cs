/*
 * Declares a managed binding to a COM component so C# code can create it, call its methods and
 * receive its mouse events. Every method of cdxClass is extern with an InternalCall attribute, so
 * the runtime forwards each call to the component by its DispId and marshals strings as BSTRs; no
 * logic runs in this file. Results come back through out or ref parameters, most often a short or
 * string named ret. Events travel the other way: the component invokes _IcdxEvents by DispId, and
 * the runtime hands px and py to the delegates subscribed to Click or MouseMove.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace cdaxLib
{
    /// <summary>
    /// IDispatch-only interface, so the component calls these members through Invoke with their
    /// DispId rather than through a vtable slot; the Guid identifies which event interface of the
    /// component this is.
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("86E45563-DE9F-4B80-8704-E4F04D376AB3")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IcdxEvents
    {
        /// <summary>
        /// DispId 1 is the number the component names when raising this event, so renumbering it
        /// would route the call to a different member or to none.
        /// </summary>
        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)2)]
        void Click([In] int px, [In] int py);
        /// <summary>
        /// Same px and py int pair as Click, but dispatched under DispId 2.
        /// </summary>
        [DispId(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)2)]
        void MouseMove([In] int px, [In] int py);
    }

    /// <summary>
    /// The signature mirrors _IcdxEvents.Click exactly, which lets the runtime pass the two ints
    /// straight to a subscribed handler; ComVisible(false) keeps the delegate out of what COM sees.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IcdxEvents_ClickEventHandler([In] int px, [In] int py);

    /// <summary>
    /// Mirrors MouseMove the same way; changing either parameter type would break the match with
    /// the dispatched call.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IcdxEvents_MouseMoveEventHandler([In] int px, [In] int py);
    /// <summary>
    /// new cdxClass() asks COM for the class with this Guid, so the component must be registered on
    /// the machine or construction throws. ComSourceInterfaces takes a double-null-terminated list
    /// of names, and that terminator is part of the format. ClassInterfaceType.None means members
    /// are reached only through the interfaces listed after the colon.
    /// </summary>
    [ComImport()]
    [Guid("E4E8452E-01F6-49C4-BA8B-0EAE47287415")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("cdaxLib._IcdxEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    public class cdxClass : Icdx, cdx, _IcdxEvents_Event
    {
        /// <summary>
        /// Add and remove come from the runtime, not from C# code; a handler receives the px and py
        /// the component passes to DispId 1 of _IcdxEvents.
        /// </summary>
        public virtual extern event _IcdxEvents_ClickEventHandler Click;
        /// <summary>
        /// A handler receives the px and py the component passes under DispId 2.
        /// </summary>
        public virtual extern event _IcdxEvents_MouseMoveEventHandler MouseMove;
        /// <summary>
        /// ret is a ref BSTR, so whatever the caller puts in is sent to the component, and the
        /// string the component leaves there comes back in the caller's variable.
        /// </summary>
        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_getlicence([MarshalAs(UnmanagedType.BStr)] ref string ret);
        /// <summary>
        /// Most methods report their status through the short ret parameter instead of
        /// throwing. Callers must check ret themselves, since a failed call returns normally.
        /// </summary>
        [DispId(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_setlicence([In, MarshalAs(UnmanagedType.BStr)] string text, ref short ret);
        /// <summary>
        /// Here ret is out, so the caller need not assign it first, while the ref ret of
        /// cd_setlicence and cd_setparam must be assigned before the call, as C# requires.
        /// </summary>
        [DispId(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_scanfontdir([In, MarshalAs(UnmanagedType.BStr)] string path, out short ret);
        /// <summary>
        /// DispId 56 sits between 3 and 4 in this list; calls bind by DispId, not by position in
        /// the class, so each number must stay as the component defines it.
        /// </summary>
        [DispId(56)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_setparam([In, MarshalAs(UnmanagedType.BStr)] string path, ref short ret);
        /// <summary>
        /// All positions and sizes are short, so values above 32767 do not fit; an unchecked cast
        /// of 40000 to short reaches the component as -25536. Only zoom is a double.
        /// </summary>
        [DispId(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_setzoom([In] short left, [In] short bottom, [In] short width, [In] short height, [In] double zoom, [In] short scrollx, [In] short scrolly);
        [DispId(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_setframe([In] short width, [In] short height);
        [DispId(6)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_setoffset([In] short deltax, [In] short deltay);
        /// <summary>
        /// Both values come back through out parameters, and there is no ret, so this call gives
        /// the caller no status to check.
        /// </summary>
        [DispId(7)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_getframe(out short width, out short height);
        [DispId(8)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_getoffset(out short deltax, out short deltay);
        [DispId(9)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_getimgcoord([In] short width, [In] short height, out double left, out double top, out double right, out double bottom, out short ret);
        [DispId(10)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_getwinpos(out short left, out short top, out short right, out short bottom);
        [DispId(11)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_setlayer([In, MarshalAs(UnmanagedType.BStr)] string other_instance, [In, MarshalAs(UnmanagedType.BStr)] string other_layer);
        /// <summary>
        /// Both strings are out BSTRs, so whatever the caller's variables held before is not sent
        /// and is replaced.
        /// </summary>
        [DispId(12)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_getlayer([MarshalAs(UnmanagedType.BStr)] out string other_instance, [MarshalAs(UnmanagedType.BStr)] out string other_layer);
        [DispId(13)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_getref([MarshalAs(UnmanagedType.BStr)] out string @ref);
        /// <summary>
        /// small_bool is passed as a short, not a C# bool, so the caller supplies a number; the
        /// result arrives as a string in ret rather than as a status number.
        /// </summary>
        [DispId(14)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_getimgmap([In] short width, [In] short height, [In, MarshalAs(UnmanagedType.BStr)] string href, [In, MarshalAs(UnmanagedType.BStr)] string mouseover, [In, MarshalAs(UnmanagedType.BStr)] string mouseout, [In] short small_bool, [MarshalAs(UnmanagedType.BStr)] out string ret);
        /// <summary>
        /// cd_exppng through cd_expemf share one shape: path, short width and height, banner, then
        /// ret as out. Only cd_expjpg adds quality, placed between banner and ret.
        /// </summary>
        [DispId(15)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_exppng([In, MarshalAs(UnmanagedType.BStr)] string path, [In] short width, [In] short height, [In, MarshalAs(UnmanagedType.BStr)] string banner, out short ret);
        [DispId(16)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_expjpg([In, MarshalAs(UnmanagedType.BStr)] string path, [In] short width, [In] short height, [In, MarshalAs(UnmanagedType.BStr)] string banner, [In] short quality, out short ret);
        [DispId(17)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_expgif([In, MarshalAs(UnmanagedType.BStr)] string path, [In] short width, [In] short height, [In, MarshalAs(UnmanagedType.BStr)] string banner, out short ret);
        [DispId(18)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_expps([In, MarshalAs(UnmanagedType.BStr)] string path, [In] short width, [In] short height, [In, MarshalAs(UnmanagedType.BStr)] string banner, out short ret);
        [DispId(19)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_exppdf([In, MarshalAs(UnmanagedType.BStr)] string path, [In] short width, [In] short height, [In, MarshalAs(UnmanagedType.BStr)] string banner, out short ret);
        [DispId(20)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_expswf([In, MarshalAs(UnmanagedType.BStr)] string path, [In] short width, [In] short height, [In, MarshalAs(UnmanagedType.BStr)] string banner, out short ret);
        [DispId(21)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_expemf([In, MarshalAs(UnmanagedType.BStr)] string path, [In] short width, [In] short height, [In, MarshalAs(UnmanagedType.BStr)] string banner, out short ret);
        /// <summary>
        /// maxfile and delay_sec are int, not short, and there is no ret, so the caller gets no
        /// status back from this call.
        /// </summary>
        [DispId(22)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_cleandir([In, MarshalAs(UnmanagedType.BStr)] string path, [In] int maxfile, [In] int delay_sec);
        [DispId(49)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_savemap([In, MarshalAs(UnmanagedType.BStr)] string module_name, [In, MarshalAs(UnmanagedType.BStr)] string path, out short ret);
        [DispId(50)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_savedata([In, MarshalAs(UnmanagedType.BStr)] string module_name, [In, MarshalAs(UnmanagedType.BStr)] string path, out short ret);
        /// <summary>
        /// ids and ret are both out; read ret before relying on ids.
        /// </summary>
        [DispId(54)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_getmapids([In, MarshalAs(UnmanagedType.BStr)] string module_name, [MarshalAs(UnmanagedType.BStr)] out string ids, out short ret);
        /// <summary>
        /// Unlike most methods, ret here is a string rather than a short status, while realx and
        /// realy come back as doubles for the short posx and posy passed in.
        /// </summary>
        [DispId(23)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_getclicked([In] short posx, [In] short posy, out double realx, out double realy, [MarshalAs(UnmanagedType.BStr)] out string ret);
        [DispId(24)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_getclickedim([In] short posx, [In] short posy, out double realx, out double realy, [MarshalAs(UnmanagedType.BStr)] out string ret);
        /// <summary>
        /// Same shape as cd_getclickedim with a leading layer_name.
        /// </summary>
        [DispId(55)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_getclickedlayerim([In, MarshalAs(UnmanagedType.BStr)] string layer_name, [In] short posx, [In] short posy, out double realx, out double realy, [MarshalAs(UnmanagedType.BStr)] out string ret);
        [DispId(25)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_getinfo([In, MarshalAs(UnmanagedType.BStr)] string id, [MarshalAs(UnmanagedType.BStr)] out string ret);
        /// <summary>
        /// cd_reset, cd_close and cdf_reset take and return nothing, so nothing in their signature
        /// reports failure; a failed COM call still raises an exception in the caller.
        /// </summary>
        [DispId(26)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_reset();
        /// <summary>
        /// cd_setdiag and cd_setdiagfile differ only in taking text versus a path; both take
        /// execute as a short and return ret through out.
        /// </summary>
        [DispId(27)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_setdiag([In, MarshalAs(UnmanagedType.BStr)] string diagram, [In] short execute, out short ret);
        [DispId(28)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_setdiagfile([In, MarshalAs(UnmanagedType.BStr)] string path, [In] short execute, out short ret);
        [DispId(29)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_getdiag([MarshalAs(UnmanagedType.BStr)] out string ret);
        /// <summary>
        /// ret is ref here, unlike cd_hasdiag just below, so C# requires the caller to assign it
        /// before the call even though it also carries the result back.
        /// </summary>
        [DispId(30)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_execute(ref short ret);
        [DispId(31)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_hasdiag(out short ret);
        [DispId(32)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_geterr([MarshalAs(UnmanagedType.BStr)] out string ret);
        [DispId(51)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_link([In, MarshalAs(UnmanagedType.BStr)] string dad_module, [In, MarshalAs(UnmanagedType.BStr)] string son_module, out short ret);
        [DispId(52)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_unlink([In, MarshalAs(UnmanagedType.BStr)] string dad_module, [In, MarshalAs(UnmanagedType.BStr)] string son_module, out short ret);
        /// <summary>
        /// count is out but list is ref, so the caller must initialise list (null is allowed),
        /// while the old value of count is not sent.
        /// </summary>
        [DispId(53)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_getmodlist(out int count, [MarshalAs(UnmanagedType.BStr)] ref string list, out short ret);
        /// <summary>
        /// Both count and ret are ref, so both must be assigned before the call; compare
        /// cd_getmodlist, where count is out.
        /// </summary>
        [DispId(33)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_getcount(ref int count, ref short ret);
        /// <summary>
        /// cd_setcount reports through ref ret while cd_setcountdata just below uses out ret, so
        /// the two calls are written differently at the call site.
        /// </summary>
        [DispId(34)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_setcount([In] int newcount, ref short ret);
        [DispId(35)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_setcountdata([In] int newcount, out short ret);
        /// <summary>
        /// value and ret both travel in and back by ref, so the caller must set both before
        /// calling.
        /// </summary>
        [DispId(36)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_getvalue([MarshalAs(UnmanagedType.BStr)] ref string value, ref short ret);
        [DispId(37)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_setvalue([In, MarshalAs(UnmanagedType.BStr)] string newval, ref short ret);
        /// <summary>
        /// From cd_open through cd_up every method reports status through ref ret, except cd_close,
        /// which takes nothing.
        /// </summary>
        [DispId(38)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_open([In, MarshalAs(UnmanagedType.BStr)] string module_name, ref short ret);
        [DispId(39)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_close();
        [DispId(40)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_index([In] int index, ref short ret);
        [DispId(41)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_tag([In, MarshalAs(UnmanagedType.BStr)] string tag, ref short ret);
        [DispId(42)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_down(ref short ret);
        [DispId(43)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_up(ref short ret);
        /// <summary>
        /// value is a double and there is no ret, so the call gives the caller no sign of whether
        /// variable was accepted.
        /// </summary>
        [DispId(44)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cdf_setvalue([In, MarshalAs(UnmanagedType.BStr)] string variable, [In] double value);
        [DispId(45)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cdf_reset();
        /// <summary>
        /// formula goes in as a BSTR and result comes back as a double through out; check ret
        /// before using result.
        /// </summary>
        [DispId(46)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cdf_getresult([In, MarshalAs(UnmanagedType.BStr)] string formula, out double result, out short ret);
        /// <summary>
        /// Every string argument is an input BSTR except ret, which is the single output.
        /// </summary>
        [DispId(47)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_geoone([In, MarshalAs(UnmanagedType.BStr)] string dbpath, [In, MarshalAs(UnmanagedType.BStr)] string postcode, [In, MarshalAs(UnmanagedType.BStr)] string city, [MarshalAs(UnmanagedType.BStr)] out string ret);
        /// <summary>
        /// Sixteen parameters in a fixed order: eight input strings, six shorts, then errors and
        /// ret as outputs. Swapping two adjacent shorts still compiles but sends the wrong values,
        /// because arguments are matched by position.
        /// </summary>
        [DispId(48)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void cd_geomany([In, MarshalAs(UnmanagedType.BStr)] string dbpath, [In, MarshalAs(UnmanagedType.BStr)] string addpath, [In, MarshalAs(UnmanagedType.BStr)] string vxfpath, [In, MarshalAs(UnmanagedType.BStr)] string outcompath, [In, MarshalAs(UnmanagedType.BStr)] string outregpath, [In, MarshalAs(UnmanagedType.BStr)] string outlinkpath, [In, MarshalAs(UnmanagedType.BStr)] string outerrpath, [In, MarshalAs(UnmanagedType.BStr)] string outmappath, [In] short colpost, [In] short colcity, [In] short colid, [In] short colname, [In] short offcodefirst, [In] short create_map, [MarshalAs(UnmanagedType.BStr)] out string errors, out short ret);
    }
}
