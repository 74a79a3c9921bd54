// Stand-in for the vendor's update feed (GS service operations GetFileInfos3 and GetUpdatedFile):
// it serves the files under data/updates/<update mode>/<update key>/, e.g.
// data/updates/Standard/PayrollInspector/Literals/. A key without such a folder has no files, so
// nothing needs updating. GetSqlUpdates serves a product's database updates from
// data/sqlupdates/<product>/<update ID>.sql (none are shipped, so every database is up to date).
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

[XmlType(Namespace = Ns.Gs)]
public class SqlUpdate
{
    public int UpdateID { get; set; }
    public string Script { get; set; }
}

public class UpdateFeed(string root, string sqlRoot)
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
        ["GetSqlUpdates"] = c =>
        {
            var product = c.Arg<string>("product") ?? "";
            if (product.Length == 0 || product.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || product.StartsWith('.'))
                throw new SoapException("Invalid product " + product + ".");
            var folder = Path.Combine(sqlRoot, product);
            var last = c.Arg<int>("lastUpdateID");
            var updates = Directory.Exists(folder)
                ? Directory.GetFiles(folder, "*.sql")
                    .Select(f => (File: f, ID: int.TryParse(Path.GetFileNameWithoutExtension(f), out var id) ? id : 0))
                    .Where(u => u.ID > last).OrderBy(u => u.ID)
                    .Select(u => new SqlUpdate { UpdateID = u.ID, Script = File.ReadAllText(u.File) }).ToArray()
                : [];
            return c.Result(updates);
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
