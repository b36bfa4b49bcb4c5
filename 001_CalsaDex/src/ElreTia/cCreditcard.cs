using System;
using System.Text.RegularExpressions;

namespace ElreTia
{
    /// <summary>
    /// Class for validating credit card numbers.
    /// Algorithm # 1: Luhn Formula
    /// Algorithm # 2: checks digits
    /// </summary>
    public class cCreditcard
    {
        /// <summary>
        /// Filled once by the static constructor and reused by every GetCCType call. GetCCType
        /// expects it to define groups named after the CreditCardType members.
        /// </summary>
        static string sRegex = "";
        // list of valid credit cards.
        public enum CreditCardType
        {
            Invalid,
            Visa,
            MasterCard,
            Discover,
            Amex,
            Switch,
            Solo,
            Jcb,
            AustralianBankcard,
            DinersClub,
            VisaElectron,
            Dankort
        };


        static cCreditcard()
        {
            // Runs before the first use of any static member, so sRegex is set before GetCCType
            // builds a Regex from it.
            sRegex = TheBadgerGoesHere1.NadaApp.Naa1();
        }

        /// <summary>
        /// Validates the supplied string 
        /// is a valid credit card number, (again, doesn't mean that it's active!!!) 
        /// </summary>
        /// <param name="sCardNum">Credit Card Number as string.</param>
        /// <returns>Returns a boolean value to indicate if the supplied string 
        /// is a valid credt card number. Like in most validation functions a false
        /// return value means invalid, while true means valid. 
        /// </returns>
        public static Boolean IsValidCreditCard(string sCardNum)
        {
            Boolean bRetVal = false;
            // Any number that ProcessCardNum cannot parse (null, letters, other separators) comes
            // back as false rather than an exception.
            if (ProcessCardNum(sCardNum))
                bRetVal = true;
            return bRetVal;
        }

