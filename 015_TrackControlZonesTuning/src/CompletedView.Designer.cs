namespace TrackControl.Zones.Tuning
{
    partial class CompletedView
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl _layout;
        private DevExpress.XtraLayout.LayoutControlGroup _root;
        private DevExpress.XtraEditors.SimpleButton _cancelBtn;
        private DevExpress.XtraEditors.SimpleButton _finishBtn;
        private DevExpress.XtraEditors.ComboBoxEdit _groupBox;
        private DevExpress.XtraEditors.LabelControl _textLbl;
        private DevExpress.XtraEditors.LabelControl _titleLbl;
        private System.Windows.Forms.Label _imageLbl;
        private DevExpress.XtraLayout.LayoutControlItem _imageItem;
        private DevExpress.XtraLayout.LayoutControlItem _titleItem;
        private DevExpress.XtraLayout.LayoutControlItem _textItem;
        private DevExpress.XtraLayout.LayoutControlItem _groupItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem _finishItem;
        private DevExpress.XtraLayout.LayoutControlItem _cancelItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;

        /// <summary> 
        /// Finalise resources that are in use.
        /// </summary>
        /// <param name="disposing">true если managed resources are to be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
