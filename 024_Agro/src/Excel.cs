using System;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Agro
{
    /// <summary>
    /// Чтение первого листа документа Excel (.xls) по адресам ячеек ("A1"), на NPOI
    /// </summary>
    public class Excel : IDisposable
    {
        private HSSFWorkbook _book;
        private ISheet _sheet;

        public bool OpenDocument(string path)
        {
            CloseDocument();
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) return false;
            try
            {
                using (FileStream stream = File.OpenRead(path))
                    _book = new HSSFWorkbook(stream);
            }
            catch (Exception)
            {
                return false;
            }
            if (_book.NumberOfSheets == 0) return false;
            _sheet = _book.GetSheetAt(0);
            return true;
        }

        /// <summary>
        /// Число заполненных столбцов (по самой длинной строке)
        /// </summary>
        public int ColumnMax()
        {
            int max = 0;
            for (int i = _sheet.FirstRowNum; i <= _sheet.LastRowNum; i++)
            {
                IRow row = _sheet.GetRow(i);
                if (row != null && row.LastCellNum > max) max = row.LastCellNum;
            }
            return max;
        }

        /// <summary>
        /// Номер последней заполненной строки (с 1)
        /// </summary>
        public int RowMax()
        {
            return _sheet.PhysicalNumberOfRows == 0 ? 0 : _sheet.LastRowNum + 1;
        }

        /// <summary>
        /// Буквы столбца по его номеру с 0: 0 - "A", 26 - "AA"
        /// </summary>
        public string ParseColNum(int col)
        {
            return CellReference.ConvertNumToColString(col);
        }

        /// <summary>
        /// Текст ячейки по адресу, для пустой - ""
        /// </summary>
        public string GetValue(string address)
        {
            CellReference reference = new CellReference(address);
            IRow row = _sheet.GetRow(reference.Row);
            ICell cell = row == null ? null : row.GetCell(reference.Col);
            return cell == null ? "" : new DataFormatter().FormatCellValue(cell);
        }

        public void CloseDocument()
        {
            if (_book != null) _book.Close();
            _book = null;
            _sheet = null;
        }

        public void Dispose()
        {
            CloseDocument();
        }
    }
}
