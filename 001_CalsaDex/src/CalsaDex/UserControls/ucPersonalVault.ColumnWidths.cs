/*
 * Sets fixed pixel widths in four size steps on the vault grid's fourth and fifth columns, and
 * starts editing the grid's current cell. Each width helper writes a single column by position, so
 * both must be called to resize the pair together.
 */
using ElreTia;
using Microsoft.Win32.TaskScheduler;
using System.Windows.Forms;

namespace CalsaDex.UserControls
{
    public partial class ucPersonalVault : UserControl
    {
        /// <summary>
        /// Values run from 0 to 8 in declared order, so enumVaultInformation is 3 and
        /// enumVaultInfoHidden is 4, the same positions the width setters below use directly.
        /// </summary>
        public enum enumVaultGridColumns
        {
            enumVaultDelete,
            enumVaultCheckbox,
            enumVaultName,
            enumVaultInformation,
            enumVaultInfoHidden,
            enumVaultID,
            enumVaultLocation,
            enumVaultSource,
            enumPKID
        }

        public delegate void delPvRemoveRow();

        private void BeginVaultGridEdit()
        {
            // Passing true selects the whole cell text once editing begins, and focus then moves
            // to the grid so typing goes into that cell.
            PvGvDetails.BeginEdit(true);
            PvGvDetails.Focus();
        }

        private delegate bool delAdvVaultProgress(bool val);
        private void SetInfoHiddenColumnWidthSmall()
        {
            // Widths grow from 165 through 180 and 402 to 417 pixels, with equal values for both
            // columns at each step.
            PvGvDetails.Columns[4].Width = 165;
        }
        private void SetInformationColumnWidthSmall()
        {
            PvGvDetails.Columns[3].Width = 165;
        }
        private void SetInfoHiddenColumnWidthMedium()
        {
            PvGvDetails.Columns[4].Width = 180;
        }
        private void SetInformationColumnWidthMedium()
        {
            PvGvDetails.Columns[3].Width = 180;
        }
        private void SetInfoHiddenColumnWidthLarge()
        {
            PvGvDetails.Columns[4].Width = 402;
        }
        private void SetInformationColumnWidthLarge()
        {
            PvGvDetails.Columns[3].Width = 402;
        }
        private void SetInfoHiddenColumnWidthExtraLarge()
        {
            PvGvDetails.Columns[4].Width = 417;
        }
        private void SetInformationColumnWidthExtraLarge()
        {
            PvGvDetails.Columns[3].Width = 417;
        }
    }
}
