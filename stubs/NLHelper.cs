// Stand-in for the keyless hidden-string helper (cNLCommon.Helper / cStringEncDec.Helper): decodes nothing; its calls carry no key, so each returns the bare token "S".
namespace CalsaDex.cNLCommon
{
    public class Helper
    {
        public static Helper helper2vcLwT3SCj() => new Helper();
        public string fdkLwTiWr93() => "S";
    }
}
