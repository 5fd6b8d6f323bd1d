/*
 * Logs a service error as one entry: the level, the message and each inner exception's message
 * joined by arrows. Errors in debug mode also get the type and stack trace.
 */
using System;

using RALRIRO.SrvKernel.Logging;

namespace RALRIRO.SrvKernel.ErrorHandling
{
	/// <summary>
	/// Уровень ошибки.
	/// </summary>
	public enum ErrorLevel
	{
		ERROR,
		WARNING,
		Error = ERROR,
		Warning = WARNING
	}

	/// <summary>
	/// Обработка (регистрация в логе) ошибок сервиса.
	/// </summary>
	public static class ErrorHandler
	{
		public static void Handle(Exception ex)
		{
			Handle(ex, ErrorLevel.ERROR);
		}

		public static void Handle(Exception ex, ErrorLevel level)
		{
			if (ex == null)
				return;

			string text = String.Format("{0}: {1}", level, ex.Message);
			// Example: exception A wrapping B gives "ERROR: A <- B".
			for (Exception inner = ex.InnerException; inner != null; inner = inner.InnerException)
			{
				text += " <- " + inner.Message;
			}
			if (level == ErrorLevel.ERROR && SrvSettings.DebugMode)
			{
				text += "\r\n" + ex.GetType().FullName + "\r\n" + ex.StackTrace;
			}
			Logger.Write(text);
		}
	}
}
