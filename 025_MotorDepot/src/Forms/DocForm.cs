/*
 * Base form for document editors: derived forms add captioned editors to a two-column table at the
 * top and buttons to a bar at the bottom. Lookup lists are ComboBoxes whose first entry is an
 * empty string meaning no value. Fill wraps each entity in an Item that shows one of its
 * properties by reflection, and Selected unwraps the chosen entity, or gives null for the empty
 * entry.
 */
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MotorDepot
{
    /// <summary>
    /// Основа форм документов: поля ввода подписями слева, панель кнопок снизу.
    /// </summary>
    public class DocForm : XtraForm
    {
        /// <summary>
        /// The table has two columns, so each Field call fills one row: the caption label on the
        /// left and the editor on the right.
        /// </summary>
        protected readonly TableLayoutPanel Fields = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
        protected readonly FlowLayoutPanel Buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, AutoSize = true };

        public DocForm()
        {
            Width = 760;
            Height = 600;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(Buttons);
            Controls.Add(Fields);
        }

        /// <summary>
        /// Adds the caption and a 400 px editor as the next row and returns the editor, so the
        /// derived form can keep a reference to it.
        /// </summary>
        protected T Field<T>(string caption, T editor) where T : Control
        {
            Fields.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            editor.Width = 400;
            Fields.Controls.Add(editor);
            return editor;
        }

        protected Button Button(string caption, System.EventHandler click)
        {
            var b = new Button { Text = caption, AutoSize = true };
            b.Click += click;
            Buttons.Controls.Add(b);
            return b;
        }

        /// <summary>Список выбора (пустая строка - не задано) с отображаемым полем display.</summary>
        protected static ComboBox Lookup()
        {
            return new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        }

        protected static void Fill(ComboBox combo, IList items, string display, object selected)
        {
            // Index 0 is the empty string for no value, and the wrapped items follow from index 1.
            combo.Items.Clear();
            combo.Items.Add("");
            foreach (object item in items) combo.Items.Add(new Item(item, display));
            combo.SelectedIndex = 0;
            // The match uses object ==, a reference comparison, so an equal but distinct object is
            // not found and index 0 stays selected.
            for (int i = 1; i < combo.Items.Count; i++)
                if (((Item)combo.Items[i]).Value == selected) combo.SelectedIndex = i;
        }

        protected static T Selected<T>(ComboBox combo) where T : class
        {
            // The empty entry is a string, not an Item, so it yields null; a Value that is not a T
            // also yields null.
            var item = combo.SelectedItem as Item;
            return item == null ? null : item.Value as T;
        }

        /// <summary>Выбирает в списке элемент с текстом text.</summary>
        internal static void Select(ComboBox combo, string text)
        {
            // Matches by shown text. If several items match, the last one stays selected; no match
            // leaves the selection unchanged.
            for (int i = 0; i < combo.Items.Count; i++)
                if (combo.Items[i].ToString() == text) combo.SelectedIndex = i;
        }

        private sealed class Item
        {
            private readonly string _display;
            public readonly object Value;

            public Item(object value, string display)
            {
                Value = value;
                _display = display;
            }

            public override string ToString()
            {
                // Reads the display property by reflection on every call; a missing property or a
                // null value shows as empty text.
                var p = Value.GetType().GetProperty(_display);
                object v = p == null ? null : p.GetValue(Value, null);
                return v == null ? "" : v.ToString();
            }
        }
    }
}
