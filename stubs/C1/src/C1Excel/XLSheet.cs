// Stand-in for ComponentOne C1Excel's XLSheet, XLCell and XLStyle over an NPOI sheet.
using System;
using NPOI.SS.UserModel;

namespace C1.C1Excel
{
    /// <summary>
    /// Лист книги: ячейки [строка, столбец] от нуля
    /// </summary>
    public class XLSheet
    {
        private readonly C1XLBook _book;
        internal readonly ISheet Sheet;

        internal XLSheet(C1XLBook book, ISheet sheet)
        {
            _book = book;
            Sheet = sheet;
        }

        public string Name
        {
            get { return Sheet.SheetName; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                    _book.Workbook.SetSheetName(_book.Workbook.GetSheetIndex(Sheet), value);
            }
        }

        public XLCell this[int row, int col]
        {
            get
            {
                IRow r = Sheet.GetRow(row) ?? Sheet.CreateRow(row);
                return new XLCell(r.GetCell(col) ?? r.CreateCell(col));
            }
        }

        /// <summary>
        /// Копия листа (в книгу входит после Sheets.Add)
        /// </summary>
        public XLSheet Clone()
        {
            int index = _book.Workbook.GetSheetIndex(Sheet);
            return new XLSheet(_book, _book.Workbook.CloneSheet(index));
        }
    }

    public class XLCell
    {
        private readonly ICell _cell;

        internal XLCell(ICell cell)
        {
            _cell = cell;
        }

        /// <summary>
        /// Числа и даты - числом (TimeSpan - долей суток), прочее - текстом
        /// </summary>
        public object Value
        {
            get
            {
                switch (_cell.CellType)
                {
                    case CellType.Numeric:
                        if (DateUtil.IsCellDateFormatted(_cell))
                            return _cell.DateCellValue;
                        return _cell.NumericCellValue;
                    case CellType.String:
                        return _cell.StringCellValue;
                    case CellType.Boolean:
                        return _cell.BooleanCellValue;
                    // A formula cell gives its formula text here, unlike ComponentOne's XLCell,
                    // whose Value holds the cell's value and keeps the formula in a separate
                    // Formula property.
                    case CellType.Formula:
                        return _cell.CellFormula;
                    default:
                        return null;
                }
            }
            set
            {
                if (value == null)
                    _cell.SetBlank();
                else if (value is DateTime)
                    _cell.SetCellValue((DateTime)value);
                else if (value is TimeSpan)
                    _cell.SetCellValue(((TimeSpan)value).TotalDays);
                else if (value is bool)
                    _cell.SetCellValue((bool)value);
                else if (value is string)
                    _cell.SetCellValue((string)value);
                else if (value is IConvertible && !(value is char))
                    _cell.SetCellValue(Convert.ToDouble(value));
                else
                    _cell.SetCellValue(value.ToString());
            }
        }

        public XLStyle Style
        {
            get { return new XLStyle(_cell.CellStyle); }
            set
            {
                if (value != null)
                    _cell.CellStyle = value.CellStyle;
            }
        }
    }

    public class XLStyle
    {
        internal readonly ICellStyle CellStyle;

        internal XLStyle(ICellStyle style)
        {
            CellStyle = style;
        }
    }
}
