// Stand-in for the vendor's web services: SOAP 1.1 envelopes in and out, parameters and results
// (de)serialized the way the clients' XmlSerializer-format operations write and read them.
using System.Collections.Concurrent;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace SyvetixServices;

public delegate IEnumerable<XElement> Operation(Call call);

public class Call
{
    private readonly XElement op;
    public string Name => op.Name.LocalName;
    public string Ns => op.Name.NamespaceName;

    public Call(XElement op) { this.op = op; }

    public T Arg<T>(string name)
    {
        var e = op.Elements().FirstOrDefault(x => x.Name.LocalName == name);
        if (e == null || (string)e.Attribute(Soap.Xsi + "nil") == "true")
            return default;
        if (typeof(T) == typeof(byte[]))
            return (T)(object)Convert.FromBase64String(e.Value);
        using var reader = e.CreateReader();
        return (T)Soap.Serializer(typeof(T), name, e.Name.NamespaceName).Deserialize(reader);
    }

    public XElement Part(string name, object value)
    {
        if (value == null)
            return null;
        if (value is byte[] bytes)
            return new XElement(XName.Get(name, Ns), Convert.ToBase64String(bytes));
        var doc = new XDocument();
        using (var w = doc.CreateWriter())
            Soap.Serializer(value.GetType(), name, Ns).Serialize(w, value);
        return doc.Root;
    }

    public IEnumerable<XElement> Result(object value, params (string name, object value)[] outs) =>
        new[] { Part(Name + "Result", value) }.Concat(outs.Select(o => Part(o.name, o.value)));

    public IEnumerable<XElement> Void() => Array.Empty<XElement>();
}

public static class Soap
{
    public static readonly XNamespace Env = "http://schemas.xmlsoap.org/soap/envelope/";
    public static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
    private static readonly ConcurrentDictionary<(Type, string, string), XmlSerializer> serializers = new();

    public static XmlSerializer Serializer(Type type, string name, string ns) =>
        serializers.GetOrAdd((type, name, ns), k => new XmlSerializer(k.Item1, new XmlRootAttribute(k.Item2) { Namespace = k.Item3 }));

    public static async Task Handle(HttpContext ctx, IReadOnlyDictionary<string, Operation> operations)
    {
        string reply;
        XElement op = null;
        try
        {
            var envelope = await XDocument.LoadAsync(ctx.Request.Body, LoadOptions.None, ctx.RequestAborted);
            op = envelope.Root.Element(Env + "Body").Elements().First();
            // Operations are looked up by the namespace and local name of the first element in the
            // SOAP body, and the SOAPAction HTTP header is never read, even though the fault text
            // names it; ASP.NET web services route on that header by default.
            if (!operations.TryGetValue(op.Name.NamespaceName + op.Name.LocalName, out var handler))
                throw new SoapException("Server did not recognize the value of HTTP Header SOAPAction: " + op.Name.NamespaceName + op.Name.LocalName + ".");
            var call = new Call(op);
            var response = new XElement(XName.Get(call.Name + "Response", call.Ns), handler(call).Where(p => p != null));
            reply = Envelope(response);
            Console.WriteLine($"{DateTime.Now:HH:mm:ss} {call.Name}");
        }
        catch (Exception ex)
        {
            Console.WriteLine($"{DateTime.Now:HH:mm:ss} {op?.Name.LocalName ?? "?"} fault: {ex.Message}");
            ctx.Response.StatusCode = 500;
            reply = Envelope(new XElement(Env + "Fault",
                new XElement("faultcode", ex is SoapException ? "soap:Client" : "soap:Server"),
                new XElement("faultstring", ex.Message)));
        }
        ctx.Response.ContentType = "text/xml; charset=utf-8";
        await ctx.Response.WriteAsync(reply);
    }

    private static string Envelope(XElement body) =>
        "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
        new XElement(Env + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Env), new XElement(Env + "Body", body)).ToString(SaveOptions.DisableFormatting);
}

public class SoapException(string message) : Exception(message);
