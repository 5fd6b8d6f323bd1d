/*
 * Builds the navigation list of motor-depot reports and tracks which one is active.
 * InitReportsList creates five report objects, keeps those the current user's role may read, adds
 * a nav bar link for each and makes the first kept report active. Clicking a link goes through
 * OnSelectReport to SelectReport. SelectReport swaps that report's viewer into the shared parent
 * control, bolds its link and raises ChangeActiveReport with its caption. RunReport,
 * ExportToExcel, IsReportHasData and the caption getter all forward to the active report, so a
 * report must be active before they are used.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using TrackControl.General;
using MotorDepot.AccessObjects;
using TrackControl.General.Core;

namespace MotorDepot.Reports
{
    public class RepController
    {
        #region Fields
        /// <summary>
        /// Reports kept after the role check, in the order they were created; the first entry
        /// becomes the default active report.
        /// </summary>
        private List<IReportItem> _reportsList;
        /// <summary>
        /// Null until InitReportsList finds a visible report or SetActiveReport is called.
        /// </summary>
        private IReportItem _reportActive;
        private Control _parentControl;
        private NavBarGroup _barGroup;
        private NavBarControl _bar;
        #endregion

        #region Events
        /// <summary>
        /// Raised with the caption of the newly active report whenever SetActiveReport runs,
        /// including the default selection made by InitReportsList.
        /// </summary>
        public event Action<string> ChangeActiveReport;
        #endregion

        #region Properties
        /// <summary>
        /// False before InitReportsList runs, and also when the role hides all five reports.
        /// </summary>
        public bool IsReportsExists 
        { 
            get { return _reportsList.Count > 0; } 
        }
        #endregion
        
        #region C-tor
        public RepController(NavBarControl bar, NavBarGroup barGroup, Control parentControl)
        {
            _bar = bar;
            _barGroup = barGroup;
            _parentControl = parentControl;

            _reportsList = new List<IReportItem>();
        }
        #endregion

        #region Public methods
        public void InitReportsList()
        {
            // Журнал событий
            LogEvents reportOne = new LogEvents();
            // Each report is checked by its full type name against the role's read flag; a hidden
            // report gets no nav link and cannot become active through this list.
            if (Singleton<MdUser>.Instance.IsObjectVisibleForRole(reportOne.GetType().ToString(), (int)EnumRoleReadFlags.IS_READ))
            {
                _reportsList.Add(reportOne);
            }

            // Отклонение от плана по времени
            DeviationTime reportTwo = new DeviationTime();
            if (Singleton<MdUser>.Instance.IsObjectVisibleForRole(reportTwo.GetType().ToString(), (int)EnumRoleReadFlags.IS_READ))
            {
                _reportsList.Add(reportTwo);
            }

            // Отклонение от плана по пробегу
            DeviationKilometrage reportThree = new DeviationKilometrage();
            if (Singleton<MdUser>.Instance.IsObjectVisibleForRole(reportThree.GetType().ToString(), (int)EnumRoleReadFlags.IS_READ))
            {
                _reportsList.Add(reportThree);
            }

            Dispatcher reportFour = new Dispatcher();
            if (Singleton<MdUser>.Instance.IsObjectVisibleForRole(reportFour.GetType().ToString(), (int) EnumRoleReadFlags.IS_READ))
            {
                _reportsList.Add(reportFour);
            }

            Customer reportFive = new Customer();
            if (Singleton<MdUser>.Instance.IsObjectVisibleForRole(reportFive.GetType().ToString(), (int)EnumRoleReadFlags.IS_READ))
            {
                _reportsList.Add(reportFive);
            }

            // Создаем отчеты модели отчетов
            NavBarItem item;
            foreach (var reportItem in _reportsList)
            {
                item = new NavBarItem(reportItem.Caption);
                item.LargeImage = reportItem.LargeImage;
                // The tag carries the report itself, so the click handler and the bolding loop can
                // map a link back to its report.
                item.Tag = reportItem;
                item.LinkClicked += OnSelectReport;

                // Указываем, что элемент отчета относится к группе всех отчетов
                _barGroup.ItemLinks.Add(item);
                _bar.Items.Add(item);
            }

            // 1-й доступный отчет является активным по умолчанию
            if (_reportsList.Count == 0) return;
            _reportActive = _reportsList[0];
            SelectReport(_reportsList[0]);
        }

        void OnSelectReport(object sender, NavBarLinkEventArgs e)
        {
            var item = (NavBarItem)sender;
            SelectReport((IReportItem)item.Tag);
        }

        void SelectReport(IReportItem report)
        {
            // Only one viewer is shown at a time, so the previously selected report's viewer is
            // removed first.
            _parentControl.Controls.Clear();

            report.ParentDataViewer = _parentControl;

            _parentControl.Controls.Add(report.DataViewer);

            // Выделяем жирным выбранный отчет в списке
            foreach (NavBarItem item in _bar.Items)
            {
                // Compares the tags by reference, so only the link of the chosen report turns
                // bold. Every other link in the bar is reset to regular, and the font name and
                // size are kept.
                if ((IReportItem)item.Tag == report)
                {
                    item.Appearance.Font = new System.Drawing.Font(item.Appearance.Font.Name, item.Appearance.Font.Size, System.Drawing.FontStyle.Bold);
                }
                else
                {
                    item.Appearance.Font = new System.Drawing.Font(item.Appearance.Font.Name, item.Appearance.Font.Size, System.Drawing.FontStyle.Regular);
                }
            }

            SetActiveReport(report);
        }

        public void RunReport(DateTime begin, DateTime end)
        {
            _reportActive.Run(begin, end);
        }

        public Boolean IsReportHasData {
            get { return _reportActive.IsHasData; }
        }

        public void SetActiveReport(IReportItem report)
        {
            _reportActive = report;

            if (ChangeActiveReport != null)
            {
                ChangeActiveReport(GetActiveReportCuption());
            }
        }

        public void ExportToExcel()
        {
            _reportActive.ExportToExcel();
        }

        public string GetActiveReportCuption()
        {
            return _reportActive.Caption;
        }
        #endregion
    }
}
