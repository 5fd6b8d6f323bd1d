/*
 * Serves as the base for agro documents: it holds the header fields ID, date and remark, plus a
 * MySQL connection object and a typed DataSet created for each instance. The vehicle and zone
 * models are static, so every document shares them. The add, update, delete, content and
 * grid-deletion operations are virtual defaults that return 0, false or null, while DeleteDocTest
 * and TestDemo return true; a subclass overrides the operations it supports. Dispose closes the
 * connection created by the constructor.
 */
using System;
using System.Data;
using DevExpress.XtraGrid.Views.Grid;
using LocalCache;
using TrackControl.General;
using TrackControl.Vehicles;

namespace Agro.Documents
{
    /// <summary>
    /// Документ (наряд, задание): шапка (код, дата, примечание) и строки содержимого;
    /// модели машин и зон приложения общие для всех документов
    /// </summary>
    public abstract class DocItem : IDocument, IDisposable
    {
        /// <summary>
        /// Машины приложения (AppModel.VehiclesModel)
        /// </summary>
        public static VehiclesModel VehiclesModel { get; set; }

        /// <summary>
        /// Зоны приложения (AppModel.ZonesManager)
        /// </summary>
        public static IZonesManager ZonesModel { get; set; }

        /// <summary>
        /// Backing fields are protected, so subclasses can read and write them directly without
        /// going through the properties.
        /// </summary>
        protected int _ID;
        protected string _sSQL = "";
        protected string _Remark = "";
        /// <summary>
        /// A new document defaults to today's date at midnight.
        /// </summary>
        protected DateTime _Date = DateTime.Today;
        protected ConnectMySQL _cnDI;
        protected cymerioDataSet _dsCymerio;

        /// <summary>
        /// Документ только что добавлен (AddDoc)
        /// </summary>
        protected bool IsDocNew;

        protected DocItem()
        {
            // Each document gets its own connection object, and Dispose must be called to close
            // it.
            _cnDI = new ConnectMySQL();
            _dsCymerio = new cymerioDataSet();
        }

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public virtual DateTime Date
        {
            get { return _Date; }
            set { _Date = value; }
        }

        public string Remark
        {
            get { return _Remark; }
            set { _Remark = value; }
        }

        public virtual int AddDoc() { return 0; }

        public virtual bool UpdateDoc() { return false; }

        public virtual bool DeleteDoc(bool bQuestionNeed) { return false; }

        public virtual bool DeleteDocContent() { return false; }

        /// <summary>
        /// The default of true lets the deletion check pass for any subclass that does not override
        /// it.
        /// </summary>
        public virtual bool DeleteDocTest() { return true; }

        public virtual bool TestDemo() { return true; }

        public virtual DataTable GetContent() { return null; }

        public virtual bool DeleteSelectedFromGrid(GridView gv) { return false; }

        public void Dispose()
        {
            _cnDI.CloseMySQLConnection();
        }
    }
}
