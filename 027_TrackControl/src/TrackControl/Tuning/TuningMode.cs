using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using TrackControl.General;
using TrackControl.General.Core;
using System.Windows.Forms;

namespace TrackControl.Tuning
{
	/// <summary>
	/// Класс, содержащий режим настроек приложения
	/// </summary>
	public class TuningMode : IMode
	{
		#region Поля

		private IMainView _main;
		private TuningForm _view;

		private ITuning _current;
		private bool _isAuthorized;
		private bool _isNotifierActive;
		private bool _isFullScreen;

		private List<ITuning> _commons;

		#endregion

		/// <summary>
		/// Конструктор по умолчанию
		/// </summary>
		public TuningMode()
		{
			_commons = new List<ITuning>();
		}

		/// <summary>
		/// Регистрация режима
		/// </summary>
		/// <param name="main">Представление для перехода из одного режима
		/// в другой.</param>
		public void Advise(IMainView main)
		{
			_main = main;

			// Reading IsActive before StopNotifier matters: reversed, the saved state would always
			// be inactive and Unadvise would never restart the service.
			try { // учет ситуации когда "Уведомитель" не запущен
				_isNotifierActive =
					Singleton<AppModel>.Instance.Notifier.IsActive;

				Singleton<AppController>.Instance.StopNotifier();
			}
			catch (Exception ex) {
				XtraMessageBox.Show(ex.Message,
					"Error " +
						"TrackControl.Tuning.TuningMode.Avise",
					MessageBoxButtons.OK);
			}

			// advice current common
			if(_current != null) {
				_current.Advise();
			}

			// create view
			_view = new TuningForm();
			// The form must be non-top-level to be embedded in the main view as a child control.
			_view.TopLevel = false;
			_view.Dock = DockStyle.Fill;

			_main.SetView(_view);

			// advice view
			_view.AccessGranted += view_AccessGranted;
			_view.AccessDenied += view_AccessDenied;
			_view.LinkClicked += setTunning;
			_view.ReturnClicked += onLeavedOut;

			_view.SwitchClicked += view_SwitchClicked;

		    _commons.ForEach(tuning => _view.AddCommonItem(tuning));


		    _view.Show();

			// grant or deny access
			if (Singleton<UserBaseCurrent>.Instance.Admin) {
			    _view.GrantAccess();
			}
			else {
				_view.DenyAccess();
			}
		}

		/// <summary>
		/// Прекращение использования
		/// </summary>
		public void Unadvise()
		{
			// unadvice current common
			if(_current != null) {
				_current.Release();
			}

			// unadvice view
			_view.AccessGranted -= view_AccessGranted;
			_view.AccessDenied -= view_AccessDenied;
			_view.SwitchClicked -= view_SwitchClicked;
			_view.LinkClicked -= setTunning;
			_view.ReturnClicked -= onLeavedOut;

            // dispose view
			_view.Parent = null;
			_view.Close();
			_view = null;

			// The alert service is restarted only if it was active when the mode opened, so a
			// service that was already stopped stays stopped after leaving settings.
			if (_isNotifierActive) {
				Singleton<AppController>.Instance.RunNotifier();
			}
		}

		/// <summary>
		/// Восстановление вида
		/// </summary>
		public void RestoreLayout() { }

		/// <summary>
		/// Сохранение вида
		/// </summary>
		public void SaveLayout() { }

		/// <summary>
		/// Добавление объекта обработки
		/// </summary>
		public void AddTuning(ITuning tuning)
		{
			if (tuning == null) {
				throw new ArgumentNullException("tuning");
			}

			_commons.Add(tuning);
		}

		/// <summary>
		/// Выбор объекта обработки по типу
		/// </summary>
		/// <param name="T">Тип объекта</param>
		public void SelectTuning(Type T)
		{
			foreach (ITuning tuning in _commons) {
				if (T != tuning.GetType()) {
					continue;
				}

				// While the view is open, selection goes through setTunning so the page is advised
				// and shown at once; otherwise the page is only remembered and advised when Advise
				// opens the view.
				if(_view != null){
					setTunning(tuning);
					break;
				}

				// Releases the previous page only when a different one is chosen, so reselecting
				// the current page keeps it advised.
				if (_current != null && tuning != _current) {
					_current.Release();
				}

				_current = tuning;

				break;
			}
		}

		#region События

		/// <summary>
		/// Событие, сигнализирующее о выходе из режима
		/// </summary>
		public event TuningLeavedOut LeavedOut;

		#endregion

		#region Обработчики событий

		/// <summary>
		/// Доступ запрещен
		/// </summary>
		private void view_AccessDenied()
		{
			_isAuthorized = false;
		}

		/// <summary>
		/// Доступ разрешен
		/// </summary>
		private void view_AccessGranted()
		{
			_isAuthorized = true;

			setNavigationVisibility();

			if(_current != null) {
				_view.SetTuning(_current);
				return;
			}

			// Falls back to the first registered page when none was chosen beforehand; with no
			// pages registered, indexing throws.
			_current = _commons[0];
			_current.Advise();
			_view.SetTuning(_current);
		}

		/// <summary>
		/// Щелчок по переключателю режима полного экрана
		/// </summary>
		private void view_SwitchClicked()
		{
			// Each switch click toggles full-screen; navigation is hidden while full-screen is on.
			_isFullScreen = !_isFullScreen;
			setNavigationVisibility();
		}
		#endregion

		/// <summary>
		/// Устанавливает видимость навигации
		/// </summary>
		private void setNavigationVisibility()
		{
			if(_isFullScreen) {
				_view.HideNavigation();
                return;
			}

			_view.ShowNavigation();
        }

        #region Вспомогательные методы
        /// <summary>
        /// Метод установки данных
        /// </summary>
		private void setTunning(ITuning tuning)
		{
			// Releases the previous page before advising the new one; selecting the same page
			// releases and re-advises it.
			if(_current != null) {
				_current.Release();
			}

			_current = tuning;
			tuning.Advise();

			_view.SetTuning(_current);
		}

        /// <summary>
        /// Выход из режима (запуск события выхода информирует контроллер подсистемы)
        /// </summary>
        private void onLeavedOut()
        {
			// Copying the delegate keeps a concurrent unsubscribe from nulling it between the
			// check and the call.
			var local = LeavedOut;
			if (local != null) {

				local();
			}
        }
        #endregion
	}
}
