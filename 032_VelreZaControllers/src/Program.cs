using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using ValveReportLibs;
using ValveReportLibs.Auth;
using ValveReportLibs.InterFaces;
using ValveReportLibs.ReportProcess;

// The report service host: appsettings.json beside the program; the listening URL comes from --urls
// (or "Urls" in appsettings.json).
var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
builder.Services.AddControllers();
builder.Services.AddHttpContextAccessor();
builder.Services.AddMemoryCache();
RegisterSerilog.AddSerilog(builder.Services);
builder.Services.AddSingleton<IReportProcessHandler, ReportProcessHandler>();
builder.Services.AddScoped<ICurrentUser, CurrentUser>();
builder.Services.AddScoped<IValveReport, ValveReport>();
// The controller answers Forbid() for reports that are not ready; the bearer scheme turns it into 403.
builder.Services.AddAuthentication("Bearer").AddJwtBearer();

var app = builder.Build();
app.MapControllers();
app.Run();
