// Stand-in for the obfuscator's string table and its init call: decodes nothing, holds no table; a key gives the token "S" + key (two-part keys "S" + a + "_" + b; inline ciphertext "S" + text; the keyless card-regex source "SNaa1").
namespace cMGCcLTn6CnneXGbCHKn
{
    public static class rp2ypFTnXnVci03d146l
    {
        public static string i1RTn12l1QK(int key) => "S" + key;
        public static string i1RTn12l1QK(ulong a, ulong b) => "S" + a + "_" + b;
        public static string i1RTn12l1QK(string key) => "S" + key;
    }
}

namespace TwZcDvTeptn5qH3Tjxaw
{
    public static class iGbp2iTeBD3QcQNq4oyG
    {
        public static void KcaTdrT2pFd() { }
    }
}

namespace TheBadgerGoesHere1
{
    public static class NadaApp
    {
        public static string Naa1() => "SNaa1";
    }
}
