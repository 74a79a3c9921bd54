// Stand-in for the vendor's Geocode web service: geocoding batches (employees and work locations)
// that move from inserting to processed, taxing jurisdictions and tax codes by address,
// reciprocity, sick-leave laws, address-verification batches and the remote event log.
using System.Collections.Concurrent;
using System.Globalization;
using System.IO.Compression;
using System.Text;

namespace SyvetixServices;

public class GeocodeService(Data data)
{
    private class GeoBatch
    {
        public int Id;
        public string Status = "New";
        public string Error;
        public DateTime? ReadyAt;
        public int Delivered;
        public readonly List<GeocodeWorkRecord> Records = new();
        public readonly List<(string Location, string Type, string Jurisdiction)> Explicit = new();
    }

    private class AddressBatch
    {
        public int Id;
        public string Status = "New";
        public DateTime? StartedAt;
        public bool UpperCase, AddressAbbreviation, CityAbbreviation, StateAbbreviation, PreferredCity;
        public readonly List<string[]> Records = new();
    }

    private static readonly TimeSpan QueueDelay = TimeSpan.FromSeconds(1), PerRecord = TimeSpan.FromMilliseconds(100);
    private readonly ConcurrentDictionary<int, GeoBatch> geoBatches = new();
    private readonly ConcurrentDictionary<int, AddressBatch> addressBatches = new();
    private int lastGeoBatch = 5000, lastAddressBatch = 7000;

