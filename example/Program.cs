using System;
using Serilog;

namespace Plugin.Extension.Example
{
    /// <summary>
    /// Logs as a plugin does through WriteTo.IikoSink(); the output is the stand-in host log.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var logger = new LoggerConfiguration().MinimumLevel.Verbose().WriteTo.IikoSink().CreateLogger();
            logger.Information("{PluginName} {ReleaseVersion} started", Consts.PluginName, Consts.ReleaseVersion);
            logger.Warning("No settings found, defaults are used");
            try
            {
                throw new InvalidOperationException("Order could not be read");
            }
            catch (Exception exception)
            {
                logger.Error(exception, "Order processing failed");
            }
            logger.Dispose();
        }
    }
}
