namespace Syvetix.PayrollInspector
{
    /// <summary>
    /// One Syvetix local tax code as listed in a GSCodePicker.
    /// </summary>
    public class LocalCodeDescriptionString
    {
        public LocalCodeDescriptionString(string gsLocalTax, string description)
        {
            GSLocalTax = gsLocalTax;
            Description = description;
        }

        public string GSLocalTax { get; private set; }

        public string Description { get; private set; }

        public override string ToString()
        {
            return Description == "[None]" ? Description : GSLocalTax + " - " + Description;
        }
    }
}
