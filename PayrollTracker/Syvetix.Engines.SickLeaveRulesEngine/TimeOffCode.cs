/*
 * Holds a time off code, its source and two flags; the settings class persists Code, CodeSource
 * and IsMainSickLeaveCode, and ToString appends any description.
 */
namespace Syvetix.Engines.SickLeaveRulesEngine
{
	public class TimeOffCode
	{
		public string Code { get; set; }
		public string CodeDescription { get; set; }
		public string CodeSource { get; set; }
		public bool IsMainSickLeaveCode { get; set; }
        public bool UsedForAccrualCalc { get; set; }

        public override string ToString()
        {
            return string.Format("{0}{1}", Code, string.IsNullOrEmpty(CodeDescription) ? "" : " - " + CodeDescription);
        }
    }
}
