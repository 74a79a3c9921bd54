using System;
using System.Collections.Generic;
using System.Linq;

namespace Syvetix.AffordableCareAct
{
    /// <summary>
    /// A set of employee attributes (type, class, position, location) that selects one
    /// affordability safe harbor. For each attribute type the group lists values for, an employee's
    /// value must be among them; a type without values accepts every employee.
    /// </summary>
    public class SafeHarborGroup
    {
        public SafeHarborGroup()
        {
        }

        public SafeHarborGroup(string name, string safeHarborType, int groupID)
        {
            GroupName = name;
            GroupID = groupID;
            if (Enum.TryParse(safeHarborType, out AcaSafeHarbor safeHarbor))
            {
                SafeHarbor = safeHarbor;
            }
        }

        public int GroupID { get; protected set; }

        public string GroupName { get; protected set; }

        public AcaSafeHarbor SafeHarbor { get; set; } = AcaSafeHarbor.None;

        public List<SafeHarborGroupValues> GroupValues { get; set; } = new List<SafeHarborGroupValues>();

        public List<SafeHarborGroupPayCode> RateOfPayPaycodes { get; } = new List<SafeHarborGroupPayCode>();

        public bool ContainsValue(SafeHarborGroupValues value)
        {
            return GroupValues.Contains(value);
        }

        /// <summary>
        /// True when every attribute of the employee is accepted by the group.
        /// </summary>
        public bool IsMemberOfGroup(List<SafeHarborGroupValues> employeeValues)
        {
            foreach (var employeeValue in employeeValues)
            {
                var accepted = ValuesOfType(employeeValue.ValueType);
                if (accepted.Count > 0 && !accepted.Any(v => v.Matches(employeeValue)))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True when some employee could belong to both groups.
        /// </summary>
        internal bool Overlaps(SafeHarborGroup other)
        {
            var types = GroupValues.Concat(other.GroupValues).Select(v => v.ValueType).Distinct();
            foreach (var type in types)
            {
                var mine = ValuesOfType(type);
                var theirs = other.ValuesOfType(type);
                if (mine.Count > 0 && theirs.Count > 0 && !mine.Any(m => theirs.Any(t => t.Matches(m))))
                {
                    return false;
                }
            }
            return true;
        }

        private List<SafeHarborGroupValues> ValuesOfType(string valueType)
        {
            return GroupValues.Where(v => v.Value != null && string.Equals(v.ValueType, valueType, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        public override string ToString()
        {
            return GroupName;
        }
    }

    /// <summary>
    /// One attribute value of a safe harbor group or of an employee. In an aggregate group the value
    /// belongs to one company.
    /// </summary>
    public class SafeHarborGroupValues
    {
        public SafeHarborGroupValues(string valueType, string value) : this(valueType, value, null)
        {
        }

        public SafeHarborGroupValues(string valueType, string value, string companyID)
        {
            ValueType = valueType;
            Value = value;
            CompanyID = companyID;
        }

        public string ValueType { get; }

        public string Value { get; }

        public string CompanyID { get; }

        /// <summary>
        /// GP pads and may leave codes blank; a blank code is the value "None".
        /// </summary>
        internal static string Normalize(string value)
        {
            var trimmed = (value ?? string.Empty).Trim();
            return trimmed.Length == 0 ? "None" : trimmed;
        }

        /// <summary>
        /// Same value; a company is compared only when both sides name one.
        /// </summary>
        internal bool Matches(SafeHarborGroupValues other)
        {
            return string.Equals(Normalize(Value), Normalize(other.Value), StringComparison.OrdinalIgnoreCase)
                && (string.IsNullOrEmpty(CompanyID) || string.IsNullOrEmpty(other.CompanyID) || string.Equals(CompanyID.Trim(), other.CompanyID.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        public override bool Equals(object obj)
        {
            var other = obj as SafeHarborGroupValues;
            return other != null
                && string.Equals(ValueType, other.ValueType, StringComparison.OrdinalIgnoreCase)
                && string.Equals(Normalize(Value), Normalize(other.Value), StringComparison.OrdinalIgnoreCase)
                && string.Equals((CompanyID ?? string.Empty).Trim(), (other.CompanyID ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(Normalize(Value));
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(CompanyID) ? Normalize(Value) : $"{Normalize(Value)} ({CompanyID.Trim()})";
        }
    }

    public class SafeHarborGroupPayCode
    {
        public SafeHarborGroupPayCode(string code) : this(code, null)
        {
        }

        public SafeHarborGroupPayCode(string code, string companyID)
        {
            Code = (code ?? string.Empty).Trim();
            CompanyID = companyID;
        }

        public string Code { get; }

        public string CompanyID { get; }

        public override bool Equals(object obj)
        {
            var other = obj as SafeHarborGroupPayCode;
            return other != null
                && string.Equals(Code, other.Code, StringComparison.OrdinalIgnoreCase)
                && string.Equals((CompanyID ?? string.Empty).Trim(), (other.CompanyID ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(Code);
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(CompanyID) ? Code : $"{Code} ({CompanyID.Trim()})";
        }
    }

    public class SafeHarborGroupManager
    {
        private readonly List<SafeHarborGroup> groups;

        public SafeHarborGroupManager(List<SafeHarborGroup> groups)
        {
            this.groups = groups ?? new List<SafeHarborGroup>();
        }

        /// <summary>
        /// A group conflicts with another stored group when an employee could belong to both. The
        /// stored copy of the group being saved is not a conflict.
        /// </summary>
        public bool DoesGroupConflictWithAnExistingGroup(SafeHarborGroup group, out SafeHarborGroup conflictingGroup)
        {
            conflictingGroup = groups.FirstOrDefault(g => (group.GroupID == 0 || g.GroupID != group.GroupID) && g.Overlaps(group));
            return conflictingGroup != null;
        }
    }
}
