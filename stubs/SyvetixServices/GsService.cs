// Stand-in for the vendor's GS web service: registration (always refused), the local tax code
// library with its rate history, SSN verification batches, usage reports, table uploads.
using System.Collections.Concurrent;
using System.IO.Compression;

namespace SyvetixServices;

public class GsService(Data data)
{
    private const string NotAuthorized = "This registration key is not authorized.";
    private static readonly TimeSpan SsnvProcessingTime = TimeSpan.FromSeconds(10);
    private readonly ConcurrentDictionary<int, (DateTime Submitted, WSBriefTypicaEmployee[] Employees)> ssnvBatches = new();
    private int lastSsnvBatch = 1000;
    private readonly ConcurrentDictionary<int, ConcurrentBag<(string File, long Bytes)>> uploadBatches = new();
    private int lastUploadBatch = 500;

    public Dictionary<string, Operation> Operations() => new Dictionary<string, Operation>
    {
        ["GetWSDPIRegistrationInfo"] = c => c.Result(new WSDPIRegistrationInfo
        {
            IsAuthorized = false,
            PublicError = NotAuthorized,
            PrivateError = "Registration refused for key " + c.Arg<string>("regkey"),
            RegistrationKey = c.Arg<string>("regkey"),
            TheirCompanyID = c.Arg<string>("theirCompanyID"),
            EIN = c.Arg<string>("EIN"),
            AuthorizedProducts = [],
        }),
        ["CanIProcessSSNV"] = c => c.Result(false),
        ["RequestPermissionLocalUpdateCheck"] = c => c.Result(false,
            ("publicReason", NotAuthorized + " Local tax codes cannot be added."),
            ("privateReason", $"Company {c.Arg<int>("companyid")} has no local tax registration.")),
        ["TestConnection"] = c => c.Result(true),
        ["GetGsServiceHashValue"] = c => c.Result(data.Texts.GetValueOrDefault(c.Arg<string>("name") ?? "")),
        ["SubmitMegaVoyeur"] = c =>
        {
            var mvi = c.Arg<MegaVoyeurInformation>("mvi");
            Console.WriteLine($"  usage: {mvi?.Product} company {mvi?.ParentCompanyID}/{mvi?.ReportedCompanyID}, {mvi?.NumberOfEntities} entities, {string.Join(" | ", (mvi?.ExtraInformation ?? []).Where(x => x != null))}");
            return c.Void();
        },
        ["GetGSLocalTaxCodesChangedSince"] = c =>
        {
            var since = Utc(c.Arg<DateTime>("sinceTimeUTC"));
            return c.Result(data.LocalTaxes.Where(t => t.History.Any(h => h.Changed > since && h.Changed <= DateTime.UtcNow)).Select(t => t.Code).ToArray());
        },
        ["GetAllBriefLocalCodes4"] = c => c.Result(data.LocalTaxes.Select(t => new BriefLocalCode4
        {
            LocalTax = t.Code,
            FullFriendlyName = t.State + " " + t.Description,
            PSDCode = data.Jurisdictions.Locals.FirstOrDefault(l => l.ResidentCodes.Contains(t.Code) || l.WorkCodes.Contains(t.Code))?.PSD,
        }).ToArray()),
        ["GetGSLocalTaxCodeRow"] = c =>
        {
            var tax = Find(c.Arg<string>("gslocaltax"));
            return tax == null ? c.Result(null, ("error", NotFound(c.Arg<string>("gslocaltax")))) : c.Result(MasterRow(tax));
        },
        ["GetGSLocalTaxCodeRowFilteredChangedSince"] = c =>
        {
            var code = c.Arg<string>("gslocaltax");
            var tax = Find(code);
            if (tax == null)
                return c.Result(null, ("error", c.Arg<bool>("filterOutCodesNotInGSLocalTaxCodes") ? null : NotFound(code)));
            if (LastChanged(tax) <= Utc(c.Arg<DateTime>("sinceUTC")))
                return c.Result(null, ("error", "No Updates Since"));
            return c.Result(MasterRow(tax));
        },
        ["GetGSLocalTaxTableRows"] = c =>
        {
            var tax = Find(c.Arg<string>("gslocaltax"));
            return tax == null ? c.Result(null, ("error", NotFound(c.Arg<string>("gslocaltax")))) : c.Result(TableRows(tax));
        },
        ["SubmitSSNVRequest"] = c =>
        {
            var employees = c.Arg<WSBriefTypicaEmployee[]>("employees") ?? [];
            if (employees.Length == 0)
                return c.Result(new NewSSNVSubmitDTO { BatchID = 0 });
            int id = Interlocked.Increment(ref lastSsnvBatch);
            ssnvBatches[id] = (DateTime.UtcNow, employees);
            return c.Result(new NewSSNVSubmitDTO { BatchID = id });
        },
        ["CheckOnSSNVRequest"] = c =>
        {
            if (!ssnvBatches.TryGetValue(c.Arg<int>("batchID"), out var batch))
                throw new SoapException("Unknown SSN verification batch " + c.Arg<int>("batchID") + ".");
            if (DateTime.UtcNow - batch.Submitted < SsnvProcessingTime)
                return c.Result(new NewSSNVCheckBatchDTO { IsProcessed = false, ProcessedRecords = [] });
            return c.Result(new NewSSNVCheckBatchDTO
            {
                IsProcessed = true,
                ProcessedRecords = batch.Employees.Select(e => new SSNRecordResultDto
                {
                    EmployeeID = e.EmployeeID, FirstName = e.FirstName, LastName = e.LastName, BirthDate = e.BirthDate,
                    VerificationResult = (int)Verify(e),
                }).ToArray(),
            });
        },
        ["StartUploadBatch"] = c =>
        {
            int id = Interlocked.Increment(ref lastUploadBatch);
            uploadBatches[id] = new();
            Console.WriteLine($"  upload batch {id}: {c.Arg<string>("companydir")}/{c.Arg<string>("postdatefolder")}");
            return c.Result(id);
        },
        ["UploadOneFileForBatch"] = c =>
        {
            if (!int.TryParse(c.Arg<string>("qtrdir"), out var id) || !uploadBatches.TryGetValue(id, out var files))
                throw new SoapException("Unknown upload batch " + c.Arg<string>("qtrdir") + ".");
            var file = c.Arg<byte[]>("file") ?? [];
            long bytes = file.Length;
            if (c.Arg<bool>("zipped"))
            {
                using var zip = new ZipArchive(new MemoryStream(file), ZipArchiveMode.Read);
                bytes = zip.Entries.Sum(e => e.Length);
            }
            files.Add((c.Arg<string>("fname"), bytes));
            Console.WriteLine($"  upload batch {id}: {c.Arg<string>("fname")} from {c.Arg<string>("comp")}, {bytes} bytes");
            return c.Result($"Received {c.Arg<string>("fname")} ({bytes} bytes)");
        },
        ["MarkUploadAsCompleted"] = c =>
        {
            int id = c.Arg<int>("UploadBatchID");
            if (!uploadBatches.TryGetValue(id, out var files))
                throw new SoapException("Unknown upload batch " + id + ".");
            if (files.Count != c.Arg<int>("numberOfFiles"))
                throw new SoapException($"Upload batch {id} holds {files.Count} files, not {c.Arg<int>("numberOfFiles")}.");
            Console.WriteLine($"  upload batch {id} completed in {c.Arg<int>("uploadDurationInSeconds")} s: {c.Arg<string>("content")}");
            return c.Void();
        },
    }.ToDictionary(kv => Ns.Gs + kv.Key, kv => kv.Value);

