// Stand-in for the vendor's web services: its own small data files (data/*.json) and the address
// look-up over them.
using System.Text.Json;
using System.Text.RegularExpressions;

namespace SyvetixServices;

public record StateInfo(string Abbr, string Name);
public record LocalInfo(string Code, string Name, string State, string Abbreviation, string PSD, bool Optional, string[] ResidentCodes, string[] WorkCodes);
public record Place(string Zip, string City, string State, string CountyCode, double Lat, double Lon, string Street, int From, int To, string Zip4, string[] Locals);
public record Jurisdictions(StateInfo[] States, LocalInfo[] Locals, Place[] Places);
public record TaxCode(string Code, string JurisdictionType, string Jurisdiction, string TaxType, string TaxSubType, string Name, bool Special);
public record Bracket(decimal UpperLimit, decimal Amount, decimal Rate, decimal ExcessWages);
public record TaxChange(DateTime Changed, decimal? Rate, decimal? Amount, decimal? MaxPerYear, decimal? Exemption, Bracket[] Brackets);
public record LocalTax(string Code, string State, string Description, short TaxType, short[] Steps, decimal Exemption, decimal MinimumWages,
    decimal YtdWageLimit, short DeductionMethod, decimal DeductionPercent, decimal DeductionAmount, TaxChange[] History);
public record Reciprocity(string Resident, string Worksite, string Form, bool HasForm);
public record SsaRecord(string SSN, string FirstName, string LastName, DateTime BirthDate);

/// <summary>Where an address lies: the matched place, whether the match is certain or even street-exact, and all candidates.</summary>
public record Located(Place Place, bool Certain, bool Exact, Place[] Candidates);

public class Data
{
    public Jurisdictions Jurisdictions { get; }
    public TaxCode[] TaxCodes { get; }
    public LocalTax[] LocalTaxes { get; }
    public Reciprocity[] Reciprocities { get; }
    public SickLeaveRuleWithEndDate[] SickLeaveRules { get; }
    public SsaRecord[] SsaRecords { get; }
    public Dictionary<string, string> Texts { get; }

    public Data(string folder)
    {
        var options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true, ReadCommentHandling = JsonCommentHandling.Skip, Converters = { new System.Text.Json.Serialization.JsonStringEnumConverter() } };
        T Load<T>(string file) => JsonSerializer.Deserialize<T>(File.ReadAllText(Path.Combine(folder, file)), options);
        Jurisdictions = Load<Jurisdictions>("jurisdictions.json");
        TaxCodes = Load<TaxCode[]>("taxcodes.json");
        LocalTaxes = Load<LocalTax[]>("localtax.json");
        Reciprocities = Load<Reciprocity[]>("reciprocity.json");
        SickLeaveRules = Load<SickLeaveRuleWithEndDate[]>("sickleave.json");
        SsaRecords = Load<SsaRecord[]>("ssa.json");
        Texts = Load<Dictionary<string, string>>("texts.json");
    }

    public StateInfo State(string abbrOrName)
    {
        var s = (abbrOrName ?? "").Trim();
        return Jurisdictions.States.FirstOrDefault(x => x.Abbr.Equals(s, StringComparison.OrdinalIgnoreCase) || x.Name.Equals(s, StringComparison.OrdinalIgnoreCase));
    }

    public LocalInfo Local(string code) => Jurisdictions.Locals.FirstOrDefault(l => l.Code == code);

    private static readonly Dictionary<string, string> suffixes = new(StringComparer.OrdinalIgnoreCase)
    {
        ["STREET"] = "ST", ["AVENUE"] = "AVE", ["ROAD"] = "RD", ["DRIVE"] = "DR", ["BOULEVARD"] = "BLVD", ["LANE"] = "LN",
        ["COURT"] = "CT", ["PLACE"] = "PL", ["HIGHWAY"] = "HWY", ["PARKWAY"] = "PKWY", ["CIRCLE"] = "CIR", ["TERRACE"] = "TER",
        ["NORTH"] = "N", ["SOUTH"] = "S", ["EAST"] = "E", ["WEST"] = "W",
    };

    /// <summary>Upper-cases a street line and abbreviates its suffix and direction words.</summary>
    public static string StandardStreet(string line) =>
        string.Join(" ", Regex.Split((line ?? "").Trim().ToUpperInvariant().Replace(".", ""), @"\s+")
            .Where(w => w.Length > 0).Select(w => suffixes.TryGetValue(w, out var a) ? a : w));

    public static string Zip5(string zip) => new string((zip ?? "").Where(char.IsDigit).Take(5).ToArray());

    /// <summary>
    /// Finds the places of a ZIP (or of a city and state without one). A street whose number falls
    /// in a place's range is certain; otherwise the match is certain only when every candidate
    /// lies in the same local jurisdictions.
    /// </summary>
    public Located Locate(string addressLine, string city, string state, string zip)
    {
        var street = StandardStreet(addressLine);
        var m = Regex.Match(street, @"^(\d+)\s+(.+)$");
        int number = m.Success ? int.Parse(m.Groups[1].Value) : 0;
        street = m.Success ? m.Groups[2].Value : street;
        var zip5 = Zip5(zip);
        var candidates = Jurisdictions.Places.Where(p => zip5.Length == 5
            ? p.Zip == zip5
            : p.City.Equals((city ?? "").Trim(), StringComparison.OrdinalIgnoreCase) && p.State.Equals(State(state)?.Abbr ?? "", StringComparison.OrdinalIgnoreCase)).ToArray();
        if (candidates.Length == 0)
            return null;
        var exact = candidates.FirstOrDefault(p => p.Street != null && p.Street == street && number >= p.From && number <= p.To);
        if (exact != null)
            return new Located(exact, true, true, candidates);
        var sameLocals = candidates.Select(p => string.Join("~", p.Locals)).Distinct().Count() == 1;
        return new Located(candidates.FirstOrDefault(p => p.Street == null) ?? candidates[0], sameLocals, false, candidates);
    }
}
