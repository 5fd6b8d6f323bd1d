/*
 * Report views. RepView places a period label above a grid that fills the rest of the control. It
 * exposes the grid so report items can set its DataSource, and it exports the grid to an .xls
 * file. Each subclass only passes its column list, where each string joins a property of its row
 * class and a caption with a colon. Setting Begin or End rewrites the period label at once.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace MotorDepot.Reports
{
    /// <summary>
    /// Представление отчета: период и таблица строк; экспорт таблицы в Excel (.xls).
    /// </summary>
    public class RepView : UserControl
    {
        /// <summary>
        /// Internal so the report items can bind rows through gcView.DataSource.
        /// </summary>
        internal readonly GridControl gcView = new GridControl { Dock = DockStyle.Fill };
        internal readonly GridView gvView = new GridView();
        private readonly Label _period = new Label { Dock = DockStyle.Top, Height = 20 };
        private DateTime _begin;
        private DateTime _end;

        /// <summary>
        /// The columns are set up once here, from the list the subclass passes.
        /// </summary>
        public RepView(params string[] columns)
        {
            MotorDepot.MainMD.Columns(gvView, columns);
            gcView.MainView = gvView;
            // Order matters for docking: controls added later are docked first, so the label takes
            // the top strip and the filling grid takes the rest. Swapping the two Add calls would
            // let the grid cover the label.
            Controls.Add(gcView);
            Controls.Add(_period);
        }

        public DateTime Begin
        {
            get { return _begin; }
            // Each setter redraws the label, so between setting Begin and End the label shows the
            // new begin with the old end. Before any value is set, both print as
            // DateTime.MinValue.
            set { _begin = value; ShowPeriod(); }
        }

        public DateTime End
        {
            get { return _end; }
            set { _end = value; ShowPeriod(); }
        }

        private void ShowPeriod()
        {
            // Day.month.year with a 24-hour time, for both ends.
            _period.Text = string.Format("Период: {0:dd.MM.yyyy HH:mm} - {1:dd.MM.yyyy HH:mm}", _begin, _end);
        }

        public void ExportToExcel()
        {
            // Cancelling the dialog writes nothing, and the dialog is disposed either way.
            using (var dialog = new SaveFileDialog { Filter = "Excel (*.xls)|*.xls", FileName = "report.xls" })
                if (dialog.ShowDialog() == DialogResult.OK)
                    ExportToExcel(dialog.FileName);
        }

        /// <summary>
        /// Overload without a dialog. The parameterless one calls it with the chosen path.
        /// </summary>
        public void ExportToExcel(string fileName)
        {
            gvView.ExportToXls(fileName);
        }
    }

    public class RepLogEventsView : RepView
    {
        public RepLogEventsView() : base("NumberOrder:Заказ", "DateStart:Начало работы", "NumberPlate:Транспорт", "ObjectName:Объект",
            "TimeMoveToObject:Время движения, ч", "TimeEntryToObject:Въезд", "TimeExitFromObject:Выезд", "TimeInObject:На объекте, ч",
            "DistToObject:Путь, км", "Remark:Примечание") { }
    }

    public class RepDeviationTimeView : RepView
    {
        /// <summary>
        /// Columns shown for the time-deviation rows.
        /// </summary>
        public RepDeviationTimeView() : base("DateWayBill:Дата", "IdWayBill:Путевой лист", "NumberOrder:Заказ", "NumberPlate:Транспорт",
            "ObjectName:Объект", "TimeMove:Движение (план)", "TimeMoveFact:Движение (факт)", "TimeMoveToObjectDeviation:Отклонение движения",
            "TimeStopInObjectFact:На объекте (факт)", "TimeStopInObjectDeviation:Отклонение на объекте") { }
    }

    public class RepDeviationKilometrageView : RepView
    {
        public RepDeviationKilometrageView() : base("DateWayBill:Дата", "NumberOrder:Заказ", "NumberPlate:Транспорт", "ObjectName:Объект",
            "Distance:Путь (план), км", "DistanceFact:Путь (факт), км", "DistanceInObject:Путь по объекту, км", "Deviation:Отклонение, км") { }
    }

    public class RepDispatcherView : RepView
    {
        public RepDispatcherView() : base("DispName:Диспетчер", "CountOrders:Заказов", "CountExecutedOrders:Выполнено",
            "CountCanceledOrders:Отменено", "CountNotExecutedOrders:Без путевого листа", "TimedWaitingOrders:Ожидание, ч",
            "TimedWaitingOrdersAvg:Среднее ожидание, ч") { }
    }

    public class RepCustomerView : RepView
    {
        public RepCustomerView() : base("CustomerName:Заказчик", "CountOrders:Заказов", "CountExecutedOrders:Выполнено",
            "CountCanceledOrders:Отменено", "DistanceFact:Путь (факт), км") { }
    }
}
