/*
 * Declares the workbook collection of Excel automation as an embedded COM type. The GUID and
 * TypeIdentifier let it match the interop definition at run time, and each call goes out through
 * its dispatch ID, so creating or opening a workbook needs no interop assembly reference.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel;

[TypeIdentifier]
[ComImport]
[Guid("000208DB-0000-0000-C000-000000000046")]
[DefaultMember("_Default")]
public interface Workbooks : System.Collections.IEnumerable {
  /// <summary>
  /// LCIDConversion(1) passes the caller's locale as the native argument after Template, so the
  /// unmanaged call takes two arguments.
  /// </summary>
  [LCIDConversion(1)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(181)]
  [return: MarshalAs(UnmanagedType.Interface)]
  Workbook Add([In][MarshalAs(UnmanagedType.Struct)][Optional] object Template);

  /// <summary>
  /// Only Filename is required and travels as a BSTR; each optional object goes as a VARIANT, and
  /// the locale is appended as the sixteenth native argument.
  /// </summary>
  [LCIDConversion(15)]
  [MethodImpl(MethodImplOptions.InternalCall)]
  [DispId(1923)]
  [return: MarshalAs(UnmanagedType.Interface)]
  Workbook Open([In][MarshalAs(UnmanagedType.BStr)] string Filename, [In][Optional][MarshalAs(UnmanagedType.Struct)] object UpdateLinks, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ReadOnly, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Format, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Password, [In][Optional][MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [In][Optional][MarshalAs(UnmanagedType.Struct)] object IgnoreReadOnlyRecommended, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Origin, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Delimiter, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Editable, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Notify, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Converter, [In][Optional][MarshalAs(UnmanagedType.Struct)] object AddToMru, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Local, [In][Optional][MarshalAs(UnmanagedType.Struct)] object CorruptLoad);
}
