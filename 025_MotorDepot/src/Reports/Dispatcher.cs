using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using TrackControl.General;


namespace MotorDepot.Reports
{
    /// <summary>
    /// Класс реализует формириование отчета о работе диспетчеров.
    /// </summary>
    public class Dispatcher : IReportItem
    {
        /// <summary>
        /// Изменение статуса отчетакласса о работе диспетчеров.
        /// </summary>
        public event Action<string, int> ChangeStatus;

        #region <Поля>        

        /// <summary>
        /// Shown as the report name through Caption.
        /// </summary>
        private string _caption = "Отчет о работе диспетчеров";

        /// <summary>
        /// The same picture serves as both the large and the small icon.
        /// </summary>
        private Image _largeImage = Shared.NetworkingDispatchers;

        private Image _smallImage = Shared.NetworkingDispatchers;

        private List<RepDispatcherFields> _reportData;

        private UserControl _dataViewer;
        #endregion
        
        #region <Конструктор>
        /// <summary>
        /// Конструктор класса Dispatcher.
        /// </summary>
        public Dispatcher()
        {
            // The view is built once with the report. Each Run only rebinds its data and period.
            _dataViewer = new RepDispatcherView();
            _dataViewer.Dock = DockStyle.Fill;
        }
        #endregion

        #region <IReportItem Members>

        /// <summary>
        /// Форма предсавления отчета "Отчет о работе диспетчеров".
        /// </summary>
        public UserControl DataViewer
        {
            get { return _dataViewer; }
        }

        /// <summary>
        /// Наименование отчета.
        /// </summary>
        public string Caption
        {
            get { return _caption; }
        }

        /// <summary>
        /// Форма представления отчета "Отчет о работе диспетчеров".
        /// </summary>
        public Control ParentDataViewer
        {
            set
            {
                // Attaches the view to its host control. Assigning again moves it to another
                // parent.
                _dataViewer.Parent = value;
            }
        }

        /// <summary>
        /// Большая иконка отчета.
        /// </summary>
        public Image LargeImage
        {
            get { return _largeImage; }
        }

        /// <summary>
        /// Маленькая иконка отчета.
        /// </summary>
        public Image SmallImage
        {
            get { return _smallImage; }
        }

        /// <summary>
        /// Построение отчета за период.
        /// </summary>
        /// <param name="begin">Начало периода.</param>
        /// <param name="end">Окончание периода</param>
        public void Run(DateTime begin, DateTime end)
        {            
            // Each run queries the database again and replaces the previous data. IsHasData
            // reflects only the latest run.
            _reportData = new RepDispatcherData().GetData(begin, end);
            ((RepDispatcherView)_dataViewer).gcView.DataSource = _reportData;
            ((RepDispatcherView)_dataViewer).Begin = begin;
            ((RepDispatcherView)_dataViewer).End = end;
        }

        /// <summary>
        /// Содержит ли отчет какие либо данные.
        /// </summary>
        public bool IsHasData
        {
            get
            {
                // False before the first Run and also when the period has no matching orders.
                return _reportData != null && _reportData.Count != 0;
            }
        }

        /// <summary>
        /// Экспорт отчета в Excel.
        /// </summary>
        public void ExportToExcel()
        {
            ((RepDispatcherView)_dataViewer).ExportToExcel();
        }

        #endregion
    }
}
