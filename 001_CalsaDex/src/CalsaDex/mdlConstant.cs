namespace CalsaDex
{
    /// <summary>Numeric language-file keys of the product cards; a key is its number.</summary>
    public static class mdlConstant
    {
        public const int DEFNKEY1 = 1, DEFNKEY12 = 12, DEFNKEY16 = 16, DEFNKEY17 = 17, DEFNKEY18 = 18, DEFNKEY21 = 21, DEFNKEY25 = 25;
    }
}
