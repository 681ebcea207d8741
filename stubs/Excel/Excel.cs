// Stand-in for the Microsoft Excel interop assembly: no Excel behind it. A workbook is one sheet of cells
// kept in memory and stored in the named file as a plain text table (tab-separated, one row a line).
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    // Shadows System.Runtime.InteropServices.TypeIdentifier in the two given interop files, so the C# compiler
    // treats their types as ordinary types of this assembly and not as embedded (NoPIA) copies of a missing one.
    [System.AttributeUsage(System.AttributeTargets.All)]
    class TypeIdentifierAttribute : System.Attribute
    {
        public TypeIdentifierAttribute() { }
        public TypeIdentifierAttribute(string scope, string identifier) { }
    }

    public class Application
    {
        public Application() { Workbooks = new WorkbookList(); }
        public Workbooks Workbooks { get; }
        /// <summary>
        /// Visible and DisplayAlerts are only stored and nothing in this stub reads them, whereas
        /// Excel shows or hides its window and its prompts by them.
        /// </summary>
        public bool Visible { get; set; }
        public bool DisplayAlerts { get; set; } = true;
        public void Quit() => ((WorkbookList)Workbooks).Books.Clear();
    }

    public interface Workbook : _Workbook { }

    class WorkbookList : Workbooks
    {
        internal readonly List<Workbook> Books = new List<Workbook>();
        Workbook Keep(WorkbookFile b) { Books.Add(b); return b; }
        public Workbook Add(object Template) => Keep(new WorkbookFile(this, null));
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword,
            object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter,
            object AddToMru, object Local, object CorruptLoad)
        {
            var b = new WorkbookFile(this, Filename);
            var lines = File.ReadAllLines(b.Name);
            for (int r = 0; r < lines.Length; r++)
            {
                var cols = lines[r].Split('\t');
                for (int c = 0; c < cols.Length; c++)
                    if (cols[c].Length > 0) b.Sheet.Set(r + 1, c + 1, cols[c]);
            }
            return Keep(b);
        }
        public IEnumerator GetEnumerator() => Books.GetEnumerator();
    }

    class WorkbookFile : Workbook
    {
        readonly WorkbookList owner;
        internal string Name;
        internal readonly Worksheet Sheet = new Worksheet();
        internal WorkbookFile(WorkbookList o, string name) { owner = o; Name = name; Sheets = new Sheets(Sheet); }
        public Sheets Sheets { get; }
        public void Save() => Sheet.Write(Name ?? "Book1.xls");
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
            object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage,
            object TextVisualLayout, object Local)
        {
            if (Filename is string f) Name = f;
            Save();
        }
        /// <summary>
        /// SaveChanges and Filename are ignored and nothing is written, unlike Excel, which saves
        /// the workbook when SaveChanges is true.
        /// </summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            owner.Books.Remove(this);
        }
    }

    public class Sheets
    {
        readonly Worksheet[] list;
        internal Sheets(params Worksheet[] sheets) { list = sheets; }
        public object this[object Index] => list[System.Convert.ToInt32(Index) - 1];
    }

    public class Worksheet
    {
        readonly SortedDictionary<int, SortedDictionary<int, object>> rows = new SortedDictionary<int, SortedDictionary<int, object>>();
        internal Worksheet() { Cells = new Range(this, 1, 1); }
        public Range Cells { get; }

        internal object Get(int r, int c) => rows.TryGetValue(r, out var row) && row.TryGetValue(c, out var v) ? v : null;
        internal void Set(int r, int c, object v)
        {
            if (!rows.TryGetValue(r, out var row)) rows[r] = row = new SortedDictionary<int, object>();
            if (v == null || v as string == "") row.Remove(c); else row[c] = v;
            if (row.Count == 0) rows.Remove(r);
        }
        // Non-empty cells in row-major order.
        internal IEnumerable<(int r, int c)> Used() => rows.SelectMany(row => row.Value.Keys.Select(c => (row.Key, c)));

        internal void Write(string file)
        {
            var lines = new List<string>();
            foreach (var row in rows)
            {
                while (lines.Count < row.Key - 1) lines.Add("");
                var cells = new string[row.Value.Keys.Max()];
                foreach (var cell in row.Value)
                    cells[cell.Key - 1] = cell.Value.ToString().Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
                lines.Add(string.Join("\t", cells));
            }
            File.WriteAllLines(file, lines);
        }
    }

    public class Range
    {
        readonly Worksheet sheet;
        internal Range(Worksheet s, int row, int column) { sheet = s; Row = row; Column = column; }
        public int Row { get; }
        public int Column { get; }
        public object Value2 { get => sheet.Get(Row, Column); set => sheet.Set(Row, Column, value); }

        // Cell at (RowIndex, ColumnIndex) counted from this range's top-left cell.
        public dynamic this[object RowIndex, object ColumnIndex]
        {
            get => At(RowIndex, ColumnIndex);
            set => At(RowIndex, ColumnIndex).Value2 = (object)value is Range r ? r.Value2 : (object)value;
        }
        Range At(object r, object c) => new Range(sheet, Row + System.Convert.ToInt32(r) - 1, Column + System.Convert.ToInt32(c) - 1);

        // First (or with xlPrevious last) cell whose text matches What ("*" and "?" wildcards), or null.
        public Range Find(object What, object After, object LookIn, object LookAt, object SearchOrder,
            XlSearchDirection SearchDirection = XlSearchDirection.xlNext, object MatchCase = null, object MatchByte = null, object SearchFormat = null)
        {
            // After, LookIn and LookAt are ignored: the whole cell text must match What, and the
            // search starts at this range's top-left cell. Excel instead starts after the After
            // cell, wraps round, and with xlPart matches part of a cell.
            var rx = new System.Text.RegularExpressions.Regex("^" + System.Text.RegularExpressions.Regex.Escape(What.ToString())
                .Replace(@"\*", ".*").Replace(@"\?", ".") + "$", MatchCase is true ? 0 : System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            var hits = sheet.Used().Where(p => p.r >= Row && p.c >= Column && rx.IsMatch(sheet.Get(p.r, p.c).ToString()));
            if (SearchOrder is XlSearchOrder o && o == XlSearchOrder.xlByColumns) hits = hits.OrderBy(p => p.c).ThenBy(p => p.r);
            var hit = SearchDirection == XlSearchDirection.xlPrevious ? hits.LastOrDefault() : hits.FirstOrDefault();
            return hit.r == 0 ? null : new Range(sheet, hit.r, hit.c);
        }
    }
}
