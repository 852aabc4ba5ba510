/*
 * Adds an extension method so a Serilog configuration can route log events to IikoSink.
 */
using System;
using Plugin.Extension.LogEventSinks;
using Serilog;
using Serilog.Configuration;
using Serilog.Events;

namespace Plugin.Extension
{
    /// <summary>
    /// Добавление кастомного log sink в Serilog
    /// </summary>
    public static class LoggerSinkConfigurationExtensions
    {
        /// <summary>
        /// When formatProvider is left null, the sink uses the current culture to render each
        /// message.
        /// </summary>
        public static LoggerConfiguration IikoSink(
            this LoggerSinkConfiguration loggerConfiguration, IFormatProvider formatProvider = null)
        {
            return loggerConfiguration.Sink(new IikoSink(formatProvider));
        }
    }
}
