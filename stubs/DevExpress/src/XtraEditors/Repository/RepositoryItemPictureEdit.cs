// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit: the settings of a PictureEdit (appearance, border, size mode), changed between BeginInit and EndInit.
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPictureEdit : ISupportInitialize
    {
        private readonly AppearanceObject _appearance = new AppearanceObject();

        public AppearanceObject Appearance
        {
            get { return _appearance; }
        }

        public BorderStyles BorderStyle { get; set; }

        public PictureSizeMode SizeMode { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
