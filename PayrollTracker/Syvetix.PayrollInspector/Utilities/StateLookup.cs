/*
 * Converts a US state or territory code to its display name. The input is parsed
 * case-insensitively into StateEnum, and a switch maps each member to a name. Any input that does
 * not reach a case is logged with its text and then raises an exception. The class keeps no state,
 * so calls need no order.
 */
using System;
using System.Linq;

namespace Syvetix.PayrollInspector.Utilities
{
    /// <summary>
    /// Maps two-letter US state and territory codes to display names.
    /// </summary>
    public static class StateLookup
    {
        /// <summary>
        /// Enum names double as the accepted codes, so renaming a member changes what GetState
        /// parses.
        /// </summary>
        public enum StateEnum
        {
            /// <summary>
            /// AL is 0, so default(StateEnum) is AL.
            /// </summary>
            AL,
            AK,
            AS,
            AZ,
            AR,
            CA,
            CO,
            CT,
            DE,
            DC,
            FM,
            FL,
            GA,
            GU,
            HI,
            ID,
            IL,
            IN,
            IA,
            KS,
            KY,
            LA,
            ME,
            MH,
            MD,
            MA,
            MI,
            MN,
            MS,
            MO,
            MT,
            NE,
            NV,
            NH,
            NJ,
            NM,
            NY,
            NC,
            ND,
            /// <summary>
            /// Values follow declaration order, so "39" parses as MP. Inserting a member shifts the
            /// number of every member after it.
            /// </summary>
            MP,
            OH,
            OK,
            OR,
            PW,
            PA,
            PR,
            RI,
            SC,
            SD,
            TN,
            TX,
            UT,
            VT,
            VI,
            VA,
            WA,
            WV,
            WI,
            /// <summary>
            /// WY is 58, the largest value. Any parsed number above it falls through the switch.
            /// </summary>
            WY
        }

        /// <summary>
        /// Case-insensitive. Any unknown code is logged and throws a generic Exception.
        /// </summary>
        public static string GetState(string state)
        {
            StateEnum stateVal;
            // Enum.TryParse also accepts numeric strings: "0" parses as AL, while an out-of-range
            // number such as "99" parses but matches no case, so it is logged and throws.
            bool successful = Enum.TryParse(state, true, out stateVal);

            // A null or empty input makes TryParse return false and goes straight to the log and
            // throw. A comma list such as "CA,CO" also parses: the values are ORed (5 | 6 = 7),
            // giving CT and "Connecticut".
            if (successful) // If state string could be converted to a valid StateEnum, then
            {
                // Every member has a case, so only parsed numbers or ORed lists whose value
                // matches no member fall through.
                switch (stateVal)
                {
                    case StateEnum.AL:
                        return "Alabama";
                    case StateEnum.AK:
                        return "Alaska";
                    case StateEnum.AS:
                        return "American Simoa";
                    case StateEnum.AZ:
                        return "Arizona";
                    case StateEnum.AR:
                        return "Arkansas";
                    case StateEnum.CA:
                        return "California";
                    case StateEnum.CO:
                        return "Colorado";
                    case StateEnum.CT:
                        return "Connecticut";
                    case StateEnum.DE:
                        return "Deleware";
                    case StateEnum.DC:
                        return "District of Columbia";
                    case StateEnum.FM:
                        return "Federated States Of Micronesia";
                    case StateEnum.FL:
                        return "Florida";
                    case StateEnum.GA:
                        return "Georgia";
                    case StateEnum.GU:
                        return "Guam";
                    case StateEnum.HI:
                        return "Hawaii";
                    case StateEnum.ID:
                        return "Idaho";
                    case StateEnum.IL:
                        return "Illinois";
                    case StateEnum.IN:
                        return "Indiana";
                    case StateEnum.IA:
                        return "Iowa";
                    case StateEnum.KS:
                        return "Kansas";
                    case StateEnum.KY:
                        return "Kentucky";
                    case StateEnum.LA:
                        return "Louisiana";
                    case StateEnum.ME:
                        return "Maine";
                    case StateEnum.MH:
                        return "Marshall Islands";
                    case StateEnum.MD:
                        return "Maryland";
                    case StateEnum.MA:
                        return "Massachusetts";
                    case StateEnum.MI:
                        return "Michigan";
                    case StateEnum.MN:
                        return "Minnesota";
                    case StateEnum.MS:
                        return "Mississippi";
                    case StateEnum.MO:
                        return "Missouri";
                    case StateEnum.MT:
                        return "Montana";
                    case StateEnum.NE:
                        return "Nebraska";
                    case StateEnum.NV:
                        return "Nevada";
                    case StateEnum.NH:
                        return "New Hampshire";
                    case StateEnum.NJ:
                        return "New Jersey";
                    case StateEnum.NM:
                        return "New Mexico";
                    case StateEnum.NY:
                        return "New York";
                    case StateEnum.NC:
                        return "North Carolina";
                    case StateEnum.ND:
                        return "North Dakota";
                    case StateEnum.MP:
                        return "Northern Mariana Islands";
                    case StateEnum.OH:
                        return "Ohio";
                    case StateEnum.OK:
                        return "Oklahoma";
                    case StateEnum.OR:
                        return "Oregon";
                    case StateEnum.PW:
                        return "Palau";
                    case StateEnum.PA:
                        return "Pennsylvania";
                    case StateEnum.PR:
                        return "Puerto Rico";
                    case StateEnum.RI:
                        return "Rhode Island";
                    case StateEnum.SC:
                        return "South Carolina";
                    case StateEnum.SD:
                        return "South Dakota";
                    case StateEnum.TN:
                        return "Tennessee";
                    case StateEnum.TX:
                        return "Texas";
                    case StateEnum.UT:
                        return "Utah";
                    case StateEnum.VT:
                        return "Vermont";
                    case StateEnum.VI:
                        return "Virgin Islands";
                    case StateEnum.VA:
                        return "Virginia";
                    case StateEnum.WA:
                        return "Washington";
                    case StateEnum.WV:
                        return "West Virginia";
                    case StateEnum.WI:
                        return "Wisconsin";
                    case StateEnum.WY:
                        return "Wyoming";
                }
            }

            // The input is quoted in the detail text, so a null input is logged as "State: ''".
            TheirCompanyLogger.For().LogFullEvent(null, "StateLookup.GetState", "SickLeaveTracker", null,
                                          EventInitiators.User, "Overall error when attempting to parse state string into StateEnum.",
                                          "State: '" + state + "'",
                                          EventReportVisibility.All, null, null);
            // A plain Exception is thrown, so callers must catch Exception itself to handle an
            // unknown code.
            throw new Exception("Not Available");
        }


    }
}
