// Stand-in for DevExpress.XtraVerticalGrid.PropertyGridControl: one line per row (caption, and for an editor row a text box
// bound by FieldName to a property of SelectedObject; a text that converts to the property's type is written to it).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    public class PropertyGridControl : Panel, ISupportInitialize
    {
        private readonly BaseRowCollection _rows = new BaseRowCollection();
        private readonly List<RepositoryItem> _repositoryItems = new List<RepositoryItem>();
        private object _selectedObject;

        public PropertyGridControl()
        {
            AutoScroll = true;
        }

        public BaseRowCollection Rows
        {
            get { return _rows; }
        }

        public List<RepositoryItem> RepositoryItems
        {
            get { return _repositoryItems; }
        }

        public int RecordWidth { get; set; }

        public int RowHeaderWidth { get; set; }

        public object SelectedObject
        {
            get { return _selectedObject; }
            set
            {
                _selectedObject = value;
                Build();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Build();
        }

        private void Build()
        {
            // Rows are turned into controls only here, when SelectedObject is set or EndInit runs,
            // so rows added later stay hidden until one of these runs again; DevExpress shows row
            // changes at once.
            Controls.Clear();
            int top = 0;
            foreach (BaseRow row in _rows) top = Add(row, top);
        }

        private int Add(BaseRow row, int top)
        {
            int header = RowHeaderWidth > 0 ? RowHeaderWidth : 150;
            Label caption = new Label { Text = row.Properties.Caption, Location = new Point(row is CategoryRow ? 0 : 10, top + 3), AutoSize = false };
            caption.Size = new Size(row is CategoryRow ? Math.Max(Width, 300) : header + 100, 20);
            if (row is CategoryRow) caption.Font = new Font(Font, FontStyle.Bold);
            Controls.Add(caption);
            if (row is EditorRow && !string.IsNullOrEmpty(row.Properties.FieldName))
            {
                // Every editor row gets a 120-pixel TextBox, whatever RowEdit holds, and
                // RecordWidth is not used; DevExpress edits each row with its repository editor.
                TextBox box = new TextBox { Name = row.Name, Location = new Point(header + 120, top), Width = 120 };
                PropertyInfo property = _selectedObject == null ? null : _selectedObject.GetType().GetProperty(row.Properties.FieldName);
                if (property != null)
                {
                    box.Text = Convert.ToString(property.GetValue(_selectedObject, null));
                    // The value is written on every keystroke that gives a convertible text,
                    // rather than when the edit is finished as in DevExpress.
                    box.TextChanged += delegate { Write(property, box.Text); };
                }
                Controls.Add(box);
            }
            top += 24;
            foreach (BaseRow child in row.ChildRows) top = Add(child, top);
            return top;
        }

        private void Write(PropertyInfo property, string text)
        {
            if (!property.CanWrite) return;
            object value;
            try
            {
                value = TypeDescriptor.GetConverter(property.PropertyType).ConvertFromString(text);
            }
            catch (Exception)
            {
                return;
            }
            property.SetValue(_selectedObject, value, null);
        }
    }
}
