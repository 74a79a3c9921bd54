using System.Windows.Controls;

namespace WPFControlsLibrary
{
    /// <summary>
    /// The tick box in front of each work location of PackageLocationList.
    /// </summary>
    public class CheckboxButton : CheckBox
    {
    }
}
