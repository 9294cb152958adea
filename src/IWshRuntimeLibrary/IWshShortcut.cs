/*
 * Declares a dispatch-only COM interface for a shortcut object. It has a read-only FullName,
 * settable Description, IconLocation and TargetPath strings, and a Save method that commits them.
 */
namespace IWshRuntimeLibrary
{
    /// <summary>
    /// ComImport with InterfaceIsIDispatch routes each call through IDispatch by the DispId values
    /// below, so those numbers, not member order, must match the COM object; strings cross as
    /// BSTRs.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Reflection.DefaultMember("FullName")]
    [System.Runtime.InteropServices.Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface IWshShortcut
    {
        /// <summary>
        /// DispId 0 is the dispatch default member, matching the DefaultMember attribute above.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        string FullName { [System.Runtime.InteropServices.DispId(0)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
        [System.Runtime.InteropServices.DispId(1001)]
        string Description { [System.Runtime.InteropServices.DispId(1001)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.InteropServices.DispId(1001)] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In] set; }
        [System.Runtime.InteropServices.DispId(1003)]
        string IconLocation { [System.Runtime.InteropServices.DispId(1003)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.InteropServices.DispId(1003)] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In] set; }
        /// <summary>
        /// Each getter and setter repeats its property's DispId, so one id serves both directions.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1005)]
        string TargetPath { [System.Runtime.InteropServices.DispId(1005)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.InteropServices.DispId(1005)] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [param: System.Runtime.InteropServices.In] set; }

        /// <summary>
        /// Call once the properties above are assigned, to persist them.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2001)]
        void Save();
    }
}
