/*
 * Declares a static flag that starts false, delegate signatures for the form, and a handler that
 * moves focus on once the place of birth has been validated.
 */
using System.Windows.Forms;
using System.ServiceModel;

namespace CalsaDex
{
    public partial class frmPersonalInformationWizard : System.Windows.Forms.Form
    {
        public static bool cShowThirdTab;

        static frmPersonalInformationWizard()
        {
            cShowThirdTab = false;
        }

        public delegate void CallService(CalsaDex.AIPRegistration.cUser oUser);
        public delegate void delPvRemoveRow();

        private delegate bool delSetBoolean(bool val);
        private delegate bool delForBeginEdit(bool selectAll);

        private void OnPlaceOfBirthValidated()
        {
            // Moves forward to the next tab stop after the active control, including controls
            // nested in containers, and wraps to the first one when at the end.
            SelectNextControl(ActiveControl, true, true, true, true);
        }
    }
}