    private static DateTime Utc(DateTime d) => d.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(d, DateTimeKind.Utc) : d.ToUniversalTime();
    private static string NotFound(string code) => $"Local tax code {code} was not found.";
    private LocalTax Find(string code) => data.LocalTaxes.FirstOrDefault(t => t.Code.Equals((code ?? "").Trim(), StringComparison.OrdinalIgnoreCase));
    private static IEnumerable<TaxChange> InForce(LocalTax t) => t.History.Where(h => h.Changed <= DateTime.UtcNow).OrderBy(h => h.Changed);
    private static DateTime LastChanged(LocalTax t) => InForce(t).Select(h => h.Changed).DefaultIfEmpty(DateTime.MinValue).Max();
    private static int Scaled(decimal percent) => (int)(percent * 100000m);

    /// <summary>The code's master row as GP holds it (UPR41400 columns and types), with every change in force applied.</summary>
    private WSDataRow MasterRow(LocalTax t)
    {
        decimal rate = 0, amount = 0, max = 0, exemption = t.Exemption;
        foreach (var h in InForce(t))
        {
            rate = h.Rate ?? rate; amount = h.Amount ?? amount; max = h.MaxPerYear ?? max; exemption = h.Exemption ?? exemption;
        }
        var readable = data.TaxCodes.FirstOrDefault(x => x.Code == t.Code)?.Name ?? t.Description;
        var cells = new (string, object)[]
        {
            ("LOCALTAX", t.Code), ("DSCRIPTN", t.State + " " + t.Description),
            ("LCLTXCAL_1", t.Steps[0]), ("LCLTXCAL_2", t.Steps[1]), ("LCLTXCAL_3", t.Steps[2]), ("LCLTXCAL_4", t.Steps[3]), ("LCLTXCAL_5", t.Steps[4]),
            ("EXMTAMNT", exemption), ("MNTXBLWG", t.MinimumWages), ("MYTDTXWG", t.YtdWageLimit), ("LCLTAXRT", Scaled(rate)),
            ("LCLTXAMT", amount), ("MAXPERYR", max), ("STDDMTHD", t.DeductionMethod), ("STDDPCNT", Scaled(t.DeductionPercent)),
            ("STDDEDAM", t.DeductionAmount), ("STDEDMAX", 0m), ("STDEDMIN", 0m), ("TAXTYPE", t.TaxType), ("ReadableLocalTaxName", readable),
        };
        return new WSDataRow { names = cells.Select(x => (object)x.Item1).ToArray(), vals = cells.Select(x => x.Item2).ToArray() };
    }

