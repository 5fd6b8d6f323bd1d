// Stand-in for DevExpress.XtraTab.XtraTabControl: a System.Windows.Forms.TabControl with the selected page and its change event.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        /// <summary>
        /// Uses a plain EventHandler raised by SelectedIndexChanged; in DevExpress this event
        /// passes TabPageChangedEventArgs holding the previous and new pages.
        /// </summary>
        public event EventHandler SelectedPageChanged
        {
            add { SelectedIndexChanged += value; }
            remove { SelectedIndexChanged -= value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
