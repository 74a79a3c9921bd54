namespace Syvetix.AffordableCareAct.GenericControls
{
    /// <summary>
    /// A move through the pages of an AcaResultsControl. The short names stand for the same
    /// moves as the long ones.
    /// </summary>
    public enum PageNavigation
    {
        FirstPage,
        PreviousPage,
        NextPage,
        LastPage,
        First = FirstPage,
        Previous = PreviousPage,
        Next = NextPage,
        Last = LastPage
    }
}