    private static WSDataRow[] TableRows(LocalTax t) =>
        (InForce(t).LastOrDefault(h => h.Brackets != null)?.Brackets ?? []).Select((b, i) => new WSDataRow
        {
            names = ["TXTBLSEQ", "TXBRULMT", "TXBRKTAM", "RXBRKTRT", "TXBREXWG"],
            vals = [(short)(i + 1), b.UpperLimit, b.Amount, Scaled(b.Rate), b.ExcessWages],
        }).ToArray();

    /// <summary>Checks an employee against the Social Security records: SSN format, then name, then birth date.</summary>
    private SSAVerificationResults Verify(WSBriefTypicaEmployee e)
    {
        var ssn = new string((e.SSN ?? "").Where(char.IsDigit).ToArray());
        if (ssn.Length != 9 || ssn.StartsWith("000") || ssn.StartsWith("666") || ssn[0] == '9' || ssn.Substring(3, 2) == "00" || ssn.EndsWith("0000"))
            return SSAVerificationResults.Invalid;
        var record = data.SsaRecords.FirstOrDefault(r => r.SSN == ssn);
        if (record == null)
            return SSAVerificationResults.NoRecord;
        static string Norm(string s) => (s ?? "").Trim().ToUpperInvariant();
        if (Norm(record.LastName) != Norm(e.LastName) || Norm(record.FirstName) != Norm(e.FirstName))
            return SSAVerificationResults.MisMatch;
        return record.BirthDate.Date == e.BirthDate.Date ? SSAVerificationResults.Valid : SSAVerificationResults.MismatchedDOB;
    }
}