    public Dictionary<string, Operation> Operations() => new Dictionary<string, Operation>
    {
        ["RequestNewGeocodeBatchID2"] = c => c.Result(NewGeoBatch()),
        ["RequestNewGeocodeBatchID3"] = c => c.Result(NewGeoBatch()),
        ["AddGeocodeWorkRecords"] = c =>
        {
            foreach (var r in c.Arg<GeocodeWorkRecord[]>("records") ?? [])
            {
                var b = FindGeoBatch(r.GeocodeBatchID);
                lock (b)
                {
                    if (b.Status == "Cancelled") continue;
                    b.Status = "Inserting";
                    b.Records.Add(r);
                }
            }
            return c.Void();
        },
        ["ProvideExplicitWorkLocationJurisdiction"] = c =>
        {
            var b = FindGeoBatch(c.Arg<int>("batchID"));
            lock (b) b.Explicit.Add((c.Arg<string>("workLocationID"), c.Arg<string>("jurisdictionType"), c.Arg<string>("jurisdiction")));
            return c.Void();
        },
        ["MarkGeocodeBatchIDReadyForProcessing"] = c =>
        {
            var b = FindGeoBatch(c.Arg<int>("batchID"));
            lock (b)
            {
                b.ReadyAt = DateTime.UtcNow;
                b.Status = "Pending";
                if (b.Records.Count != c.Arg<int>("recordCount"))
                {
                    b.Status = "Errored";
                    b.Error = $"Expected {c.Arg<int>("recordCount")} records, received {b.Records.Count}.";
                }
            }
            return c.Void();
        },
        ["CancelGeocodeBatchFromProcessing"] = c =>
        {
            var b = FindGeoBatch(c.Arg<int>("batchID"));
            lock (b) if (Status(b) != "Processed") b.Status = "Cancelled";
            return c.Void();
        },
        ["RequestGeocodeStatus"] = c => c.Result(GeoStatus(FindGeoBatch(c.Arg<int>("batchID")))),
        ["GetRecordResults2"] = c => c.Result(Processed(c.Arg<int>("batchID")).Records.Select(LocationResult).ToArray()),
        ["GetRecordResults4"] = c =>
        {
            // Hands out the next inspectionBatchSize results; none once all were handed out.
            var b = Processed(c.Arg<int>("batchID"));
            List<GeocodeWorkRecord> next;
            lock (b)
            {
                next = b.Records.Skip(b.Delivered).Take(Math.Max(1, c.Arg<int>("inspectionBatchSize"))).ToList();
                b.Delivered += next.Count;
            }
            return c.Result(next.Select(r => EmployeeResult(b, r)).ToArray());
        },
        ["GetAllSpecialStateTaxCodes"] = c => c.Result(data.TaxCodes.Where(t => t.Special).Select(t => new StateTaxCodeInfo { GSTaxCode = t.Code }).ToArray()),
        ["GetLocalTaxCodeInfoTildad"] = c => c.Result(CodeInfo(c.Arg<string>("tildeSeparatedCodes"), t => t.JurisdictionType == "Local")),
        ["GetStateTaxCodeInfoTildad"] = c => c.Result(CodeInfo(c.Arg<string>("tildeSeparatedCodes"), t => t.JurisdictionType == "State" && t.TaxType != "Other")),
        ["GetOtherTaxCodeInfoTildad"] = c => c.Result(CodeInfo(c.Arg<string>("tildeSeparatedCodes"), t => t.TaxType == "Other")),
        ["GetAllJurisdictionsWithPSDCodes"] = c => c.Result(
            data.Jurisdictions.States.Select(s => new JurisdictionsWithPSDCode { Jurisdiction = "US-" + s.Abbr, Name = s.Name, JurisdictionType = "State", ParentJurisdiction = "US" })
            .Concat(data.Jurisdictions.Locals.Select(l => new JurisdictionsWithPSDCode { Jurisdiction = l.Code, Name = l.Name, JurisdictionType = "Local", ParentJurisdiction = "US-" + l.State }))
            .ToArray()),
        ["GetAllSickLeaveRulesWithEndDate"] = c => c.Result(data.SickLeaveRules),
        ["GetExpectedLocalTaxingJurisdictions"] = c => c.Result(Expected(c.Arg<string>("city"), c.Arg<string>("state"), c.Arg<string>("zip"))),
        ["GetLocalTaxingJurisdictions"] = c => c.Result((c.Arg<LocalTaxJurisdictionForGeocoding[]>("locations") ?? []).Select(l => new LocalTaxJurisdictionForGeocodingResult
        {
            LocationID = l.LocationID, LocationName = l.LocationName, Results = Expected(l.City, l.State, l.Zip),
        }).ToArray()),
        ["GetReciprocityTable"] = c => c.Result(data.Reciprocities.Select(r => new ReciprocityTableFriendly
        {
            ResidentJurisdiction = "US-" + r.Resident, ResidentAbbreviation = r.Resident,
            WorksiteJurisdiction = "US-" + r.Worksite, WorksiteAbbreviation = r.Worksite,
            FormName = r.Form, FormUrl = r.HasForm ? Program.BaseUrl + "/forms/" + Uri.EscapeDataString(r.Form) : null,
        }).ToArray()),
        ["InsertNewAddressVerificationBatch"] = c =>
        {
            var b = new AddressBatch
            {
                Id = Interlocked.Increment(ref lastAddressBatch), UpperCase = c.Arg<bool>("upperCase"), AddressAbbreviation = c.Arg<bool>("addressAbbreviation"),
                CityAbbreviation = c.Arg<bool>("cityAbbreviation"), StateAbbreviation = c.Arg<bool>("stateAbbreviation"), PreferredCity = c.Arg<bool>("uspsPreferredCityName"),
            };
            addressBatches[b.Id] = b;
            return c.Result(b.Id);
        },
        ["InsertAddressVerificationWorkRecord"] = c =>
        {
            var lines = Encoding.ASCII.GetString(Unpack(c.Arg<byte[]>("zippedFile") ?? [])).Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.Length > 0).Select(l => l.Split('\t')).ToList();
            if (lines.Count == 0)
                return c.Result(0);
            var b = FindAddressBatch(int.Parse(lines[0][0]));
            lock (b)
            {
                b.Status = "Inserting";
                b.Records.AddRange(lines.Where(l => l.Length >= 11));
            }
            return c.Result(b.Id);
        },
        ["StartAddressVerificationBatchProcessing"] = c =>
        {
            var b = FindAddressBatch(c.Arg<int>("batchID"));
            lock (b) { b.Status = "Pending"; b.StartedAt = DateTime.UtcNow; }
            return c.Void();
        },
        ["CancelAddressVerificationBatchFromProcessing"] = c =>
        {
            var b = FindAddressBatch(c.Arg<int>("batchID"));
            lock (b) if (AddressStatus(b) != "Processed") b.Status = "Canceled";
            return c.Void();
        },
        ["GetAddressVerificationBatchStatus"] = c => c.Result(addressBatches.TryGetValue(c.Arg<int>("batchID"), out var b)
            ? new AddressVerificationBatchStatus { Status = AddressStatus(b) } : null),
        ["GetAddressVerificationBatchResults"] = c =>
        {
            var b = FindAddressBatch(c.Arg<int>("batchID"));
            if (AddressStatus(b) != "Processed")
                throw new SoapException($"Address verification batch {b.Id} is {AddressStatus(b)}.");
            var text = string.Concat(b.Records.Select(r => string.Join("\t", VerifyAddress(b, r)) + "\r\n"));
            return c.Result(Pack(Encoding.ASCII.GetBytes(text)));
        },
        ["LogFullEvent"] = c =>
        {
            Console.WriteLine($"  event: company {c.Arg<int>("parentCompanyID")}/{c.Arg<string>("theirCompanyID")} {c.Arg<string>("productArea")} {c.Arg<string>("title")}{(c.Arg<string>("details") is string d ? ": " + d : "")}");
            return c.Void();
        },
        ["LogFixPCIDsForMe"] = c =>
        {
            Console.WriteLine($"  events of {c.Arg<string>("theirCompanyID")} on {c.Arg<string>("machineName")} belong to company {c.Arg<int>("parentCompanyID")}");
            return c.Void();
        },
    }.ToDictionary(kv => Ns.Geo + kv.Key, kv => kv.Value);

    #region geocoding batches

    private int NewGeoBatch()
    {
        var b = new GeoBatch { Id = Interlocked.Increment(ref lastGeoBatch) };
        geoBatches[b.Id] = b;
        return b.Id;
    }

    private GeoBatch FindGeoBatch(int id) => geoBatches.TryGetValue(id, out var b) ? b : throw new SoapException($"Unknown geocode batch {id}.");

    private TimeSpan Done(GeoBatch b) => QueueDelay + PerRecord * b.Records.Count;

    /// <summary>A batch marked ready waits in line, then processes its records one after another.</summary>
    private string Status(GeoBatch b)
    {
        if (b.Status != "Pending") return b.Status;
        var elapsed = DateTime.UtcNow - b.ReadyAt.Value;
        return elapsed < QueueDelay ? "Pending" : elapsed < Done(b) ? "Processing" : "Processed";
    }

    private int Left(GeoBatch b)
    {
        var status = Status(b);
        if (status == "Pending") return b.Records.Count;
        if (status != "Processing") return 0;
        var processed = (int)((DateTime.UtcNow - b.ReadyAt.Value - QueueDelay) / PerRecord);
        return Math.Max(0, b.Records.Count - processed);
    }

    private GeocodeStatus GeoStatus(GeoBatch b)
    {
        var ahead = geoBatches.Values.Where(x => x.Id < b.Id && (Status(x) == "Pending" || Status(x) == "Processing")).ToList();
        return new GeocodeStatus
        {
            Status = Status(b), Error = b.Error, NumberOfYourRecordsLeft = Left(b), NumberOfBatchesAheadOfYouInLine = ahead.Count,
            TotalNumberOfRecordsToProcessUntilYourBatchIsFinished = Left(b) + ahead.Sum(Left),
        };
    }

    private GeoBatch Processed(int id)
    {
        var b = FindGeoBatch(id);
        var status = Status(b);
        if (status != "Processed" && status != "Errored")
            throw new SoapException($"Geocode batch {id} is {status}.");
        return b;
    }

    #endregion

    #region jurisdictions and tax codes

    private GeocodeResultJurisdiction StateJurisdiction(string abbr, string segment)
    {
        var s = data.State(abbr);
        return s == null ? null : new GeocodeResultJurisdiction
        {
            Segment = segment, JurisdictionType = "State", Jurisdiction = "US-" + s.Abbr, JurisdictionName = s.Name,
            JurisdictionAbbreviation = s.Abbr, IsCertain = true,
        };
    }

    private GeocodeResultJurisdiction LocalJurisdiction(LocalInfo l, string segment, bool certain) => new()
    {
        Segment = segment, JurisdictionType = "Local", Jurisdiction = l.Code, JurisdictionName = l.Name, JurisdictionAbbreviation = l.Abbreviation,
        IsCertain = certain,
        // Only a local with a PSD describes itself: as the home's Political SubDivision, or as the work site's PSD Code.
        AgencySelfDescriptorName = l.PSD == null ? null : segment == "Home" ? "Political SubDivision" : "PSD Code",
        AgencySelfDescriptorValue = l.PSD,
    };

    private IEnumerable<LocalInfo> Locals(Place p) => p.Locals.Select(data.Local).Where(l => l != null);

    /// <summary>Local jurisdictions expected at a place: municipalities first, then school districts.</summary>
    private GetExpectedLocalTaxingJurisdictionsResult[] Expected(string city, string state, string zip)
    {
        var located = data.Locate(null, city, state, zip);
        if (located == null) return [];
        return located.Candidates.SelectMany(Locals).Distinct().OrderBy(l => l.Code.Contains('/'))
            .Select(l => new GetExpectedLocalTaxingJurisdictionsResult { Name = l.Name, ParentJurisdiction = "US-" + l.State, Optional = l.Optional }).ToArray();
    }

    private GeocodeRecordResult2 LocationResult(GeocodeWorkRecord r)
    {
        var located = data.Locate(r.WorkAddressOne, r.WorkCity, r.WorkState, r.WorkZip);
        if (located == null)
            return new GeocodeRecordResult2 { ForeignKey1 = r.ForeignKey1, GeocodeStatus = "Errored", GeocodeErrorInformation = $"Address not found: {r.WorkAddressOne}, {r.WorkCity}, {r.WorkState} {r.WorkZip}" };
        return new GeocodeRecordResult2
        {
            ForeignKey1 = r.ForeignKey1, GeocodeStatus = "Processed",
            Jurisdictions = new[] { StateJurisdiction(located.Place.State, "Work") }.Concat(Locals(located.Place).Select(l => LocalJurisdiction(l, "Work", located.Certain))).ToArray(),
        };
    }

    private TaxCode Code(string code, string taxType = null) => data.TaxCodes.FirstOrDefault(t => t.Code == code && (taxType == null || t.TaxType == taxType));

    private static GeocodeResultTaxCodeWithUncertainPossibilities Recommend(TaxCode t, bool certain, string explanation, GeocodeResultTaxCode[] possibilities = null) => new()
    {
        GSTaxCode = t.Code, TaxType = t.TaxType, TaxSubType = t.TaxSubType, JurisdictionType = t.JurisdictionType, Jurisdiction = t.Jurisdiction,
        TaxNameReadable = t.Name, IsSpecial = t.Special, IsCertain = certain, Explanation = explanation, UncertainPossibilities = possibilities,
    };

    private static GeocodeResultTaxCode Possibility(TaxCode t) => new()
    {
        GSTaxCode = t.Code, TaxType = t.TaxType, TaxSubType = t.TaxSubType, JurisdictionType = t.JurisdictionType, Jurisdiction = t.Jurisdiction,
        TaxNameReadable = t.Name, IsSpecial = t.Special,
    };

    /// <summary>
    /// Home jurisdictions from the home address, work jurisdictions from the explicit ones given for
    /// the work location or else from the work address; then the state withholding (the resident
    /// state alone under a reciprocity agreement the employee may use), the work state's
    /// unemployment and other codes, resident local codes and work local codes.
    /// </summary>
    private GeocodeRecordResult3 EmployeeResult(GeoBatch b, GeocodeWorkRecord r)
    {
        var result = new GeocodeRecordResult3 { ForeignKey1 = r.ForeignKey1, ForeignKey2 = r.ForeignKey2 };
        var home = data.Locate(r.HomeAddressOne, r.HomeCity, r.HomeState, r.HomeZip);
        if (home == null)
        {
            result.GeocodeErrorInformation = $"Home address not found: {r.HomeAddressOne}, {r.HomeCity}, {r.HomeState} {r.HomeZip}";
            result.PublicErrorMessage = "The home address could not be located. Please check its street, city, state and ZIP code.";
            return result;
        }

        var jurisdictions = new List<GeocodeResultJurisdiction> { StateJurisdiction(home.Place.State, "Home") };
        jurisdictions.AddRange(Locals(home.Place).Select(l => LocalJurisdiction(l, "Home", home.Certain)));

        List<(string Type, string Jurisdiction)> explicitJurs;
        lock (b) explicitJurs = b.Explicit.Where(e => e.Location == r.WorkLocationWithPresetExplicitJurisdictions).Select(e => (e.Type, e.Jurisdiction)).ToList();
        List<LocalInfo> workLocals;
        string workState;
        var workCertain = true;
        if (explicitJurs.Count > 0)
        {
            workState = explicitJurs.Where(e => e.Type.Equals("State", StringComparison.OrdinalIgnoreCase)).Select(e => e.Jurisdiction.Replace("US-", "")).FirstOrDefault();
            workLocals = explicitJurs.Where(e => e.Type.Equals("Local", StringComparison.OrdinalIgnoreCase)).Select(e => data.Local(e.Jurisdiction)).Where(l => l != null).ToList();
        }
        else
        {
            var work = data.Locate(r.WorkAddressOne, r.WorkCity, r.WorkState, r.WorkZip);
            workState = work?.Place.State ?? data.State(r.WorkState)?.Abbr;
            workLocals = work != null ? Locals(work.Place).ToList() : new List<LocalInfo>();
            workCertain = work?.Certain ?? true;
        }
        workState ??= home.Place.State;
        jurisdictions.Add(StateJurisdiction(workState, "Work"));
        jurisdictions.AddRange(workLocals.Select(l => LocalJurisdiction(l, "Work", workCertain)));
        result.Jurisdictions = jurisdictions.Where(j => j != null).ToArray();

        var codes = new List<GeocodeResultTaxCodeWithUncertainPossibilities>();
        var homeState = home.Place.State;
        var reciprocity = data.Reciprocities.FirstOrDefault(x => x.Resident == homeState && x.Worksite == workState);
        if (homeState != workState && reciprocity != null && r.EligibleForStateReciprocity)
            AddIfKnown(codes, Code("SIT" + homeState, "Withholding"), true, $"Lives in {homeState} and works in {workState}; the reciprocity agreement ({reciprocity.Form}) applies, so only {homeState} is withheld.");
        else
        {
            AddIfKnown(codes, Code("SIT" + workState, "Withholding"), true, $"Works in {workState}.");
            if (homeState != workState)
                AddIfKnown(codes, Code("SIT" + homeState, "Withholding"), true, $"Lives in {homeState}.");
        }
        foreach (var t in data.TaxCodes.Where(t => t.JurisdictionType == "State" && t.Jurisdiction == "US-" + workState && t.TaxType != "Withholding"))
            codes.Add(Recommend(t, true, $"Works in {workState}."));

        var homeCodes = Locals(home.Place).SelectMany(l => l.ResidentCodes ?? []).Distinct().ToList();
        var possibilities = home.Certain ? null : home.Candidates.SelectMany(Locals).SelectMany(l => l.ResidentCodes ?? []).Distinct()
            .Select(x => Code(x)).Where(t => t != null).Select(Possibility).ToArray();
        foreach (var code in homeCodes)
            AddIfKnown(codes, Code(code), home.Certain, home.Certain ? $"Lives in {Locals(home.Place).First().Name}." : "The home address lies in more than one taxing jurisdiction.", possibilities);
        foreach (var l in workLocals)
            foreach (var code in l.WorkCodes ?? [])
                if (!codes.Any(x => x.GSTaxCode == code))
                    AddIfKnown(codes, Code(code), workCertain, $"Works in {l.Name}.");
        result.TaxCodesWithUncertainPossibilites = codes.ToArray();
        return result;
    }

    private static void AddIfKnown(List<GeocodeResultTaxCodeWithUncertainPossibilities> codes, TaxCode t, bool certain, string explanation, GeocodeResultTaxCode[] possibilities = null)
    {
        if (t != null) codes.Add(Recommend(t, certain, explanation, possibilities));
    }

    private TaxCodeAndTypeInfo[] CodeInfo(string tildeSeparated, Func<TaxCode, bool> kind)
    {
        var wanted = (tildeSeparated ?? "").Split('~').Select(x => x.Trim()).Where(x => x.Length > 0).ToHashSet(StringComparer.OrdinalIgnoreCase);
        return data.TaxCodes.Where(t => kind(t) && wanted.Contains(t.Code))
            .Select(t => new TaxCodeAndTypeInfo { GSTaxCode = t.Code, TaxType = t.TaxType, TaxSubType = t.TaxSubType, TaxNameReadable = t.Name }).ToArray();
    }

    #endregion

    #region address verification

    private AddressBatch FindAddressBatch(int id) => addressBatches.TryGetValue(id, out var b) ? b : throw new SoapException($"Unknown address verification batch {id}.");

    private static string AddressStatus(AddressBatch b)
    {
        if (b.Status != "Pending") return b.Status;
        var elapsed = DateTime.UtcNow - b.StartedAt.Value;
        return elapsed < QueueDelay ? "Pending" : elapsed < QueueDelay + PerRecord * b.Records.Count ? "Processing" : "Processed";
    }

    private static readonly Dictionary<string, string> cityWords = new(StringComparer.OrdinalIgnoreCase) { ["SAINT"] = "ST", ["FORT"] = "FT", ["MOUNT"] = "MT" };

    private static string Words(string s, Func<string, string> word) => string.Join(" ", (s ?? "").Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(word));
    private static string Title(string s) => CultureInfo.InvariantCulture.TextInfo.ToTitleCase(s.ToLowerInvariant());

    /// <summary>
    /// One result line: employee, status (V valid / E error), the standardized address, position,
    /// county, result codes and whether anything changed. Codes: A found, T ZIP+4 added, N city
    /// replaced by the preferred name, S street standardized, 10 street not found in the ZIP, 2 ZIP
    /// and city not found.
    /// </summary>
    private string[] VerifyAddress(AddressBatch b, string[] rec)
    {
        // batch, employee, first, last, middle, address 1-3, city, state, zip
        string id = rec[1], a1 = rec[5], a2 = rec[6], a3 = rec[7], city = rec[8], state = rec[9], zip = rec[10];
        var located = data.Locate(a1, city, state, zip);
        if (located == null)
            return [id, "E", a1, a2, a3, city, state, zip, "", "", "", "2", "False"];

        var codes = new List<string>();
        string o1 = a1.Trim(), o2 = a2.Trim(), o3 = a3.Trim(), oCity = city.Trim(), oState = state.Trim(), oZip = zip.Trim();
        var exact = located.Exact;
        if (b.AddressAbbreviation)
        {
            string Word(string w)
            {
                var s = Data.StandardStreet(w);
                return s == w.ToUpperInvariant().Replace(".", "") ? w : w == w.ToUpperInvariant() ? s : Title(s);
            }
            string Abbrev(string line) => Words(line, Word);
            var s1 = Abbrev(o1);
            if (s1 != o1) codes.Add("S");
            o1 = s1; o2 = Abbrev(o2); o3 = Abbrev(o3);
        }
        if (b.PreferredCity && !oCity.Equals(located.Place.City, StringComparison.OrdinalIgnoreCase))
        {
            oCity = oCity == oCity.ToUpperInvariant() ? located.Place.City : Title(located.Place.City);
            codes.Add("N");
        }
        if (b.CityAbbreviation)
            oCity = Words(oCity, w => cityWords.TryGetValue(w, out var a) ? (w == w.ToUpperInvariant() ? a : Title(a)) : w);
        if (b.StateAbbreviation)
            oState = data.State(oState)?.Abbr ?? oState;
        if (exact && located.Place.Zip4 != null)
        {
            var plus4 = located.Place.Zip + "-" + located.Place.Zip4;
            if (oZip != plus4) codes.Add("T");
            oZip = plus4;
        }
        if (b.UpperCase)
        {
            o1 = o1.ToUpperInvariant(); o2 = o2.ToUpperInvariant(); o3 = o3.ToUpperInvariant(); oCity = oCity.ToUpperInvariant(); oState = oState.ToUpperInvariant();
        }
        var changed = o1 != a1 || o2 != a2 || o3 != a3 || oCity != city || oState != state || oZip != zip;
        var p = located.Place;
        string[] position = [p.Lat.ToString(CultureInfo.InvariantCulture), p.Lon.ToString(CultureInfo.InvariantCulture), p.CountyCode];
        if (!exact)
            return [id, "E", o1, o2, o3, oCity, oState, oZip, .. position, "10", changed.ToString()];
        codes.Insert(0, "A");
        return [id, "V", o1, o2, o3, oCity, oState, oZip, .. position, string.Join(",", codes), changed.ToString()];
    }

    /// <summary>The uploaded file may come as a zip archive, as gzip or plain.</summary>
    private static byte[] Unpack(byte[] bytes)
    {
        if (bytes.Length > 3 && bytes[0] == 'P' && bytes[1] == 'K')
        {
            using var zip = new ZipArchive(new MemoryStream(bytes));
            using var entry = zip.Entries.First().Open();
            var ms = new MemoryStream();
            entry.CopyTo(ms);
            return ms.ToArray();
        }
        if (bytes.Length > 2 && bytes[0] == 0x1f && bytes[1] == 0x8b)
        {
            using var gz = new GZipStream(new MemoryStream(bytes), CompressionMode.Decompress);
            var ms = new MemoryStream();
            gz.CopyTo(ms);
            return ms.ToArray();
        }
        return bytes;
    }

    private static byte[] Pack(byte[] bytes)
    {
        var ms = new MemoryStream();
        using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
        using (var entry = zip.CreateEntry("delimitedFile").Open())
            entry.Write(bytes);
        return ms.ToArray();
    }

    #endregion
}
