/*
 * Holds ten named string values, each equal to its own field name, which the static constructor
 * sets before any code reads them.
 */
namespace CalsaDex.Other
{
    class cDefaults
    {
        /// <summary>
        /// These fields are public and not readonly, so any code can reassign them after the static
        /// constructor has run.
        /// </summary>
        public static string LEAVE_POPUP;
        public static string OPEN_SITE;
        public static string OPEN_SITE_AND_CLOSE;
        public static string SELECT_PAYMENT;
        public static string GO_BACK_SCROLLING_WINDOW;
        public static string GO_BACK_POPUP_WINDOW;
        public static string CLOSE_POPUP;
        public static string START_PAY;
        public static string POPUP_PENDING_VERIFY;
        public static string CLOSE_POPUP_IF_EXISTS;

        /// <summary>
        /// Runs once, before the first access to any field of this class.
        /// </summary>
        static cDefaults()
        {
            LEAVE_POPUP = "LEAVE_POPUP";
            OPEN_SITE = "OPEN_SITE";
            OPEN_SITE_AND_CLOSE = "OPEN_SITE_AND_CLOSE";
            SELECT_PAYMENT = "SELECT_PAYMENT";
            GO_BACK_SCROLLING_WINDOW = "GO_BACK_SCROLLING_WINDOW";
            GO_BACK_POPUP_WINDOW = "GO_BACK_POPUP_WINDOW";
            CLOSE_POPUP = "CLOSE_POPUP";
            START_PAY = "START_PAY";
            POPUP_PENDING_VERIFY = "POPUP_PENDING_VERIFY";
            CLOSE_POPUP_IF_EXISTS = "CLOSE_POPUP_IF_EXISTS";
        }
    }
}
