// Stand-in for ComponentOne C1Report: a plain print document of the header fields and the bound rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;

namespace C1.Win.C1Report
{
    public enum SectionTypeEnum
    {
        Header,
        Detail,
        Footer
    }

    public class Field
    {
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class FieldCollection
    {
        private readonly List<Field> _fields = new List<Field>();

        public Field this[string name]
        {
            get
            {
                Field field = _fields.Find(f => f.Name == name);
                if (field == null)
                {
                    field = new Field { Name = name, Text = "" };
                    _fields.Add(field);
                }
                return field;
            }
        }

        internal IList<Field> All
        {
            get { return _fields; }
        }
    }

    public class Section
    {
        private readonly FieldCollection _fields = new FieldCollection();

        public FieldCollection Fields
        {
            get { return _fields; }
        }
    }

    public class SectionCollection
    {
        private readonly Dictionary<SectionTypeEnum, Section> _sections = new Dictionary<SectionTypeEnum, Section>();

        public Section this[SectionTypeEnum type]
        {
            get
            {
                Section section;
                if (!_sections.TryGetValue(type, out section))
                    _sections[type] = section = new Section();
                return section;
            }
        }
    }

    public class DataSource
    {
        /// <summary>
        /// Строки отчета: список (BindingSource, DataView, DataTable)
        /// </summary>
        public object Recordset { get; set; }
    }

    /// <summary>
    /// Отчет: поля заголовка и строки источника данных, напечатанные текстом
    /// </summary>
    public class C1Report : Component, ISupportInitialize
    {
        private SectionCollection _sections = new SectionCollection();
        private readonly DataSource _dataSource = new DataSource();

        public string ReportDefinition { get; set; }
        public string ReportName { get; set; }

        public DataSource DataSource
        {
            get { return _dataSource; }
        }

        public SectionCollection Sections
        {
            get { return _sections; }
        }

        /// <summary>
        /// Загрузка определения отчета из файла
        /// </summary>
        public void Load(string fileName, string reportName)
        {
            // The file is kept as plain text and nothing in it is parsed or chosen by reportName,
            // whereas ComponentOne's Load reads the named report's layout and fields from the
            // definition file.
            ReportDefinition = File.ReadAllText(fileName);
            ReportName = reportName;
            _sections = new SectionCollection();
        }

        public PrintDocument Document
        {
            get
            {
                PrintDocument document = new PrintDocument();
                document.DocumentName = ReportName;
                document.PrintPage += printPage;
                return document;
            }
        }

        private IEnumerable<string> lines()
        {
            yield return ReportName;
            foreach (SectionTypeEnum type in new[] { SectionTypeEnum.Header, SectionTypeEnum.Detail, SectionTypeEnum.Footer })
                foreach (Field field in _sections[type].Fields.All)
                    yield return field.Text;
            IEnumerable rows = _dataSource.Recordset as IEnumerable;
            if (_dataSource.Recordset is DataTable)
                rows = ((DataTable)_dataSource.Recordset).DefaultView;
            if (rows == null)
                yield break;
            foreach (object row in rows)
            {
                DataRowView view = row as DataRowView;
                yield return view == null ? Convert.ToString(row) : string.Join("\t", Array.ConvertAll(view.Row.ItemArray, Convert.ToString));
            }
        }

        private void printPage(object sender, PrintPageEventArgs e)
        {
            using (Font font = new Font(FontFamily.GenericSansSerif, 9))
            {
                float y = e.MarginBounds.Top;
                foreach (string line in lines())
                {
                    e.Graphics.DrawString(line, font, Brushes.Black, e.MarginBounds.Left, y);
                    y += font.GetHeight(e.Graphics);
                }
            }
            // Everything is drawn on one page: lines past the bottom margin are lost, whereas
            // ComponentOne's report lays its sections out over as many pages as needed.
            e.HasMorePages = false;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
