// Hosts the Micros 3700 cloud menu integration (Micross3700ConnectedService) through Pos.Sdk: gRPC, gRPC-Web and JSON
// transcoding on the settings' URLs (appsettings.json: http://127.0.0.1:9012).
using Pos.Oracle.Micros3700.PosIntegration;
using Pos.Sdk.PosIntegration;

var builder = WebApplication.CreateBuilder(args);
builder.UsePosSdk("micros3700"); // the log folder name inside the optional blob log container
builder.Services.AddSingleton<IMenuPosIntegration, Micros3700MenuIntegration>();
builder.Services.AddSingleton<IPosIntegrationConfigInteractor, Micros3700MenuIntegration>();
var app = builder.Build();
app.ConfigurePosSdk(app.Environment);
app.Run();

public partial class Program { }
