// Hosts the Simphony Gen1 cloud menu integration (Pos) through Pos.Sdk: gRPC, gRPC-Web and JSON
// transcoding on the settings' URLs (appsettings.json: http://127.0.0.1:9011).
using Pos.Oracle.Simphony.Gen1.Integrations;
using Pos.Sdk.PosIntegration;

var builder = WebApplication.CreateBuilder(args);
builder.UsePosSdk("simphony-gen1"); // the log folder name inside the optional blob log container
builder.Services.AddSingleton<IMenuPosIntegration, SimphonyMenuIntegration>();
builder.Services.AddSingleton<IPosIntegrationConfigInteractor, SimphonyMenuIntegration>();
var app = builder.Build();
app.ConfigurePosSdk(app.Environment);
app.Run();

public partial class Program { }
