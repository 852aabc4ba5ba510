// Stand-in for the host application's plugin API, with only the members this library calls:
// each log call is written as one line to standard output.
using System;

namespace Resto.Front.Api
{
    /// <summary>
    /// The host's context of a plugin; Log is the host's plugin log.
    /// </summary>
    public static class PluginContext
    {
        public static PluginLog Log { get; } = new PluginLog();
    }

    /// <summary>
    /// Writes the level word, a space and the message; an exception follows on the next line.
    /// </summary>
    public class PluginLog
    {
        public void Info(string message) => Console.WriteLine("INFO " + message);

        public void Warn(string message) => Console.WriteLine("WARN " + message);

        public void Error(string message) => Console.WriteLine("ERROR " + message);

        public void Error(string message, Exception exception) =>
            Console.WriteLine("ERROR " + message + Environment.NewLine + exception);
    }
}
