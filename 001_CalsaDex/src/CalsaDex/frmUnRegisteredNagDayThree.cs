namespace CalsaDex
{
    /// <summary>
    /// The third welcome nag; it shows the second day's nag.
    /// </summary>
    public class frmUnRegisteredNagDayThree : frmUnRegisteredNagDayTwo
    {
    }
}
