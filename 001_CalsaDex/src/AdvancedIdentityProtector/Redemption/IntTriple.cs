/*
 * Groups three integers as one value type, copied whole on assignment.
 */
namespace AdvancedIdentityProtector.Redemption
{
    struct IntTriple
    {
        public int First;
        public int Second;
        public int Third;
    }
}
