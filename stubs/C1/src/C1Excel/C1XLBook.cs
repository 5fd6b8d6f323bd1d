// Stand-in for ComponentOne C1Excel's C1XLBook: an .xls workbook read and written through NPOI (HSSF).
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using NPOI.HSSF.UserModel;

namespace C1.C1Excel
{
    /// <summary>
    /// Книга Excel (.xls): Load, Sheets, Save
    /// </summary>
    public class C1XLBook : Component
    {
        private HSSFWorkbook _workbook;
        private XLSheetCollection _sheets;

        public C1XLBook()
        {
            _workbook = new HSSFWorkbook();
            _workbook.CreateSheet("Sheet1");
            _sheets = new XLSheetCollection(this);
        }

        internal HSSFWorkbook Workbook
        {
            get { return _workbook; }
        }

        public XLSheetCollection Sheets
        {
            get { return _sheets; }
        }

        /// <summary>
        /// Only the .xls (BIFF) format is read, through NPOI's HSSFWorkbook; ComponentOne's
        /// C1XLBook also opens .xlsx files.
        /// </summary>
        public void Load(string fileName)
        {
            using (FileStream stream = File.OpenRead(fileName))
                _workbook = new HSSFWorkbook(stream);
            _sheets = new XLSheetCollection(this);
        }

        /// <summary>
        /// Always writes .xls whatever the name's extension, unlike ComponentOne's Save, which
        /// chooses the format from the extension.
        /// </summary>
        public void Save(string fileName)
        {
            _sheets.DropUnadded();
            using (FileStream stream = File.Create(fileName))
                _workbook.Write(stream);
        }
    }

    /// <summary>
    /// Листы книги; лист, полученный Clone, входит в книгу после Add
    /// </summary>
    public class XLSheetCollection
    {
        private readonly C1XLBook _book;
        private readonly List<XLSheet> _sheets = new List<XLSheet>();

        internal XLSheetCollection(C1XLBook book)
        {
            _book = book;
            for (int i = 0; i < book.Workbook.NumberOfSheets; i++)
                _sheets.Add(new XLSheet(book, book.Workbook.GetSheetAt(i)));
        }

        public int Count
        {
            get { return _sheets.Count; }
        }

        public XLSheet this[int index]
        {
            get { return _sheets[index]; }
        }

        public XLSheet this[string name]
        {
            get { return _sheets.Find(s => s.Name == name); }
        }

        public XLSheet Add(XLSheet sheet)
        {
            if (!_sheets.Contains(sheet))
                _sheets.Add(sheet);
            return sheet;
        }

        public void Remove(XLSheet sheet)
        {
            _sheets.Remove(sheet);
            int index = _book.Workbook.GetSheetIndex(sheet.Sheet);
            if (index >= 0)
                _book.Workbook.RemoveSheetAt(index);
        }

        internal void DropUnadded()
        {
            for (int i = _book.Workbook.NumberOfSheets - 1; i >= 0; i--)
            {
                var sheet = _book.Workbook.GetSheetAt(i);
                if (!_sheets.Exists(s => s.Sheet == sheet))
                    _book.Workbook.RemoveSheetAt(i);
            }
        }
    }
}
