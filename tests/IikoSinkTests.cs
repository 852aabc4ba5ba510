/*
 * Tests that a Serilog logger built with WriteTo.IikoSink() passes events to the host plugin log,
 * which writes them to standard output. The Log helper sends console output to a StringWriter,
 * runs the writes, disposes the logger, restores the console and returns the captured lines. Each
 * test compares those lines with the expected level word and rendered message.
 */
using System;
using System.Globalization;
using System.IO;
using Serilog;
using Xunit;

namespace Plugin.Extension.Tests
{
    /// <summary>
    /// Logs through WriteTo.IikoSink() and reads the stand-in host log on standard output.
    /// </summary>
    public class IikoSinkTests
    {
        private static string[] Log(Action<ILogger> write, IFormatProvider formatProvider = null)
        {
            var console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            // The logger is disposed while output is still redirected, so anything it writes
            // during disposal is captured too.
            using (var logger = new LoggerConfiguration().MinimumLevel.Verbose()
                .WriteTo.IikoSink(formatProvider).CreateLogger())
            {
                write(logger);
            }
            Console.SetOut(console);
            // RemoveEmptyEntries drops the empty entry after the final newline.
            return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void InformationArrivesAsRenderedInfoLine()
        {
            Assert.Equal(new[] { "INFO Plugin \"Test\" started" },
                Log(logger => logger.Information("Plugin {Name} started", "Test")));
        }

        [Fact]
        public void LevelsMapToHostLog()
        {
            var exception = new InvalidOperationException("boom");
            // The exception is never thrown, so its ToString has no stack trace and is one line,
            // matching the second entry.
            Assert.Equal(new[] { "ERROR Failed", exception.ToString() }, Log(logger => logger.Error(exception, "Failed")));
            Assert.Equal(new[] { "ERROR Failed" }, Log(logger => logger.Error("Failed")));
            Assert.Equal(new[] { "ERROR Stopped", exception.ToString() }, Log(logger => logger.Fatal(exception, "Stopped")));
            Assert.Equal(new[] { "ERROR Stopped" }, Log(logger => logger.Fatal("Stopped")));
            Assert.Equal(new[] { "WARN Careful" }, Log(logger => logger.Warning("Careful")));
            // Debug is expected to arrive as a WARN line.
            Assert.Equal(new[] { "WARN Detail" }, Log(logger => logger.Debug("Detail")));
        }

        [Fact]
        public void FormatProviderOrCurrentCultureRendersMessage()
        {
            Action<ILogger> write = logger => logger.Information("Sum {Sum}", 12.5);
            Assert.Equal(new[] { "INFO Sum 12,5" }, Log(write, new CultureInfo("ru-RU")));
            var culture = CultureInfo.CurrentCulture;
            // Without a provider the current culture renders 12.5; de-DE, like ru-RU, gives
            // "12,5".
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal(new[] { "INFO Sum 12,5" }, Log(write));
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }
    }
}
