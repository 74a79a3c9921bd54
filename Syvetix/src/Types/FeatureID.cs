/*
 * Identifies a feature by a required name and an optional module, with a blank module stored as
 * null. ToString and the implicit string conversion give the name alone or "module_name", so
 * Reports and Export give "Reports_Export", and a null FeatureID converts to null.
 */
using Syvetix.Conditions;

namespace Syvetix.Types {
	public class FeatureID {
		public FeatureID(string name, string moduleID = null) {
			Condition.Requires(name).IsNotNullOrWhiteSpace();
			Name = name;
			ModuleID = string.IsNullOrWhiteSpace(moduleID) ? null : moduleID;
		}
		public string Name { get; }
		public string ModuleID { get; }
		public static implicit operator string(FeatureID featureID) {
			return featureID?.ToString();
		}
		public override string ToString() {
			return string.IsNullOrWhiteSpace(ModuleID) ? Name : string.Format("{0}_{1}", ModuleID, Name);
		}
	}
}
