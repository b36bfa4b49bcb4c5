using CodeVendor.Controls;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Web;
using System.Windows.Forms;

namespace CalsaDex.UserControls
{
    [ComVisible(true), PermissionSet(SecurityAction.Demand, Name="FullTrust")]
    public partial class ucSettings : UserControl
    {
        private IContainer components;
        private CustomPanel pnlMain;
        private CustomPanel pnlMenu;
        private cRadioButton rbGeneral;
        private cRadioButton rbLocations;
        private cRadioButton rbSearch;
        private cRadioButton rbSchedule;
        private cRadioButton rbAdvanced;
        private PictureBox picMenu;
        private cTab tabSettings;
        private TabPage tabPageGeneral;
        private PictureBox picGeneral;
        private cLinkLabel lnkGeneral;
        private cCheckBox chkGeneral;
        private cDataGridView dgvGeneral;
        private CustomPanel pnlGeneral;
        private cTab tabGeneralOptions;
        private TabPage tabPageGeneralOptions;
        private CustomPanel pnlGeneralOptions;
        private CustomPanel pnlGeneralOptionsInner;
        private cLabel lblGeneralOptions;
        private TabPage tabPageLocations;
        private PictureBox picLocations;
        private cLabel lblLocations;
        private CustomPanel pnlLocationButtons;
        private cMultiResButton btnAddLocation;
        private cMultiResButton btnRemoveLocation;
        private cLinkLabel lnkLocations;
        private cDataGridView dgvLocations;
        private TabPage tabPageSearch;
        private PictureBox picSearch;
        private CustomPanel pnlSearchButtons;
        private cMultiResButton btnAddSearch;
        private cMultiResButton btnRemoveSearch;
        private cLabel lblSearch;
        private CustomPanel pnlSearch;
        private Label lblSearchInfo;
        private Grouper grpSearchTypes;
        private cCheckBox chkSearchOption1;
        private cCheckBox chkSearchOption2;
        private cCheckBox chkSearchOption3;
        private CheckBox chkSearchOption4;
        private CheckBox chkSearchOption5;
        private cCheckBox chkSearchOption6;
        private cCheckBox chkSearchOption7;
        private cCheckBox chkSearchOption8;
        private GroupBox grpCustomSearch;
        private cDataGridView dgvCustomSearch;
        private cLabel lblCustomSearch;
        private cLabel lblExclusions;
        private cDataGridView dgvExclusions;
        private TabPage tabPageSchedule;
        private PictureBox picSchedule;
        private cLabel lblSchedule;
        private Label lblScheduleInfo;
        private Grouper grpScheduleDays;
        private CheckBox chkSunday;
        private CheckBox chkMonday;
        private CheckBox chkTuesday;
        private CheckBox chkWednesday;
        private CheckBox chkThursday;
        private CheckBox chkFriday;
        private CheckBox chkSaturday;
        private Grouper grpScheduleFrequency;
        private RadioButton rbFrequency1;
        private RadioButton rbFrequency2;
        private RadioButton rbFrequency3;
        private RadioButton rbFrequency4;
        private RadioButton rbFrequency5;
        private Label lblFrequency;
        private CustomPanel pnlScheduleButtons;
        private cMultiResButton btnSaveSchedule;
        private RadioButton rbScheduleOn;
        private RadioButton rbScheduleOff;
        private cLabel lblStartDate;
        private cLabel lblStartTime;
        private DateTimePicker dtpStartDate;
        private DateTimePicker dtpStartTime;
        private Label lblScheduleNote;
        private cLabel lblScheduleStatus;
        private TabPage tabPageAdvanced;
        private PictureBox picAdvanced;
        private Grouper grpAdvanced;
        private cLabel lblAdvancedOption1;
        private cCheckBox chkAdvancedOption1;
        private cCheckBox chkAdvancedOption2;
        private cLabel lblAdvancedOption2;
        private cCheckBox chkAdvancedOption3;
        private cLabel lblAdvancedOption3;
        private cCheckBox chkAdvancedOption4;
        private cLabel lblAdvancedOption4;
        private cLabel lblAdvanced;
        private GroupBox grpReportFolder;
        private CustomPanel pnlAdvancedButtons;
        private cMultiResButton btnBrowseFolder;
        private cLabel lblReportFolder;
        private FolderBrowserDialog folderBrowserDialog;
        private Timer timer;
        private cLabel lblReportFolderPath;
        private cLabel lblStatus;
        private cMultiResButton btnApply;
        private cLinkLabel lnkHelp;
        private cMultiResButton btnReset;
        private cCheckBox chkOption1;
        private cLabel lblOption1;
        private cCheckBox chkOption2;
        private ElreTia.cLogger logger;
        private int selectedRowIndex;
        private int selectedColumnIndex;
        private bool isLoading;
        private bool isDirty;
        private bool isInitialized;
        private ContextMenu contextMenu;
        private bool isEditing;
        private frmMains mainForm;
        private cUtility utility;
        private u9ZJQ2oQTfAA1eAo9w6.hN68QnorjdpIK73RBlp settings;
        private bool isSaving;
        private bool isCancelled;
        private DialogResult dialogResult;
        private int currentIndex;
        private DataGridViewCellCancelEventArgs cellCancelEventArgs;

        [DllImport("User32.dll", EntryPoint="FindWindow")]
        private static extern int FindWindow(string className, string windowName);

        protected override void Dispose(bool disposing)
        {
            bool c;
            if (disposing)
            {
                c = this.components == null;
            }
            else
            {
                c = true;
            }
            bool flag = c;
            if (!flag)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
