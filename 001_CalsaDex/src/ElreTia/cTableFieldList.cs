using System.Collections.Generic;

namespace ElreTia
{
    public class cTableFieldList
    {
        public List<cTableField> FieldList { get; set; } = new List<cTableField>();
    }
}
