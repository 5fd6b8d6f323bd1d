/*
 * Shows a window whose property grid edits a new RouteSetItem; one category row holds two editor
 * rows whose FieldName values pick the object's properties. The constructor builds the controls,
 * swaps the built-in captions for resource strings, then binds the object.
 */
using Route.Properties;

namespace Route
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraVerticalGrid;
    using DevExpress.XtraVerticalGrid.Rows;

    public class RouteSet : XtraForm
    {
        private IContainer components;
        private PropertyGridControl prParams;
        private CategoryRow crSattlement;
        private EditorRow erRouteRadius;
        private EditorRow erRouteDelayForIdent;
        /// <summary>
        /// Text editor kept in the grid's repository; only the radius row uses it, so the delay row
        /// keeps the grid's default editor.
        /// </summary>
        private RepositoryItemTextEdit teRoute;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RouteSet));
            this.prParams = new PropertyGridControl();
            this.teRoute = new RepositoryItemTextEdit();
            this.crSattlement = new CategoryRow();
            this.erRouteRadius = new EditorRow();
            this.erRouteDelayForIdent = new EditorRow();
            this.prParams.BeginInit();
            this.teRoute.BeginInit();
            base.SuspendLayout();
            this.prParams.Dock = DockStyle.Fill;
            this.prParams.Location = new Point(0, 0);
            this.prParams.Name = "prParams";
            this.prParams.RecordWidth = 0x35;
            this.prParams.RepositoryItems.AddRange(new RepositoryItem[] { this.teRoute });
            this.prParams.RowHeaderWidth = 0x93;
            this.prParams.Rows.AddRange(new BaseRow[] { this.crSattlement });
            this.prParams.Size = new Size(0x1ec, 0x143);
            this.prParams.TabIndex = 0;
            this.crSattlement.ChildRows.AddRange(new BaseRow[] { this.erRouteRadius, this.erRouteDelayForIdent });
            this.crSattlement.Name = "crSattlement";
            this.crSattlement.Properties.Caption = "Установки типа  маршрута НАСЕЛЕННЫЕ ПУНКТЫ";
            this.erRouteRadius.Name = "erRouteRadius";
            this.erRouteRadius.Properties.Caption = "Радиус поиска населенных пунктов, м";
            this.erRouteRadius.Properties.FieldName = "RouteRadius";
            this.erRouteRadius.Properties.RowEdit = this.teRoute;
            this.erRouteDelayForIdent.Name = "erRouteDelayForIdent";
            this.erRouteDelayForIdent.Properties.Caption = "Время антидребезга въезда в пункт, мин";
            this.erRouteDelayForIdent.Properties.FieldName = "RouteDelayForIdent";
            this.teRoute.AutoHeight = false;
            this.teRoute.Name = "teRoute";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1ec, 0x143);
            base.Controls.Add(this.prParams);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Name = "RouteSet";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Установки модуля МАРШРУТЫ";
            this.prParams.EndInit();
            this.teRoute.EndInit();
            base.ResumeLayout(false);
        }

        public RouteSet()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, because it overwrites the captions set there; in
            // the other order the built-in captions would show.
            this.Localization();
            RouteSetItem routeSetItem = new RouteSetItem();
            this.prParams.SelectedObject = routeSetItem;
        }

        private void Localization()
        {
            this.crSattlement.Properties.Caption = Resources.RouteSettings;
            this.erRouteRadius.Properties.Caption = Resources.Radius;
            this.erRouteDelayForIdent.Properties.Caption = Resources.SettingsTime;

            this.Text = Resources.RouteSettingsModule;
        }
    }
}