        /// <summary>
        /// Determines the credit card type from the card number supplied.
        /// </summary>
        /// <param name="b">Credit Card Number string</param>
        /// <returns>Card Type determined.</returns>
        private static CreditCardType GetCCType(string b)
        {
            CreditCardType retV = CreditCardType.Invalid;

            Regex r = new Regex(sRegex);
            GroupCollection groups = r.Match(b).Groups;

            // Checks run in this order and the first successful named group wins. A number
            // matching no group stays Invalid.
            if (groups[CreditCardType.Amex.ToString()].Success)
            {
                retV = CreditCardType.Amex;
            }
            else if (groups[CreditCardType.MasterCard.ToString()].Success)
            {
                retV = CreditCardType.MasterCard;
            }
            else if (groups[CreditCardType.Visa.ToString()].Success)
            {
                retV = CreditCardType.Visa;
            }
            else if (groups[CreditCardType.Discover.ToString()].Success)
            {
                retV = CreditCardType.Discover;
            }
            return retV;
        }
        public static CreditCardType GetCardType(string sCardNo)
        {
            CreditCardType cardtype = CreditCardType.Invalid;

            try
            {
                sCardNo = sCardNo.Replace(" ", "").Replace("-", "");
                // The length guard keeps Substring(0, 6) below in range. Numbers of 10 characters
                // or fewer are always Invalid.
                if (!String.IsNullOrEmpty(sCardNo) && sCardNo.Length > 10)
                {
                    string firstNum;        //1
                    string firstTwo;        //19
                    string firstThree;      //195
                    string firstFour;       //1952
                    string firstSix;        //195283

                    firstNum = sCardNo.Substring(0, 1);
                    firstTwo = sCardNo.Substring(0, 2);
                    firstThree = sCardNo.Substring(0, 3);
                    firstFour = sCardNo.Substring(0, 4);
                    firstSix = sCardNo.Substring(0, 6);


                    // The first matching branch wins, so this order decides which type a prefix
                    // gets when ranges overlap. IndexOf searches the whole list text, so a prefix
                    // counts as a match if it appears anywhere in it.
                    if ("6334, 6767".IndexOf(firstFour) >= 0)
                    {
                        cardtype = CreditCardType.Solo;
                    }
                    else if (("4903, 4905, 4911, 4936, 6333, 6759".IndexOf(firstFour) >= 0) | ("564182, 633110".IndexOf(firstSix) >= 0))
                    {
                        cardtype = CreditCardType.Switch;
                    }
                    else if ("34, 37".IndexOf(firstTwo) >= 0)
                    {
                        cardtype = CreditCardType.Amex;
                    }
                    else if (firstFour == "5610" | ("491100, 491101, 491102, 491103, 491104, 491105, 491106, 491107, 491108, 491109, 491110".IndexOf(firstSix) >= 0))
                    {
                        cardtype = CreditCardType.AustralianBankcard;
                    }
                    else if (("30, 36, 38, 39".IndexOf(firstTwo) >= 0 | "300, 301, 302, 304, 305".IndexOf(firstThree) >= 0))
                    {
                        cardtype = CreditCardType.DinersClub;
                    }
                    else if (((firstTwo == "65" | "650".IndexOf(firstThree) >= 0 | (firstFour == "6011")) | (Convert.ToInt32(firstSix) >= 622126 & Convert.ToInt32(firstSix) <= 622925)))
                    {
                        cardtype = CreditCardType.Discover;
                    }
                    else if ((Convert.ToInt32(firstFour) >= 3528 & Convert.ToInt32(firstFour) <= 3589 | (firstFour == "2131")))
                    {
                        cardtype = CreditCardType.Jcb;
                    }
                    else if ((Convert.ToInt32(firstTwo) >= 51 & Convert.ToInt32(firstTwo) <= 55))
                    {
                        cardtype = CreditCardType.MasterCard;
                    }
                    else if ((firstSix == "417500" | "4917, 4913, 4508".IndexOf(firstFour) >= 0))
                    {
                        cardtype = CreditCardType.VisaElectron;
                    }
                    else if ((firstNum == "564" | "5019".IndexOf(firstFour) >= 0))
                    {
                        cardtype = CreditCardType.Dankort;
                    }
                    else if ((firstNum == "4"))
                    {
                        cardtype = CreditCardType.Visa;
                    }
                }
            }
            catch (Exception ex)
            {

            }
            return cardtype;
        }
        /// <summary>
        /// Processes the supplied credit card number.
        /// Strips spaces and dashes, then puts it through the Luhn Formula.
        /// If that fails, certain numbers are put through the PrefixAndLengthCheck.
        /// The Purpose of the stripping is that some people will supply the credit card number with its spaces format, example: 
        /// visa 4321 7890 3456 2109, 
        /// or aformated master card 5123-1234-2112-1234 
        /// If any AUTOMATED process is going to check the number, any spaces or dashes must be removed.
        /// </summary>
        /// <param name="b">Suplied Credit card Number string to process/validate</param>
        /// <returns></returns>
        private static Boolean ProcessCardNum(string b)
        {
            Boolean bRetV = false;
            int[] ccCheckArray = null;
            try
            {
                //strip spaces and dashes, reason explained in method summary.
                b = b.Replace(" ", "").Replace("-", "");
                //check for simple validation issues.
                if (b.Length == 0 || b.Length > 25)
                {
                    return false;
                }
                ccCheckArray = new int[b.Length];
                //convert the card number into an array of integers in preparation for processing.
                for (int i = 0; i < b.Length; i++)
                {
                    ccCheckArray[i] = int.Parse(b.Substring(i, 1));
                }
                bRetV = LuhnFormula(ccCheckArray);
                //validate
                if (!bRetV)
                {
                    // The fallback check only runs for numbers of at least 11 digits that start
                    // with 7, 2014 or 2149 and have already failed Luhn.
                    if (ccCheckArray.Length >= 11)
                    {
                        string sArray = b.Substring(0, 4);
                        if (ccCheckArray[0] == 7 || sArray == "2014" || sArray == "2149")
                        {
                            bRetV = PrefixAndLengthCheck(ccCheckArray);
                        }
                    }
                }
                ccCheckArray = null;

            }
            catch (Exception ex)
            {
                //trap exception but don't do anything with it.
            }
            return bRetV;
        }
        /// <summary>
        /// Processes the Array of numbers. 
        /// Check for prefix and length of card numbers
        /// </summary>
        /// <param name="b">collection of integers that represent the cc number</param>
        /// <returns></returns>
        private static bool PrefixAndLengthCheck(int[] b)
        {
            bool bRetV = false;
            try
            {
                int r1 = 0;
                // Weights are applied from the rightmost digit: 1, then the cycle 2 to 7 repeated.
                // With 25 entries, this supports up to 25 digits.
                int[] arr = new int[] { 1, 2, 3, 4, 5, 6, 7, 2, 3, 4, 5, 6, 7, 2, 3, 4, 5, 6, 7, 2, 3, 4, 5, 6, 7 };
                int k = 0;
                for (int i = b.Length - 1; i >= 0; i--)
                {
                    r1 = r1 + b[i] * arr[k];
                    k = k + 1;
                }
                // The number passes only when the weighted sum is divisible by 11.
                bRetV = ((r1 % 11 == 0) ? true : false);
                arr = null;
            }
            catch (Exception ex)
            {
                //nothing
            }
            return bRetV;
        }
        /// <summary>
        /// Processes the Array of numbers. 
        /// Using the Luhn formula for credit card validation
        /// </summary>
        /// <param name="b">collection of integers that represent the cc number</param>
        /// <returns></returns>
        private static bool LuhnFormula(int[] b)
        {
            bool retV = false;
            try
            {
                int checksum = 0;
                bool checknext = false;
                // Walks from the rightmost digit, doubling every second digit. A doubled value
                // above 9 has 9 subtracted, which equals the sum of its two digits. Example "18":
                // 8 + (1*2) = 10, so it passes.
                for (int i = b.Length - 1; i >= 0; i--)
                {
                    int currentnumber = b[i];
                    if (checknext)
                    {
                        currentnumber *= 2;
                        if (currentnumber > 9)
                            currentnumber -= 9;
                    }
                    checksum += currentnumber;
                    checknext = !checknext;
                }
                // An empty array gives a checksum of 0 and would pass. ProcessCardNum rejects
                // empty input before calling this method.
                retV = (checksum % 10 == 0) ? true : false;
            }
            catch (Exception ex)
            {
                //nothing
            }
            return retV;
        }
    }
}
