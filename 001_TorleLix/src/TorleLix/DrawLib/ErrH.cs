using System;
using System.IO;

namespace TorleLix.DrawLib
{
    /// <summary>
    /// Error log: each call adds one line to TorleLix.DrawLib.log in the application folder.
    /// </summary>
    public static class ErrH
    {
        public enum _LogPriority
        {
            Low,
            Medium,
            High
        }

        public static void Log(string module, string method, string message, _LogPriority priority)
        {
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + priority + "\t" + module + "\t" + method + "\t" + message + Environment.NewLine;
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TorleLix.DrawLib.log"), line);
        }
    }
}
