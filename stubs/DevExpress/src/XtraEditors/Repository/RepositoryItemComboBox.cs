// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemComboBox: the settings of a combo box editor (its items, buttons, text style).
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Not a RepositoryItem here, unlike DevExpress, so Name and AutoHeight are absent.
    /// </summary>
    public class RepositoryItemComboBox : ISupportInitialize
    {
        private readonly ComboBoxItemCollection _items = new ComboBoxItemCollection();
        private readonly EditorButtonCollection _buttons = new EditorButtonCollection();

        public ComboBoxItemCollection Items
        {
            get { return _items; }
        }

        public EditorButtonCollection Buttons
        {
            get { return _buttons; }
        }

        public TextEditStyles TextEditStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
