using System.Linq;
using System.Text.RegularExpressions;

namespace CalsaDex
{
  public partial class cUtility
  {
    public static bool ValidateAlpNumeric(string sText, string sAllowed = " ")
    {
      return sText.All(c => char.IsLetterOrDigit(c) || sAllowed.IndexOf(c) >= 0);
    }

    public static bool ValidateEmailAddress(string sText)
    {
      return Regex.IsMatch(sText, @"^[\w-]+(\.[\w-]+)*@([\w-]+\.)+[a-zA-Z]+$");
    }
  }
}
