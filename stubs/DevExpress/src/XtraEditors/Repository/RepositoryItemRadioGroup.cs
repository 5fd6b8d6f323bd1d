// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup: the choices of a RadioGroup.
using System.Collections.Generic;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemRadioGroup
    {
        private readonly List<RadioGroupItem> _items = new List<RadioGroupItem>();

        /// <summary>
        /// Items is a List, not RadioGroupItemCollection.
        /// </summary>
        public List<RadioGroupItem> Items
        {
            get { return _items; }
        }
    }
}
