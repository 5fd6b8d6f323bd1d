// Stand-in for DevExpress.XtraLayout.LayoutControlGroup: a group of layout cells.
using System.Collections.Generic;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    public class LayoutControlGroup : BaseLayoutItem
    {
        private readonly LayoutItems _items = new LayoutItems();

        public LayoutItems Items
        {
            get { return _items; }
        }

        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; }
        public Utils.Padding Spacing { get; set; }
    }

    public class LayoutItems : List<BaseLayoutItem>
    {
    }
}
