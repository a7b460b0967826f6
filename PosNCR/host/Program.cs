// Hosts the NCR cloud integration (PosNCR) through Pos.Sdk: gRPC, gRPC-Web and JSON transcoding on the
// settings' URLs (appsettings.json: http://127.0.0.1:9010).
var builder = WebApplication.CreateBuilder(args);
builder.UsePosSdk("ncr"); // the log folder name inside the optional blob log container
builder.UsePosWebhook();
builder.Services.AddHealthChecks();
builder.Services.AddNCRPosIntegration(builder.Configuration);
var app = builder.Build();
app.ConfigurePosSdk(app.Environment);
app.Run();

public partial class Program { }
