// Stand-in for the vendor's web services (the GS service, the Geocode service, the update feed and
// the connection-test page), which cannot be reached here. It answers the SOAP 1.1 calls of the
// program's and the updater's clients on 127.0.0.1 at the port given on its command line, computing
// each answer from the request and its own data files in data/. The registration check and the
// entitlement checks always answer "not authorized".
//
//   dotnet run --project stubs/SyvetixServices -- <port>
using SyvetixServices;

public static class Program
{
    public static string BaseUrl { get; private set; }

    public static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 18080;
        BaseUrl = $"http://127.0.0.1:{port}";
        var data = new Data(Path.Combine(AppContext.BaseDirectory, "data"));
        var operations = new GsService(data).Operations()
            .Concat(new GeocodeService(data).Operations())
            .Concat(new UpdateFeed(Path.Combine(AppContext.BaseDirectory, "data", "updates"), Path.Combine(AppContext.BaseDirectory, "data", "sqlupdates")).Operations())
            .ToDictionary(kv => kv.Key, kv => kv.Value);

        var builder = WebApplication.CreateSlimBuilder();
        builder.Logging.ClearProviders();
        builder.WebHost.UseUrls(BaseUrl);
        var app = builder.Build();
        app.MapPost("/{**path}", ctx => Soap.Handle(ctx, operations));
        app.MapGet("/", () => Results.Text("OK"));
        app.MapGet("/forms/{name}", (string name) => Results.Content($"<html><body><h1>Form {System.Net.WebUtility.HtmlEncode(name)}</h1><p>Employee withholding exemption certificate under a state reciprocity agreement.</p></body></html>", "text/html"));
        Console.WriteLine($"Vendor web services stand-in listening on {BaseUrl}");
        app.Run();
    }
}
