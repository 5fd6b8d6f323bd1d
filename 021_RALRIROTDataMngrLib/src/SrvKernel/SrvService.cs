/*
 * Runs a Windows service whose work is done by a main controller that a subclass supplies through
 * CreateMainController. OnStart opens a log named after the service beside the settings file,
 * clears the shared stop flag, loads settings and starts the controller. OnStop raises the flag,
 * then stops and drops the controller, logging each phase.
 */
using System;
using System.IO;
using System.ServiceProcess;

using RALRIRO.SrvKernel.ErrorHandling;
using RALRIRO.SrvKernel.Logging;
using RALRIRO.SrvKernel.SrvSystem.Messages;

namespace RALRIRO.SrvKernel.SrvSystem
{
	/// <summary>
	/// Основа сервиса: загружает настройки, ведет лог, запускает и останавливает главный контроллер.
	/// </summary>
	public abstract class SrvService : ServiceBase, IMsgDispatcher
	{
		private const string LOG_FILE = "{0}.log";

		private IMainController mainController;

		protected override void OnStart(string[] args)
		{
			// The log is started before the try block so that a failure in loading settings or
			// starting the controller can still be logged. For a service named "Svc" the file is
			// Svc.log in the folder of settings.xml.
			Logger.Start(Path.Combine(Path.GetDirectoryName(SrvSettings.FullPath),
				String.Format(LOG_FILE, ServiceName)), GetLogLevel());
			try
			{
				SrvSettings.StopProcess = false;
				LoadSettings();
				Logger.Write(GetRunningMessage());

				mainController = CreateMainController();
				mainController.Start();

				Logger.Write(GetRunMessage());
			}
			catch (Exception ex)
			{
				ErrorHandler.Handle(ex);
				// Rethrowing makes the start fail for the service control manager instead of
				// leaving the service running without a controller.
				throw;
			}
		}

		protected override void OnStop()
		{
			SrvSettings.StopProcess = true;
			Logger.Write(GetStoppingMessage());
			try
			{
				if (mainController != null)
				{
					mainController.Stop();
					// Clearing the field makes a later call skip the controller, as when
					// OnShutdown follows OnStop.
					mainController = null;
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.Handle(ex);
			}
			Logger.Write(GetStoppedMessage());
		}

		protected override void OnShutdown()
		{
			OnStop();
		}

		/// <summary>
		/// Загрузка настроек ядра.
		/// </summary>
		protected virtual void LoadSettings()
		{
			SrvSettings.Load();
		}

		protected virtual int GetLogLevel()
		{
			return 1;
		}

		protected abstract IMainController CreateMainController();

		protected virtual string GetRunningMessage()
		{
			return ServiceName + " запускается...";
		}

		protected virtual string GetRunMessage()
		{
			return ServiceName + " запущен";
		}

		protected virtual string GetStoppingMessage()
		{
			return ServiceName + " останавливается...";
		}

		protected virtual string GetStoppedMessage()
		{
			return ServiceName + " остановлен";
		}

		/// <summary>
		/// Сообщения, которые главный контроллер не обработал сам.
		/// </summary>
		public void Post(MessageSpec message)
		{
			Logger.WriteDebug(String.Format("{0}: получено сообщение {1}.", ServiceName, message.msgType));
		}
	}
}
