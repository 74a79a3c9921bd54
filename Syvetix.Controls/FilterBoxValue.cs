namespace Syvetix.Controls
{
	/// <summary>
	/// One selectable value of a column filter. DisplayValue, when set, is what the user sees.
	/// </summary>
	public class FilterBoxValue
	{
		public string Value { get; set; }
		public string DisplayValue { get; set; }
		public bool IsSelected { get; set; }
	}
}
