/*
 * Pairs a state code with its looked-up name and builds a list of distinct states from raw codes,
 * treating two states as equal when their codes match.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Syvetix.PayrollInspector.Utilities
{
    public class State
    {
        public string StateCode;
        public string StateName;

        public State(string stateCode, string stateName)
        {
            this.StateCode = stateCode;
            this.StateName = stateName;
        }

        public override string ToString()
        {
            // Returns an empty string when StateName is null.
            return (StateName ?? "").ToString();
        }

        public static List<State> GetDistinctStates(List<string> stateCodes)
        {
            List<State> retval = new List<State>();

            // Only empty strings are filtered out here. A code the lookup rejects by throwing is
            // skipped, and repeated codes keep the first entry in input order.
            foreach (string stateCode in stateCodes.Where<String>(s => s != ""))
            {
                string stateName;

                try
                {
                    stateName = StateLookup.GetState(stateCode);
                }
                catch
                {
                    continue;
                }   // in case PI doesn't support a state code, we don't have to add it to the list

                State newState = new State(stateCode, stateName);

                if (!retval.Contains(newState))
                {
                    retval.Add(newState);
                }
            }
            return retval;
        }

        /// <summary>
        /// Equality uses StateCode alone, which is what Contains above relies on to drop
        /// duplicates.
        /// </summary>
        public override bool Equals(object obj)
        {
            State state = obj as State;

            return (state != null) && (StateCode == state.StateCode);
        }
    }
}
