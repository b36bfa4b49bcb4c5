/*
 * Turns a numeric code, such as the three-digit area prefix of a Social Security number, into the
 * name of the state, territory or agency that the code is assigned to. A single static method
 * parses the text, tests it against a fixed chain of ranges and returns the first label that
 * matches. The method keeps no state, so calls can run in any order. Input that does not parse, or
 * that no range covers, gives an empty string.
 */
using Microsoft.Win32;
using Newtonsoft.Json;
using System.Data.SQLite;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace ElreTia
{
    public static partial class cGlobal
    {
        /// <summary>
        /// The text is parsed as an integer and tested against an if-else chain in which the first
        /// matching branch wins, so the order of the branches decides the result wherever two
        /// ranges overlap. Only the area part should be passed: "123-45-6789" fails to parse, and
        /// "123456789" parses but matches no branch, so both return empty.
        /// </summary>
        public static string GetSSNState(string sSNNStateCode)
        {
            // An empty string is the only "no result" value. It is returned for bad input and for
            // codes that are not mapped, so a caller cannot tell those two cases apart.
            string sState = string.Empty;
            bool bNumeric = false;
            int iStateCode;

            // Check if the input is numeric
            bNumeric = int.TryParse(sSNNStateCode, out iStateCode);

            // If input is not numeric, return empty string
            if (!bNumeric)
            {
                // This covers null, an empty string, letters, dashes and numbers too large for an
                // int. In each case sState is still empty. Leading and trailing spaces and a sign
                // are accepted by int.TryParse, so " 7 " goes on as 7.
                return sState;
            }

            // If anything in the chain throws, the empty catch swallows the exception and the
            // method returns whatever sState holds at that point.
            try
            {
                // Evaluate state based on the numeric code using a standard if-else chain
                if (iStateCode <= 0 || (iStateCode >= 800 && iStateCode <= 999))
                {
                    // Zero, negatives such as "-3", and 800 through 999 stop at this branch with
                    // an empty result. No later branch would match them anyway, so this branch
                    // also saves running the rest of the tests.
                    sState = string.Empty;
                }
                else if (iStateCode == 666 || (iStateCode >= 734 && iStateCode <= 749) || (iStateCode >= 773 && iStateCode <= 799))
                {
                    // This test runs before every state branch, so it lists only the codes in
                    // 650-699 and 729-799 that no later branch gives a state: 655 still gives
                    // South Carolina and 730 Enumeration at Entry.
                    sState = "Not Issued";
                }
                else if (iStateCode >= 1 && iStateCode <= 3)
                {
                    // Because the code is compared as an integer, leading zeros do not matter:
                    // "001", "01" and "1" all reach this branch.
                    sState = "New Hampshire";
                }
                else if (iStateCode >= 4 && iStateCode <= 7)
                {
                    sState = "Maine";
                }
                else if (iStateCode >= 8 && iStateCode <= 9)
                {
                    sState = "Vermont";
                }
                else if (iStateCode >= 10 && iStateCode <= 34)
                {
                    sState = "Massachusetts";
                }
                else if (iStateCode >= 35 && iStateCode <= 39)
                {
                    sState = "Rhode Island";
                }
                else if (iStateCode >= 40 && iStateCode <= 49)
                {
                    sState = "Connecticut";
                }
                else if (iStateCode >= 50 && iStateCode <= 134)
                {
                    sState = "New York";
                }
                else if (iStateCode >= 135 && iStateCode <= 158)
                {
                    sState = "New Jersey";
                }
                else if (iStateCode >= 159 && iStateCode <= 211)
                {
                    sState = "Pennsylvania";
                }
                else if (iStateCode >= 212 && iStateCode <= 220)
                {
                    sState = "Maryland";
                }
                else if (iStateCode == 221 || iStateCode == 222)
                {
                    sState = "Delaware";
                }
                else if ((iStateCode >= 223 && iStateCode <= 231) || (iStateCode >= 691 && iStateCode <= 699))
                {
                    // Virginia has a second block, 691-699. It fills the gap between North
                    // Carolina's 681-690 and the Railroad Board's 700.
                    sState = "Virginia";
                }
                else if (iStateCode >= 232 && iStateCode <= 236)
                {
                    // 232 appears in both this branch and the North Carolina branch below. The
                    // West Virginia branch comes first, so 232 returns "West Virginia".
                    sState = "West Virginia";
                }
                else if ((iStateCode >= 237 && iStateCode <= 246) || (iStateCode >= 681 && iStateCode <= 690) || iStateCode == 232)
                {
                    sState = "North Carolina";
                }
                else if ((iStateCode >= 247 && iStateCode <= 251) || (iStateCode >= 654 && iStateCode <= 658))
                {
                    sState = "South Carolina";
                }
                else if ((iStateCode >= 252 && iStateCode <= 260) || (iStateCode >= 667 && iStateCode <= 675))
                {
                    sState = "Georgia";
                }
                else if ((iStateCode >= 261 && iStateCode <= 267) || (iStateCode >= 589 && iStateCode <= 595) || (iStateCode >= 766 && iStateCode <= 772))
                {
                    // Florida's 766-772 falls between the two "Not Issued" ranges, 734-749 and
                    // 773-799, so these codes get past the earlier test. For example, 770 returns
                    // Florida.
                    sState = "Florida";
                }
                else if (iStateCode >= 268 && iStateCode <= 302)
                {
                    sState = "Ohio";
                }
                else if (iStateCode >= 303 && iStateCode <= 317)
                {
                    sState = "Indiana";
                }
                else if (iStateCode >= 318 && iStateCode <= 361)
                {
                    sState = "Illinois";
                }
                else if (iStateCode >= 362 && iStateCode <= 386)
                {
                    sState = "Michigan";
                }
                else if (iStateCode >= 387 && iStateCode <= 399)
                {
                    sState = "Wisconsin";
                }
                else if (iStateCode >= 400 && iStateCode <= 407)
                {
                    sState = "Kentucky";
                }
                else if ((iStateCode >= 408 && iStateCode <= 415) || (iStateCode >= 756 && iStateCode <= 763))
                {
                    // Tennessee's 756-763, Hawaii's 750-751, Mississippi's 752-755, Florida's
                    // 766-772 and Arizona's 764-765 together cover every code from 750 to 772.
                    sState = "Tennessee";
                }
                else if (iStateCode >= 416 && iStateCode <= 424)
                {
                    sState = "Alabama";
                }
                else if ((iStateCode >= 425 && iStateCode <= 428) || (iStateCode >= 752 && iStateCode <= 755) || (iStateCode == 587 || iStateCode == 588))
                {
                    // Mississippi takes 587 and 588, while 585 goes to New Mexico and 586 has its
                    // own branch further down. None of these single codes overlap, so the order of
                    // the branches does not change their results.
                    sState = "Mississippi";
                }
                else if ((iStateCode >= 429 && iStateCode <= 432) || (iStateCode >= 676 && iStateCode <= 679))
                {
                    sState = "Arkansas";
                }
                else if ((iStateCode >= 659 && iStateCode <= 665) || (iStateCode >= 433 && iStateCode <= 439))
                {
                    sState = "Louisiana";
                }
                else if (iStateCode >= 449 && iStateCode <= 467 || (iStateCode >= 627 && iStateCode <= 645))
                {
                    // This branch sits before the 440-448 Oklahoma branch, but its ranges do not
                    // overlap that branch, so the order between them has no effect.
                    sState = "Texas";
                }
                else if (iStateCode >= 440 && iStateCode <= 448)
                {
                    sState = "Oklahoma";
                }
                else if (iStateCode >= 468 && iStateCode <= 477)
                {
                    sState = "Minnesota";
                }
                else if (iStateCode >= 478 && iStateCode <= 485)
                {
                    sState = "Iowa";
                }
                else if (iStateCode >= 486 && iStateCode <= 500)
                {
                    sState = "Missouri";
                }
                else if (iStateCode >= 501 && iStateCode <= 502)
                {
                    sState = "North Dakota";
                }
                else if (iStateCode >= 503 && iStateCode <= 504)
                {
                    sState = "South Dakota";
                }
                else if (iStateCode >= 505 && iStateCode <= 508)
                {
                    sState = "Nebraska";
                }
                else if (iStateCode >= 509 && iStateCode <= 515)
                {
                    sState = "Kansas";
                }
                else if (iStateCode >= 516 && iStateCode <= 517)
                {
                    sState = "Montana";
                }
                else if (iStateCode >= 518 && iStateCode <= 519)
                {
                    sState = "Idaho";
                }
                else if (iStateCode == 520)
                {
                    sState = "Wyoming";
                }
                else if ((iStateCode >= 521 && iStateCode <= 524) || (iStateCode >= 650 && iStateCode <= 653))
                {
                    sState = "Colorado";
                }
                else if (iStateCode == 525 || iStateCode == 585 || iStateCode == 648 || iStateCode == 649)
                {
                    // New Mexico is made of scattered single codes rather than one range. Its
                    // neighbours belong to other states: 526 is Arizona, 586 is the Guam branch
                    // and 650 is Colorado.
                    sState = "New Mexico";
                }
                else if (iStateCode >= 526 && iStateCode <= 527 || (iStateCode >= 600 && iStateCode <= 601) || (iStateCode >= 764 && iStateCode <= 765))
                {
                    sState = "Arizona";
                }
                else if (iStateCode >= 528 && iStateCode <= 529 || (iStateCode >= 646 && iStateCode <= 647))
                {
                    sState = "Utah";
                }
                else if ((iStateCode == 530) || (iStateCode == 680))
                {
                    sState = "Nevada";
                }
                else if (iStateCode >= 531 && iStateCode <= 539)
                {
                    sState = "Washington";
                }
                else if (iStateCode >= 540 && iStateCode <= 544)
                {
                    sState = "Oregon";
                }
                else if ((iStateCode >= 545 && iStateCode <= 573) || (iStateCode >= 602 && iStateCode <= 626))
                {
                    sState = "California";
                }
                else if (iStateCode == 574)
                {
                    sState = "Alaska";
                }
                else if ((iStateCode >= 575 && iStateCode <= 576) || (iStateCode >= 750 && iStateCode <= 751))
                {
                    sState = "Hawaii";
                }
                else if (iStateCode >= 577 && iStateCode <= 579)
                {
                    sState = "District of Columbia";
                }
                else if (iStateCode == 580)
                {
                    // This label differs from the one for 586 only by including the Virgin
                    // Islands, so the two codes must not be merged into one branch.
                    sState = "Virgin Islands, Guam, American Samoa, and the Philippine Islands";
                }
                else if ((iStateCode >= 581 && iStateCode <= 584) || (iStateCode >= 596 && iStateCode <= 599))
                {
                    sState = "Puerto Rico";
                }
                else if (iStateCode == 586)
                {
                    sState = "Guam, American Samoa, and the Philippine Islands";
                }
                else if (iStateCode >= 700 && iStateCode <= 728)
                {
                    // 728 is the last code of this range, and 729 moves on to the Enumeration at
                    // Entry branch below.
                    sState = "Railroad Board";
                }
                else if (iStateCode >= 729 && iStateCode <= 733)
                {
                    // This is the last branch and there is no final else. Every code from 1 to 799
                    // is matched somewhere above, so only codes of 1000 and more reach the end
                    // without a match. For example, "1000" and "12345" both return empty.
                    sState = "Enumeration at Entry (Mexico)";
                }
            }
            catch
            {
            }

            // The result is a place or agency name, "Not Issued", or an empty string.
            return sState;
        }
    }
}
