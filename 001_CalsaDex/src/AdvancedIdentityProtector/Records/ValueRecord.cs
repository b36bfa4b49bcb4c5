/*
 * Groups an integer, two shorts and a byte array as one value; copies share the array.
 */
namespace AdvancedIdentityProtector.Records
{
    struct ValueRecord
    {
        public int Value;
        public short FirstPart;
        public short SecondPart;
        public byte[] Data;
    }
}
