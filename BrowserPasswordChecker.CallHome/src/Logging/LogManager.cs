using System;

namespace Logging
{
	/// <summary>
	/// Writes each message as one line, with its level, to standard error.
	/// </summary>
	public class LogManager
	{
		private static LogManager instance;

		private LogManager()
		{
		}

		/// <summary>
		/// Built on first use; the constructor is private, so every caller shares this one
		/// instance.
		/// </summary>
		public static LogManager Instance { get { return instance ?? (instance = new LogManager()); } }

		public void Info(string message)
		{
			Write("INFO", message);
		}

		public void Error(string message)
		{
			Write("ERROR", message);
		}

		public void InfoFormat(string format, params object[] args)
		{
			// A placeholder past the end of args throws FormatException before anything is
			// written.
			Write("INFO", string.Format(format, args));
		}

		public void ErrorFormat(string format, params object[] args)
		{
			Write("ERROR", string.Format(format, args));
		}

		private static void Write(string level, string message)
		{
			Console.Error.WriteLine(level + " " + message);
		}
	}
}
