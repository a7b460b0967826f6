// Stand-in for the Oracle Simphony Gen1 EGateway host: serves SimphonyPosAPIWeb over SOAP 1.1 (SoapCore) at
// /egateway/simphonyposapiweb.asmx (any case) and answers GET there with 200, as the connector's health check wants, e.g.
//   dotnet run --project stubs/SimphonyEGateway -- --urls http://127.0.0.1:5089 [--DataFolder dir] [--TaxPercent 8]
using SimphonyEGateway;
using SimphonyPosApiWeb;
using SoapCore;

const string ServicePath = "/egateway/simphonyposapiweb.asmx";
var builder = WebApplication.CreateBuilder(args);
var dataFolder = builder.Configuration["DataFolder"] ?? Path.Combine(AppContext.BaseDirectory, "data");
builder.Services.AddSoapCore();
builder.Services.AddSingleton<SimphonyPosAPIWebSoap>(new EGatewayService(dataFolder, builder.Configuration.GetValue("TaxPercent", 0m)));

var app = builder.Build();
app.Use(async (context, next) =>
{
    if (HttpMethods.IsGet(context.Request.Method) && !context.Request.QueryString.HasValue &&
        string.Equals(context.Request.Path, ServicePath, StringComparison.OrdinalIgnoreCase))
        await context.Response.WriteAsync("Simphony EGateway");
    else
        await next();
});
((IApplicationBuilder)app).UseSoapEndpoint<SimphonyPosAPIWebSoap>(options =>
{
    options.Path = ServicePath;
    options.CaseInsensitivePath = true;
    options.SoapSerializer = SoapSerializer.XmlSerializer;
    options.EncoderOptions = [new SoapEncoderOptions()];
});
app.Run();
