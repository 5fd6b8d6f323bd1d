/*
 * Defines database commands that each own one MySQL command and one connection. Execute and
 * ExecuteReader call the overridable internal methods, log any exception and close the connection.
 * They retry once unless NeedExecuteAfterFailure returns false. Init is an empty hook for
 * subclasses.
 */
using System;
using System.Data;

using MySql.Data.MySqlClient;

using RALRIRO.SrvKernel.ErrorHandling;
using RALRIRO.SrvKernel.SrvCommand.Sending;

namespace RALRIRO.SrvKernel.DataManagement.SrvDBCommand
{
	/// <summary>
	/// Команда базы данных.
	/// </summary>
	public interface ISrvDbCommand
	{
		void Init(params object[] initObjects);
		ExecutionStatus Execute();
		MySqlDataReader ExecuteReader(out ExecutionStatus status);
		void CloseConnection();
	}

	/// <summary>
	/// Основа команд базы данных. Команда и соединение создаются в конструкторе;
	/// после сбоя выполнение повторяется один раз, если потомок не запретил повтор.
	/// </summary>
	public abstract class SrvDbCommand : ISrvDbCommand
	{
		protected MySqlCommand MyDbCommand;
		protected MySqlConnection Connection;

		protected SrvDbCommand()
		{
			MyDbCommand = new MySqlCommand();
			Connection = new MySqlConnection();
		}

		protected SrvDbCommand(string connectionString)
			: this()
		{
			Connection.ConnectionString = connectionString;
		}

		public virtual void Init(params object[] initObjects)
		{
		}

		protected virtual bool NeedExecuteAfterFailure()
		{
			return true;
		}

		protected virtual ExecutionStatus InternalExecute()
		{
			MyDbCommand.Connection = Connection;
			Connection.Open();
			MyDbCommand.ExecuteNonQuery();
			return ExecutionStatus.Successful;
		}

		protected virtual MySqlDataReader InternalExecuteReader()
		{
			MyDbCommand.Connection = Connection;
			Connection.Open();
			return MyDbCommand.ExecuteReader();
		}

		public ExecutionStatus Execute()
		{
			// If attempt 0 fails and a retry is allowed, the loop moves to attempt 1, and a second
			// failure returns Failure. The finally block also closes the connection after success.
			for (int attempt = 0; ; attempt++)
			{
				try
				{
					return InternalExecute();
				}
				catch (Exception ex)
				{
					ErrorHandler.Handle(ex);
					CloseConnection();
					if (attempt > 0 || !NeedExecuteAfterFailure())
						return ExecutionStatus.Failure;
				}
				finally
				{
					CloseConnection();
				}
			}
		}

		public MySqlDataReader ExecuteReader(out ExecutionStatus status)
		{
			// Unlike Execute, this leaves the connection open on success, because the returned
			// reader still needs it; the caller ends it with CloseConnection.
			for (int attempt = 0; ; attempt++)
			{
				try
				{
					MySqlDataReader reader = InternalExecuteReader();
					status = ExecutionStatus.Successful;
					return reader;
				}
				catch (Exception ex)
				{
					ErrorHandler.Handle(ex);
					CloseConnection();
					if (attempt > 0 || !NeedExecuteAfterFailure())
					{
						status = ExecutionStatus.Failure;
						return null;
					}
				}
			}
		}

		public void CloseConnection()
		{
			// The state check makes repeated calls harmless, since Execute closes the connection
			// in both catch and finally.
			if (Connection.State != ConnectionState.Closed)
			{
				Connection.Close();
			}
		}
	}
}
