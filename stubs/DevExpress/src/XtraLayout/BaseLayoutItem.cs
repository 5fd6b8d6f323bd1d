// Stand-in for DevExpress.XtraLayout.BaseLayoutItem: a cell of a layout (name, place, size, caption); the controls keep the places the designer gave them.
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraLayout
{
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size TextSize { get; set; }
        public bool TextVisible { get; set; }
        public Utils.Padding Padding { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
