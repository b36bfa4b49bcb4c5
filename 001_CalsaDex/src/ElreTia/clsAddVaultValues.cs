/*
 * Holds one vault value: an integer ID plus a type ID, a value and a location as strings. Each is
 * exposed through a property whose name differs from its backing field.
 */
namespace ElreTia
{
    public class clsAddVaultValues
    {
        private int _ID;
        private string _TypeID;
        private string _Value;
        private string _Location;
        public int ID
        {
            get { int r = _ID; return r; }
            set { _ID = value; }
        }

        public string nTypeId
        {
            get { string r = _TypeID; return r; }
            set { _TypeID = value; }
        }

        public string m_vaultValue
        {
            get { string r = _Value; return r; }
            set { _Value = value; }
        }

        public string m_Location
        {
            get { string r = _Location; return r; }
            set { _Location = value; }
        }
    }
}
