// Stand-in for the vendor's update feed (GS service operations GetFileInfos3 and GetUpdatedFile):
// it serves the files under data/updates/<update mode>/<update key>/, e.g.
// data/updates/Standard/PayrollInspector/Literals/. A key without such a folder has no files, so
// nothing needs updating.
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace SyvetixServices;

[XmlType(Namespace = Ns.Gs)]
public class SerFileInfo
{
    public string UpdateKey { get; set; }
    public string FileName { get; set; }
    public string MD5 { get; set; }
    public bool Transparent { get; set; }
}

public class UpdateFeed(string root)
{
    public Dictionary<string, Operation> Operations() => new Dictionary<string, Operation>
    {
        ["GetFileInfos3"] = c =>
        {
            var mode = c.Arg<string>("updateMode") ?? "Standard";
            var infos = (c.Arg<string[]>("updateKeys") ?? []).SelectMany(key =>
            {
                var folder = Folder(mode, key);
                return Directory.Exists(folder)
                    ? Directory.GetFiles(folder).OrderBy(f => f, StringComparer.Ordinal).Select(f => new SerFileInfo
                    {
                        UpdateKey = key, FileName = Path.GetFileName(f), MD5 = Convert.ToHexString(MD5.HashData(File.ReadAllBytes(f))),
                        Transparent = !f.EndsWith(".dll", StringComparison.OrdinalIgnoreCase) && !f.EndsWith(".exe", StringComparison.OrdinalIgnoreCase),
                    })
                    : [];
            }).ToArray();
            return c.Result(infos);
        },
        ["GetUpdatedFile"] = c =>
        {
            var key = c.Arg<string>("updateKey") ?? c.Arg<string>("productname");
            var name = Path.GetFileName(c.Arg<string>("fileName") ?? c.Arg<string>("filename") ?? "");
            var file = Path.Combine(Folder(c.Arg<string>("updateMode") ?? "Standard", key), name);
            if (name.Length == 0 || !File.Exists(file))
                throw new SoapException($"The update feed has no file {name} under {key}.");
            return c.Result(File.ReadAllBytes(file));
        },
    }.ToDictionary(kv => Ns.Gs + kv.Key, kv => kv.Value);

    private string Folder(string mode, string key)
    {
        var parts = new[] { mode }.Concat((key ?? "").Split('\\', '/')).Where(p => p.Length > 0).ToArray();
        if (parts.Any(p => p == ".." || p == "."))
            throw new SoapException("Invalid update key " + key + ".");
        return Path.Combine([root, .. parts]);
    }
}
