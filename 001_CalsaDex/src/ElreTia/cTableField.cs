namespace ElreTia
{
    /// <summary>
    /// One column for cData.CreateTable: name, SQL type and an optional constraint.
    /// </summary>
    public class cTableField
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public string Constraint { get; set; }
    }
}
