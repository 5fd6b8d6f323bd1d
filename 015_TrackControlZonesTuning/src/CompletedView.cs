/*
 * A final wizard step that shows how many zones were found, lets the user pick a target group,
 * then hands control to the shared CompletedState to save or cancel. The constructor rejects a
 * null state, builds the controls, swaps in localized texts, and fills the group list. Both
 * buttons tear the view down before calling into the state.
 */
using System;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraLayout;

using TrackControl.General;
using TrackControl.Zones.Tuning.Properties;

namespace TrackControl.Zones.Tuning
{
  // Для загрузки данных из MIF файла
  public partial class CompletedView : DevExpress.XtraEditors.XtraUserControl
  {
    private CompletedState _state;

    private void InitializeComponent()
    {
      _layout = new DevExpress.XtraLayout.LayoutControl();
      _cancelBtn = new DevExpress.XtraEditors.SimpleButton();
      _finishBtn = new DevExpress.XtraEditors.SimpleButton();
      _groupBox = new DevExpress.XtraEditors.ComboBoxEdit();
      _textLbl = new DevExpress.XtraEditors.LabelControl();
      _titleLbl = new DevExpress.XtraEditors.LabelControl();
      _imageLbl = new System.Windows.Forms.Label();
      _root = new DevExpress.XtraLayout.LayoutControlGroup();
      _imageItem = new DevExpress.XtraLayout.LayoutControlItem();
      _titleItem = new DevExpress.XtraLayout.LayoutControlItem();
      _textItem = new DevExpress.XtraLayout.LayoutControlItem();
      _groupItem = new DevExpress.XtraLayout.LayoutControlItem();
      emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
      emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
      _finishItem = new DevExpress.XtraLayout.LayoutControlItem();
      _cancelItem = new DevExpress.XtraLayout.LayoutControlItem();
      emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
      ((System.ComponentModel.ISupportInitialize)(_layout)).BeginInit();
      _layout.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(_groupBox.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(_root)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(_imageItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(_titleItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(_textItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(_groupItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(_finishItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(_cancelItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(emptySpaceItem3)).BeginInit();
      this.SuspendLayout();
      // 
      // _layout
      // 
      _layout.Controls.Add(this._cancelBtn);
      _layout.Controls.Add(this._finishBtn);
      _layout.Controls.Add(this._groupBox);
      _layout.Controls.Add(this._textLbl);
      _layout.Controls.Add(this._titleLbl);
      _layout.Controls.Add(this._imageLbl);
      _layout.Dock = System.Windows.Forms.DockStyle.Fill;
      _layout.Location = new System.Drawing.Point( 0, 0 );
      _layout.Margin = new System.Windows.Forms.Padding( 0 );
      _layout.Name = "_layout";
      _layout.Root = _root;
      _layout.Size = new System.Drawing.Size( 281, 200 );
      _layout.TabIndex = 0;
      _layout.Text = "layoutControl1";
      // 
      // _cancelBtn
      // 
      _cancelBtn.Location = new System.Drawing.Point( 186, 166 );
      _cancelBtn.Margin = new System.Windows.Forms.Padding( 0 );
      _cancelBtn.Name = "_cancelBtn";
      _cancelBtn.Size = new System.Drawing.Size( 70, 22 );
      _cancelBtn.StyleController = _layout;
      _cancelBtn.TabIndex = 9;
      _cancelBtn.Text = "Отмена";
      _cancelBtn.Click +=new System.EventHandler(cancelBtn_Click);
      // 
      // _finishBtn
      // 
      _finishBtn.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      _finishBtn.Appearance.Options.UseFont = true;
      _finishBtn.Location = new System.Drawing.Point( 43, 166 );
      _finishBtn.Name = "_finishBtn";
      _finishBtn.Size = new System.Drawing.Size(133, 22);
      _finishBtn.StyleController = _layout;
      _finishBtn.TabIndex = 8;
      _finishBtn.Text = "Сохранить в БД...";
      _finishBtn.Click +=new System.EventHandler(finishBtn_Click);
      // 
      // _groupBox
      // 
      _groupBox.Location = new System.Drawing.Point(62, 113);
      _groupBox.Name = "_groupBox";
      _groupBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      _groupBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      _groupBox.Size = new System.Drawing.Size(146, 20);
      _groupBox.StyleController = _layout;
      _groupBox.TabIndex = 7;
      // 
      // _textLbl
      // 
      _textLbl.AllowHtmlString = true;
      _textLbl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      _textLbl.Location = new System.Drawing.Point( 10, 64 );
      _textLbl.Margin = new System.Windows.Forms.Padding( 0 );
      _textLbl.Name = "_textLbl";
      _textLbl.Size = new System.Drawing.Size( 261, 47 );
      _textLbl.StyleController = _layout;
      _textLbl.TabIndex = 6;
      _textLbl.Text = "Выберите <b>группу,</b> куда следует поместить найденные зоны. Затем сохраните " +
        " в базе данных.";
      // 
      // _titleLbl
      // 
      _titleLbl.AllowHtmlString = true;
      _titleLbl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      _titleLbl.Appearance.Options.UseFont = true;
      _titleLbl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      _titleLbl.Location = new System.Drawing.Point( 84, 0 );
      _titleLbl.Margin = new System.Windows.Forms.Padding(0);
      _titleLbl.Name = "_titleLbl";
      _titleLbl.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
      _titleLbl.Size = new System.Drawing.Size(187, 64);
      _titleLbl.StyleController = _layout;
      _titleLbl.TabIndex = 5;
      // 
      // _imageLbl
      // 
      _imageLbl.Location = new System.Drawing.Point( 10, 0 );
      _imageLbl.Margin = new System.Windows.Forms.Padding(0);
      _imageLbl.Name = "_imageLbl";
      _imageLbl.Size = new System.Drawing.Size(74, 64);
      _imageLbl.TabIndex = 4;
      // 
      // _root
      // 
      _root.CustomizationFormText = "_root";
      _root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      _root.GroupBordersVisible = false;
      _root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._imageItem,
            this._titleItem,
            this._textItem,
            this._groupItem,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this._finishItem,
            this._cancelItem,
            this.emptySpaceItem3});
      _root.Location = new System.Drawing.Point( 0, 0 );
      _root.Name = "_root";
      _root.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 0, 10);
      _root.Size = new System.Drawing.Size(281, 200);
      _root.Spacing = new DevExpress.XtraLayout.Utils.Padding( 0, 0, 0, 0 );
      _root.Text = "_root";
      _root.TextVisible = false;
      // 
      // _imageItem
      // 
      _imageItem.Control = _imageLbl;
      _imageItem.CustomizationFormText = "_imageItem";
      _imageItem.Location = new System.Drawing.Point( 0, 0 );
      _imageItem.MaxSize = new System.Drawing.Size( 74, 64 );
      _imageItem.MinSize = new System.Drawing.Size( 74, 64 );
      _imageItem.Name = "_imageItem";
      _imageItem.Padding = new DevExpress.XtraLayout.Utils.Padding( 0, 0, 0, 0 );
      _imageItem.Size = new System.Drawing.Size( 74, 64 );
      _imageItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      _imageItem.Text = "_imageItem";
      _imageItem.TextSize = new System.Drawing.Size( 0, 0 );
      _imageItem.TextToControlDistance = 0;
      _imageItem.TextVisible = false;
      // 
      // _titleItem
      // 
      _titleItem.Control = _titleLbl;
      _titleItem.CustomizationFormText = "_titleItem";
      _titleItem.Location = new System.Drawing.Point( 74, 0 );
      _titleItem.MaxSize = new System.Drawing.Size( 0, 64 );
      _titleItem.MinSize = new System.Drawing.Size( 10, 64 );
      _titleItem.Name = "_titleItem";
      _titleItem.Padding = new DevExpress.XtraLayout.Utils.Padding( 0, 0, 0, 0 );
      _titleItem.Size = new System.Drawing.Size(187, 64);
      _titleItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      _titleItem.Text = "_titleItem";
      _titleItem.TextSize = new System.Drawing.Size( 0, 0 );
      _titleItem.TextToControlDistance = 0;
      _titleItem.TextVisible = false;
      // 
      // _textItem
      // 
      _textItem.Control = _textLbl;
      _textItem.CustomizationFormText = "_textItem";
      _textItem.Location = new System.Drawing.Point( 0, 64 );
      _textItem.MinSize = new System.Drawing.Size( 67, 17 );
      _textItem.Name = "_textItem";
      _textItem.Padding = new DevExpress.XtraLayout.Utils.Padding( 0, 0, 0, 0 );
      _textItem.Size = new System.Drawing.Size( 261, 47 );
      _textItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      _textItem.Text = "_textItem";
      _textItem.TextSize = new System.Drawing.Size( 0, 0 );
      _textItem.TextToControlDistance = 0;
      _textItem.TextVisible = false;
      // 
      // _groupItem
      // 
      _groupItem.Control = _groupBox;
      _groupItem.CustomizationFormText = "Группа";
      _groupItem.Location = new System.Drawing.Point( 0, 111 );
      _groupItem.MaxSize = new System.Drawing.Size( 200, 24 );
      _groupItem.MinSize = new System.Drawing.Size( 200, 24 );
      _groupItem.Name = "_groupItem";
      _groupItem.Padding = new DevExpress.XtraLayout.Utils.Padding( 5, 2, 2, 2 );
      _groupItem.Size = new System.Drawing.Size( 200, 24 );
      _groupItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      _groupItem.Text = "Группа: ";
      _groupItem.TextSize = new System.Drawing.Size( 43, 13 );
      // 
      // emptySpaceItem1
      // 
      emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
      emptySpaceItem1.Location = new System.Drawing.Point( 0, 135 );
      emptySpaceItem1.Name = "emptySpaceItem1";
      emptySpaceItem1.Size = new System.Drawing.Size( 261, 29 );
      emptySpaceItem1.Text = "emptySpaceItem1";
      emptySpaceItem1.TextSize = new System.Drawing.Size( 0, 0 );
      // 
      // emptySpaceItem2
      // 
      emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
      emptySpaceItem2.Location = new System.Drawing.Point( 0, 164 );
      emptySpaceItem2.Name = "emptySpaceItem2";
      emptySpaceItem2.Size = new System.Drawing.Size( 31, 26 );
      emptySpaceItem2.Text = "emptySpaceItem2";
      emptySpaceItem2.TextSize = new System.Drawing.Size( 0, 0 );
      // 
      // _finishItem
      // 
      _finishItem.Control = _finishBtn;
      _finishItem.CustomizationFormText = "layoutControlItem5";
      _finishItem.Location = new System.Drawing.Point( 31, 164 );
      _finishItem.MaxSize = new System.Drawing.Size( 140, 26 );
      _finishItem.MinSize = new System.Drawing.Size( 140, 26 );
      _finishItem.Name = "_finishItem";
      _finishItem.Padding = new DevExpress.XtraLayout.Utils.Padding( 2, 5, 2, 2 );
      _finishItem.Size = new System.Drawing.Size( 140, 26 );
      _finishItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      _finishItem.Text = "_finishItem";
      _finishItem.TextSize = new System.Drawing.Size( 0, 0 );
      _finishItem.TextToControlDistance = 0;
      _finishItem.TextVisible = false;
      // 
      // _cancelItem
      // 
      _cancelItem.Control = _cancelBtn;
      _cancelItem.CustomizationFormText = "layoutControlItem6";
      _cancelItem.Location = new System.Drawing.Point( 171, 164 );
      _cancelItem.MaxSize = new System.Drawing.Size(90, 26);
      _cancelItem.MinSize = new System.Drawing.Size(90, 26);
      _cancelItem.Name = "_cancelItem";
      _cancelItem.Padding = new DevExpress.XtraLayout.Utils.Padding( 5, 15, 2, 2 );
      _cancelItem.Size = new System.Drawing.Size(90, 26);
      _cancelItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      _cancelItem.Text = "_cancelItem";
      _cancelItem.TextSize = new System.Drawing.Size( 0, 0 );
      _cancelItem.TextToControlDistance = 0;
      _cancelItem.TextVisible = false;
      // 
      // emptySpaceItem3
      // 
      emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
      emptySpaceItem3.Location = new System.Drawing.Point( 200, 111 );
      emptySpaceItem3.Name = "emptySpaceItem3";
      emptySpaceItem3.Size = new System.Drawing.Size(61, 24);
      emptySpaceItem3.Text = "emptySpaceItem3";
      emptySpaceItem3.TextSize = new System.Drawing.Size( 0, 0 );
      // 
      // CompletedView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(_layout);
      this.DoubleBuffered = true;
      this.Name = "CompletedView";
      this.Size = new System.Drawing.Size( 281, 200 );
      ((System.ComponentModel.ISupportInitialize)(_layout)).EndInit();
      _layout.ResumeLayout( false );
      ((System.ComponentModel.ISupportInitialize)(_groupBox.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(_root)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(_imageItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(_titleItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(_textItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(_groupItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(_finishItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(_cancelItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(emptySpaceItem3)).EndInit();
      this.ResumeLayout(false);
    }

    public CompletedView( CompletedState state )
    {
      if (state == null) throw new ArgumentNullException( "state" );
      _state = state;

      InitializeComponent();
      // Runs after InitializeComponent so the resource strings replace the designer's fixed
      // Russian texts.
      Init();

      this._cancelBtn.Image = Shared.Cross;
      this._imageLbl.Image = Shared.TickBig;
      this._finishBtn.Image = Shared.Save;
      this._titleLbl.Text = String.Format( Resources.ImportMIFCompletedImportEnd + " {0}", _state.ZonesCount );

      this._groupBox.Properties.Items.AddRange( _state.AllGroups );
      this._groupBox.EditValue = _state.Group;
      // Subscribing only after EditValue is set keeps the initial selection from being written
      // back into the state.
      this._groupBox.EditValueChanged += new System.EventHandler( targetGroupChanged );
    }

    private void Init()
    {
      this._cancelBtn.Text = Resources.UI_TuningCancel;

      this._finishBtn.Text = Resources.ImportMIFCompletedSaveInDB;
      this._textLbl.Text = Resources.ImportMIFCompletedSelectGroup;

      this._groupItem.CustomizationFormText = Resources.UI_TuningZoneViewGroup;
      this._groupItem.Text = Resources.UI_TuningZoneViewGroup + ": ";
    }

    #region Обработчики событий
    private void finishBtn_Click( object sender, System.EventArgs e )
    {
      // The view is detached and disposed first, so SaveInDB runs with this control already gone.
      releaseView();
      _state.SaveInDB();
    }

    private void cancelBtn_Click( object sender, System.EventArgs e )
    {
      releaseView();
      _state.OnCancel();
    }

    private void targetGroupChanged( object sender, System.EventArgs e )
    {
      _state.Group = (ZonesGroup)this._groupBox.EditValue;
    }
    #endregion

    // так здесь требуется, так как представление находится в collsection родителя,
    // откуда автоматически удаляется в случае удаления из Controls родителя
    private void releaseView()
    {
      this.Parent = null; 
      // Unhooking before Dispose stops a late selection change from reaching the state.
      this._groupBox.EditValueChanged -= targetGroupChanged;
      this.Dispose();
    }
  }
}
