/*
 * Stands in for the end of a row and carries the row index and the row's last column number. It
 * has no record id of its own (Sid is -1), and Serialize writes nothing and returns -1.
 */
using ExcelManager.NS3Level1.NS5Level2;

namespace ExcelManager.NS3Level1.NS2Level2.NS1Level3
{
	/// <summary>
	/// Title: LastCellOfRowDummyRecord<p/>
	/// </summary>
	public class LastCellOfRowDummyRecord : Record
	{
        private int row;
        private int lastColumnNumber;

        public int Row
        {
            get { return row; }
        }
        public int LastColumnNumber
        {
            get { return lastColumnNumber; }
        }
        override public short Sid
        {
            get { return (short)-1; }
        }
		public LastCellOfRowDummyRecord(int row, int lastColumnNumber) 
		{
			this.row = row;
			this.lastColumnNumber = lastColumnNumber;
		}
        public override int Serialize(int offset, byte[] data)
        {
            return -1;
        }
    }
}
