using System;
using System.Collections;
using ExcelManager.NS3Level1.NS5Level2;


namespace ExcelManager.NS1Level1
{
	/// <summary>
	///  Creates instances of Escher classes
	/// </summary>
	public class DefaultEscherRecordFactory : EscherRecordFactory
	{
        /// <summary>
        /// Each listed type must expose a static short field named RecordId, because the lookup map
        /// below is built from that field when this class is first used.
        /// </summary>
        private static Type[] records = new Type[] {
            typeof(EscherBSERecord),
            typeof(EscherOptRecord),
            typeof(EscherClientAnchorRecord),
            typeof(EscherDgRecord),
            typeof(EscherSpgrRecord),
            typeof(EscherSpRecord),
            typeof(EscherClientDataRecord),
            typeof(EscherDggRecord),
            typeof(EscherSplitMenuColorsRecord),
            typeof(EscherChildAnchorRecord),
            typeof(EscherTextboxRecord)
        };

        /// <summary>
        /// Keys are boxed Int16 ids. A failure inside recordsToMap surfaces as a
        /// TypeInitializationException the first time this class is used.
        /// </summary>
        private static Hashtable recordsMap = recordsToMap(records);

		/// <summary>
		/// Create an instance of EscherRecord given the supplied data.
		/// </summary>
		/// <param name="data">An array of bytes.</param>
		/// <param name="offset">The starting offset into the byte array.</param>
		/// <returns>An instance of EscherRecord.</returns>
		public virtual EscherRecord CreateRecord(byte[] data, int offset)
		{
			EscherRecord.EscherRecordHeader header = EscherRecord.EscherRecordHeader.ReadHeader(data, offset);

            // Have to special case EscherTextboxRecord, as it just pretends to be a container
            if ((header.Options & (short)0x000F) == 0x000F && header.RecordId != EscherTextboxRecord.RECORD_ID)
            {
                // Only the id and options are copied here; the container's children are not read
                // by this method.
                EscherContainerRecord r = new EscherContainerRecord();
                r.RecordId = header.RecordId;
                r.Options = header.Options;
                return r;
            }
            // Ids are compared as signed shorts: 0xF018 is -4072 and 0xF117 is -3817. Both bounds
            // are negative, so the range test still holds.
            if (header.RecordId >= unchecked((short)0xF018) &&
                header.RecordId <= unchecked((short)0xF117))
            {
                EscherBlipRecord r;
                if (header.RecordId == unchecked((short)0xF01F) ||
                    header.RecordId == unchecked((short)0xF01D) ||
                    header.RecordId == unchecked((short)0xF01E))
                {
                    r = new EscherBitmapBlip();
                }
                else if (header.RecordId == unchecked((short)0xF01A) ||
                    header.RecordId == unchecked((short)0xF01B) ||
                    header.RecordId == unchecked((short)0xF01C))
                {
                    r = new EscherMetafileBlip();
                }
                else
                {
                    r = new EscherBlipRecord();
                }

                r.RecordId = header.RecordId;
                r.Options = header.Options;
                return r;
            }

            // The cast keeps the key an Int16. A boxed int with the same value would not equal a
            // boxed short key, and the lookup would return null.
            Type recordClass = (Type)recordsMap[(Int16)header.RecordId];

            EscherRecord escherRecord = null;

            if (recordClass != null)
            {
                try
                {
                    escherRecord = (EscherRecord)Activator.CreateInstance(recordClass);
                    escherRecord.RecordId = header.RecordId;
                    escherRecord.Options = header.Options;
                }
                catch (Exception)
                {
                    escherRecord = null;
                }
            }

            // Unknown ids and types that fail to construct both produce an UnknownEscherRecord, so
            // callers never get null. Its id and options are left unset here.
            return escherRecord != null ? escherRecord : new UnknownEscherRecord();
		}

		private static Hashtable recordsToMap(Type[] records)
		{
			Hashtable result = new Hashtable();

			for (int i = 0; i < records.Length; ++i)
			{
				Type record = records[i];
				short sid = 0;
				try
				{
                    // Unboxing requires the field to be exactly short. A missing field (GetField
                    // returns null) or a field of another type lands in the catch.
                    sid = (short)record.GetField("RecordId").GetValue(null);

				}
				catch (Exception)
				{
                    throw new RecordFormatException("Unable to determine record types");
				}
                // A duplicate id overwrites the earlier entry, so the later type in the array
                // wins.
                result[sid] = record;
			}
			return result;
		}
	}
}
