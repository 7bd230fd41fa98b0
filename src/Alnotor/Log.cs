using System;

namespace Alnotor
{
	/// <summary>
	/// Журнал приложения: одна строка на запись в стандартный поток ошибок (на Android он уходит в журнал устройства).
	/// </summary>
	public static class Log
	{
		public enum LogType
		{
			Full
		}

		public static void Write(string message, LogType type)
		{
			Write(message, null, type);
		}

		public static void Write(string message, Exception exc)
		{
			Write(message, exc, LogType.Full);
		}

		public static void Write(string message, Exception exc, LogType type)
		{
			Console.Error.WriteLine(exc == null ? message : message + ": " + exc.GetType().Name + ": " + exc.Message);
		}
	}
}
