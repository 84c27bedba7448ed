/*
 * Declares a minimal set of Excel COM automation types (font, sheet collection, workbook and a
 * save-mode enum) so managed code can drive Excel through COM. The GUIDs and the TypeIdentifier
 * attribute let the runtime treat these interfaces as equivalent to Excel's own types with the
 * same GUIDs. Each member's DispId must match Excel's dispatch ID, because calls are routed by
 * that number rather than by name. A caller typically gets a _Workbook, reads Worksheets, indexes
 * a sheet, and then saves with SaveAs or closes with Close.
 */
namespace Microsoft.Office.Interop.Excel
{
  using System;
  using System.Collections;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  /// <summary>
  /// Dispatch-only interface: Color and Size are read and written by DispId 99 and 104 as VARIANTs,
  /// so the caller supplies and receives plain objects.
  /// </summary>
  [ComImport, Guid("0002084D-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
  public interface Font
  {
    [DispId(99)]
    object Color
    {
      [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(99)]
      [return: MarshalAs(UnmanagedType.Struct)]
      get; [param: In, MarshalAs(UnmanagedType.Struct)]
      [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(99)]
      set;
    }

    [DispId(104)]
    object Size
    {
      [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(104)]
      [return: MarshalAs(UnmanagedType.Struct)]
      get; [param: In, MarshalAs(UnmanagedType.Struct)]
      [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(104)]
      set;
    }
  }

  /// <summary>
  /// Index is marshaled as a VARIANT, so either a sheet name or a numeric position can be passed.
  /// The result comes back as an untyped IDispatch object that the caller must cast.
  /// </summary>
  [ComImport, Guid("000208D7-0000-0000-C000-000000000046"), TypeIdentifier]
  public interface Sheets : IEnumerable
  {
    [DispId(170)]
    object this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(170)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
  }

  [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlSaveAsAccessMode")]
  public enum XlSaveAsAccessMode
  {
    /// <summary>
    /// The explicit numbers must match Excel's values, not the declaration order.
    /// </summary>
    xlExclusive = 3,
    xlNoChange = 1,
    xlShared = 2
  }

  [ComImport, Guid("000208DA-0000-0000-C000-000000000046"), TypeIdentifier]
  public interface _Workbook
  {
    /// <summary>
    /// LCIDConversion(3) makes the runtime pass the locale ID as the fourth unmanaged argument,
    /// after the three optional ones.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x115), LCIDConversion(3)]
    void Close([In, MarshalAs(UnmanagedType.Struct), Optional] object SaveChanges, [In, MarshalAs(UnmanagedType.Struct), Optional] object Filename, [In, MarshalAs(UnmanagedType.Struct), Optional] object RouteWorkbook);

    [DispId(0x1ee)]
    Sheets Worksheets { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1ee)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>
    /// LCIDConversion(12) appends the locale after all twelve parameters. AccessMode is the only
    /// parameter that is not a VARIANT and defaults to xlNoChange (1).
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(0x785), LCIDConversion(12)]
    void SaveAs([In, MarshalAs(UnmanagedType.Struct), Optional] object Filename, [In, MarshalAs(UnmanagedType.Struct), Optional] object FileFormat, [In, MarshalAs(UnmanagedType.Struct), Optional] object Password, [In, MarshalAs(UnmanagedType.Struct), Optional] object WriteResPassword, [In, MarshalAs(UnmanagedType.Struct), Optional] object ReadOnlyRecommended, [In, MarshalAs(UnmanagedType.Struct), Optional] object CreateBackup, [In, Optional, DefaultParameterValue(XlSaveAsAccessMode.xlNoChange)] XlSaveAsAccessMode AccessMode, [In, MarshalAs(UnmanagedType.Struct), Optional] object ConflictResolution, [In, MarshalAs(UnmanagedType.Struct), Optional] object AddToMru, [In, MarshalAs(UnmanagedType.Struct), Optional] object TextCodepage, [In, MarshalAs(UnmanagedType.Struct), Optional] object TextVisualLayout, [In, MarshalAs(UnmanagedType.Struct), Optional] object Local);
  }
}
