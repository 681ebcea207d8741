/*
 * Declares the single-workbook COM interface used to save, save under a new name, close and reach
 * the sheet collection, together with three embedded enums. Each enum's TypeIdentifier pairs the
 * type library GUID with the full type name, so these local copies stay equivalent to the interop
 * types, and their numbers must equal the library's.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel;

[ComImport]
[Guid("000208DA-0000-0000-C000-000000000046")]
[TypeIdentifier]
public interface _Workbook {
  /// <summary>
  /// The locale goes after the three optional VARIANTs; an omitted argument reaches the server as a
  /// missing value.
  /// </summary>
  [LCIDConversion(3)]
  [DispId(277)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  void Close([In][Optional][MarshalAs(UnmanagedType.Struct)] object SaveChanges, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Filename, [In][Optional][MarshalAs(UnmanagedType.Struct)] object RouteWorkbook);

  /// <summary>
  /// Save has no parameters, so LCIDConversion(0) makes the locale its only native argument.
  /// </summary>
  [LCIDConversion(0)]
  [DispId(283)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  void Save();

  [DispId(485)]
  Sheets Sheets { [DispId(485)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

  /// <summary>
  /// The locale becomes the thirteenth native argument; AccessMode alone is a typed enum rather
  /// than a VARIANT, and it defaults to xlNoChange, value 1.
  /// </summary>
  [LCIDConversion(12)]
  [DispId(1925)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  void SaveAs([In][Optional][MarshalAs(UnmanagedType.Struct)] object Filename, [In][Optional][MarshalAs(UnmanagedType.Struct)] object FileFormat, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Password, [In][Optional][MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ReadOnlyRecommended, [In][Optional][MarshalAs(UnmanagedType.Struct)] object CreateBackup, [In][Optional][DefaultParameterValue(XlSaveAsAccessMode.xlNoChange)] XlSaveAsAccessMode AccessMode, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ConflictResolution, [In][Optional][MarshalAs(UnmanagedType.Struct)] object AddToMru, [In][Optional][MarshalAs(UnmanagedType.Struct)] object TextCodepage, [In][Optional][MarshalAs(UnmanagedType.Struct)] object TextVisualLayout, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Local);
}

/// <summary>
/// Member order here does not follow the numbers; only the explicit values reach the server.
/// </summary>
[TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlSaveAsAccessMode")]
public enum XlSaveAsAccessMode {
  xlExclusive = 3,
  xlNoChange = 1,
  xlShared = 2,
}

[TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlSearchDirection")]
public enum XlSearchDirection {
  xlNext = 1,
  xlPrevious = 2,
}

[TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlSearchOrder")]
public enum XlSearchOrder {
  xlByColumns = 2,
  xlByRows = 1,
}
