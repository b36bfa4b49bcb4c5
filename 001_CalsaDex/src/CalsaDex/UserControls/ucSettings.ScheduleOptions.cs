/*
 * Holds the schedule and exclusion-list handlers of the settings control. The schedule radio
 * handlers set which of the time picker, date picker and day group are enabled, clear the seven
 * day boxes, and reset the time to now. Every schedule input handler finishes by enabling the
 * schedule button, so any edit marks the schedule as changed. The exclusion grid handlers enable
 * or trigger row removal, and IsProtectedRow marks rows by their path-type value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Security.Principal;
using System.ServiceProcess;
using System.Windows.Forms;
using Microsoft.Win32.TaskScheduler;

using ElreTia;
using ElreTia.DTO;

using Task = Microsoft.Win32.TaskScheduler.Task;

namespace CalsaDex.UserControls
{
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public partial class ucSettings : UserControl
    {
        #region DELEGATE

        public delegate void delExclusionlist_gvExclusionRemoveRow();
        private delegate bool delBoolCallback(bool val);

        #endregion DELEGATE

        #region Radio option

        /// <summary>
        /// When rbDaily is checked, only the time picker stays usable, all seven day boxes are
        /// cleared and the time resets to now. After that, whatever the radio state, rbRandom and
        /// rbNoOption are re-enabled and the schedule button is turned on.
        /// </summary>
        private void radioSelectionForSchedule(object sender, EventArgs e)
        {
            try
            {
                if (rbDaily.Checked == true)
                {
                    grpDays.Enabled = false;
                    dtpScheduleDate.Enabled = false;
                    dtpScheduleTime.Enabled = true;

                    chkSunday.Checked = false;
                    chkSaturday.Checked = false;
                    chkFriday.Checked = false;
                    chkThursday.Checked = false;
                    chkWednesday.Checked = false;
                    chkTuesday.Checked = false;
                    chkMonday.Checked = false;

                    dtpScheduleTime.Value = DateTime.Now;
                }

                rbRandom.Enabled = true;
                rbNoOption.Enabled = true;

                SetScheduleButtonEnabled(true);
            }
            catch (Exception ex)
            {
                // Failures are only logged, so an error partway through leaves the controls partly
                // updated instead of stopping the form.
                oLogger.WriteLog("Schedule Option", ex.Message);
            }
        }

        /// <summary>
        /// Daily option: the picker and grpDays are enabled and dtpScheduleDate is disabled, so only
        /// the time matters and the seven day boxes are cleared.
        /// </summary>
        private void scheduleOptionDaily(object sender, EventArgs e)
        {
            try
            {
                if (rbWeekly.Checked == true)
                {
                    dtpScheduleTime.Enabled = true;
                    grpDays.Enabled = true;
                    dtpScheduleDate.Enabled = false;

                    dtpScheduleTime.Value = DateTime.Now;

                    // The day boxes start cleared, so the user picks the weekly days again each
                    // time this state is entered.
                    chkSunday.Checked = false;
                    chkSaturday.Checked = false;
                    chkFriday.Checked = false;
                    chkThursday.Checked = false;
                    chkWednesday.Checked = false;
                    chkTuesday.Checked = false;
                    chkMonday.Checked = false;

                    dtpScheduleTime.Value = DateTime.Now;
                }

                rbRandom.Enabled = true;
                rbNoOption.Enabled = true;

                SetScheduleButtonEnabled(true);
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("Schedule Option", ex.Message);
            }
        }

        private void scheduleOptionWeekly(object sender, EventArgs e)
        {
            try
            {
                // With rbNoSchedule checked, every schedule input is disabled and all days are
                // cleared, so no time or day selection carries over.
                if (rbNoSchedule.Checked == true)
                {
                    dtpScheduleTime.Enabled = false;
                    dtpScheduleDate.Enabled = false;
                    grpDays.Enabled = false;

                    chkSunday.Checked = false;
                    chkSaturday.Checked = false;
                    chkFriday.Checked = false;
                    chkThursday.Checked = false;
                    chkWednesday.Checked = false;
                    chkTuesday.Checked = false;
                    chkMonday.Checked = false;

                    dtpScheduleTime.Value = DateTime.Now;
                }

                // This handler disables rbRandom and rbNoOption on every call, whether or not
                // rbNoSchedule is checked. The other two handlers enable them instead.
                rbRandom.Enabled = false;
                rbNoOption.Enabled = false;

                SetScheduleButtonEnabled(true);
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("Schedule Option", ex.Message);
            }
        }

        /// <summary>
        /// Time and day edits store nothing here; they only enable the schedule button to show that
        /// something changed.
        /// </summary>
        private void autoskedTime(object sender, EventArgs e)
        {
            SetScheduleButtonEnabled(true);
        }

        private void autoScanDayCB(object sender, EventArgs e)
        {
            SetScheduleButtonEnabled(true);
        }

        #endregion Radio option

        #region Exclusion list grid

        private void excludeFolders_gvExclusion_ItemClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only a click in column index 2 enables the remove button. A null CurrentCell
                // throws, and the catch below logs it.
                if (gvExclusionlist.CurrentCell.ColumnIndex == 2)
                {
                    enableDisableExcludedListBtn(true);
                }
            }
            catch (Exception ex)
            {
                oLogger.WriteLog("Exclusion List Grid", ex.Message);
            }
        }

        private void btnRemoveFromList_Click(object sender, EventArgs e)
        {
            // The button reuses the grid's row-deleting handler and passes null event arguments,
            // so button and grid deletes share one path.
            myGridView_UserDeletingRow(sender, null);
        }

        #endregion Exclusion list grid

        #region Miscellaneous

        /// <summary>
        /// A row is protected when its path-type value is nonzero: 0 gives false and 1 gives true.
        /// Field&lt;long&gt; throws on a DBNull value.
        /// </summary>
        private static bool IsProtectedRow(DataRow row) => row.Field<long>(SettingsDTO.LNG_PATHTYPE) != 0;

        #endregion Miscellaneous
    }
}
