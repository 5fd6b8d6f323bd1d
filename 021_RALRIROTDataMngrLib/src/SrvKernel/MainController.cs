using System;
using System.Collections.Generic;
using System.Threading;

using RALRIRO.SrvKernel.A1Handler;
using RALRIRO.SrvKernel.Communication;
using RALRIRO.SrvKernel.DataManagement;
using RALRIRO.SrvKernel.ErrorHandling;
using RALRIRO.SrvKernel.Logging;
using RALRIRO.SrvKernel.SrvSystem.Messages;

namespace RALRIRO.SrvKernel
{
	/// <summary>
	/// Состояние главного контроллера.
	/// </summary>
	public enum ServiceState
	{
		Stopped,
		Starting,
		Running,
		Unavailable
	}

	/// <summary>
	/// Главный контроллер сервиса, которым управляет SrvService.
	/// </summary>
	public interface IMainController
	{
		void Start();
		void Stop();
	}

	/// <summary>
	/// Надзор за очередью команд. Контроллеры, которым он не нужен, возвращают null.
	/// </summary>
	public class CommandQueueSupervisor
	{
	}

	/// <summary>
	/// Основа главного контроллера: создает менеджер данных, коммуникатор и обработчик А1,
	/// принимает сообщения в очередь и обрабатывает их по одному в своем потоке.
	/// </summary>
	public abstract class MainController : IMainController, IMsgDispatcher
	{
		protected BaseDataManager baseDataManager;
		protected BaseCommunicator communicator;
		protected MsgHandler A1MsgHandler;
		protected CommandQueueSupervisor commandQueueSupervisor;
		protected volatile ServiceState state;

		private readonly IMsgDispatcher owner;
		private readonly Queue<MessageSpec> messages = new Queue<MessageSpec>();
		private readonly AutoResetEvent messageEvent = new AutoResetEvent(false);
		private volatile Thread dispatcherThread;

		protected MainController(IMsgDispatcher owner)
		{
			this.owner = owner;
			state = ServiceState.Stopped;

			baseDataManager = CreateDataManager();
			communicator = CreateCommunicator();
			A1MsgHandler = new MsgHandler(baseDataManager);
			commandQueueSupervisor = CreateCommandQueueSupervisor();
			InitCommandDescriptor();
		}

		/// <summary>
		/// Состояние контроллера.
		/// </summary>
		public ServiceState State
		{
			get { return state; }
		}

		#region Abstract

		protected abstract BaseDataManager CreateDataManager();
		protected abstract BaseCommunicator CreateCommunicator();
		protected abstract CommandQueueSupervisor CreateCommandQueueSupervisor();
		protected abstract void InitCommandDescriptor();
		protected abstract string GetName();
		protected abstract void InnerStarting();
		protected abstract void InnerHandleCommand(object parameter);

		#endregion

		/// <summary>
		/// Запуск: поток обработки сообщений, затем InnerStarting.
		/// </summary>
		public void Start()
		{
			state = ServiceState.Starting;

			dispatcherThread = new Thread(new ThreadStart(DispatchMessages));
			dispatcherThread.Name = GetName() + "Dispatcher";
			dispatcherThread.IsBackground = true;
			dispatcherThread.Start();

			InnerStarting();
		}

		/// <summary>
		/// Остановка. Состояние Stopped выставляется до Stop(), чтобы сообщения
		/// о завершении состояний больше не запускали следующих.
		/// </summary>
		void IMainController.Stop()
		{
			state = ServiceState.Stopped;
			Stop();
			InnerStopping();

			Thread thread = dispatcherThread;
			dispatcherThread = null;
			messageEvent.Set();
			if (thread != null)
			{
				thread.Join(10000);
			}
		}

		protected virtual void Stop()
		{
			communicator.Stop();
		}

		protected virtual void InnerStopping()
		{
		}

		/// <summary>
		/// Поставить сообщение в очередь.
		/// </summary>
		public void Post(MessageSpec message)
		{
			lock (messages)
			{
				messages.Enqueue(message);
			}
			messageEvent.Set();
		}

		private void DispatchMessages()
		{
			while (dispatcherThread != null)
			{
				messageEvent.WaitOne(1000, false);

				while (dispatcherThread != null)
				{
					MessageSpec message;
					lock (messages)
					{
						if (messages.Count == 0)
							break;
						message = messages.Dequeue();
					}

					try
					{
						HandleMessage(message);
					}
					catch (Exception ex)
					{
						HandleException(ex);
					}
				}
			}
		}

		/// <summary>
		/// Обработка сообщений, которые потомок не обработал.
		/// </summary>
		protected virtual void HandleMessage(MessageSpec message)
		{
			switch (message.msgType)
			{
				case MessageType.COMMAND_PACKET_ARRIVED:
					InnerHandleCommand(message.Params);
					break;
				default:
					Logger.WriteDebug(String.Format("{0}: сообщение {1} не обработано.", GetName(), message.msgType));
					if (owner != null)
					{
						owner.Post(message);
					}
					break;
			}
		}

		/// <summary>
		/// Обработчик команд, пришедших от коммуникатора.
		/// </summary>
		protected void OnHandleCommand(object parameter)
		{
			MessageSpec message = new MessageSpec();
			message.msgType = MessageType.COMMAND_PACKET_ARRIVED;
			message.Params = parameter;
			Post(message);
		}

		protected void WriteToLog(string message)
		{
			Logger.Write(message);
		}

		protected void HandleException(Exception ex)
		{
			ErrorHandler.Handle(ex);
		}
	}
}
