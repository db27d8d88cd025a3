/*
 * Adds Serilog to the service collection's logging and writes Information, Warning, Error and
 * Fatal events to four separate daily rolling files. The configuration runs inside the AddLogging
 * callback. It first builds the static Log.Logger and then attaches it to the logging builder, so
 * the assignment must happen before AddSerilog is called.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Serilog;


namespace ValveReportLibs
{
    public static class RegisterSerilog
    {
        /// <summary>
        /// Returns the same collection for chaining; each call rebuilds and reassigns the static
        /// Log.Logger.
        /// </summary>
        public static IServiceCollection AddSerilog(this IServiceCollection services)
        {
            services.AddLogging(bulid =>
            {
                // Each path has an empty name before .log, so the daily rolling sink fills that
                // spot with its period stamp and each file inside a level's folder is named by the
                // stamp alone.
                var infoPath = AppDomain.CurrentDomain.BaseDirectory + "/logs/info/.log";
                var waringPath = AppDomain.CurrentDomain.BaseDirectory + "/logs/waring/.log";
                var errorPath = AppDomain.CurrentDomain.BaseDirectory + "/logs/error/.log";
                var fatalPath = AppDomain.CurrentDomain.BaseDirectory + "/logs/fatal/.log";

                // The Information minimum drops Debug and Verbose events, and each sub-logger
                // admits exactly one level, so every event lands in one file only. Each file is
                // capped at 10 MB (1024*1024*10 = 10,485,760 bytes) and then rolls to a numbered
                // file. The latest 30 files are kept, multiple writers can share a file, and
                // writing happens on a background worker through Async.
                Log.Logger = new LoggerConfiguration()
                    .MinimumLevel.Information()
                    .Enrich.FromLogContext()
                    .WriteTo.Logger(lg => lg
                            .Filter.ByIncludingOnly(lev => lev.Level == Serilog.Events.LogEventLevel.Information)
                            .WriteTo.Async(congfig => congfig.File(infoPath, fileSizeLimitBytes: 1024 * 1024 * 10,
       rollingInterval: RollingInterval.Day, rollOnFileSizeLimit: true, shared: true, retainedFileCountLimit: 30))
                        ).WriteTo.Logger(lg => lg
                        .Filter.ByIncludingOnly(lev => lev.Level == Serilog.Events.LogEventLevel.Warning)
                        .WriteTo.Async(congfig => congfig.File(waringPath, fileSizeLimitBytes: 1024 * 1024 * 10,
       rollingInterval: RollingInterval.Day, rollOnFileSizeLimit: true, shared: true, retainedFileCountLimit: 30))
                        ).WriteTo.Logger(lg => lg
                            .Filter.ByIncludingOnly(lev => lev.Level == Serilog.Events.LogEventLevel.Error)
                            .WriteTo.Async(congfig => congfig.File(errorPath, fileSizeLimitBytes: 1024 * 1024 * 10,
           rollingInterval: RollingInterval.Day, rollOnFileSizeLimit: true, shared: true, retainedFileCountLimit: 30))
                        ).WriteTo.Logger(lg => lg
                            .Filter.ByIncludingOnly(lev => lev.Level == Serilog.Events.LogEventLevel.Fatal)
                            .WriteTo.Async(congfig => congfig.File(fatalPath, fileSizeLimitBytes: 1024 * 1024 * 10,
           rollingInterval: RollingInterval.Day, rollOnFileSizeLimit: true, shared: true, retainedFileCountLimit: 30))
                        ).CreateLogger();


                // With no logger argument, AddSerilog uses the static Log.Logger, which is why
                // that logger is assigned above first.
                bulid.AddSerilog();
            });
            return services;
        }
    }
}
