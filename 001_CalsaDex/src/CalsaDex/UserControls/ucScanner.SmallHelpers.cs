using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;
using ElreTia;

namespace CalsaDex.UserControls
{
	public partial class ucScanner : UserControl
	{
		private DataTable dtMaster = new DataTable();

		/// <summary>
		/// Every column but the check-box column is read only.
		/// </summary>
		private void UpdateDGVreadOnlyCells(ref cResultDataGridView grid)
		{
			foreach (DataGridViewColumn column in grid.Columns)
				column.ReadOnly = column.Index != 0;
		}

		private void cbSelectAll_CheckedChanged(object sender, EventArgs e)
		{
			foreach (DataGridView grid in ResultGrids.Where(g => g.Visible))
				foreach (DataGridViewRow row in grid.Rows)
					row.Cells[0].Value = cbxSelectAll.Checked;
			SelectedCountLbl.Text = TickedCount().ToString();
		}

		private CheckBox GetHeaderCheckbox()
		{
			return cbxSelectAll;
		}

		private void Scan_ScanInitialization(object sender, EventArgs e)
		{
			lblItemsFound.Text = string.Empty;
			pb_ItemsFound.Visible = false;
		}

		/// <summary>
		/// Notes one cleaned entry (id, source) in the log.
		/// </summary>
		private void WriteCleanLog(int nId, int nSource)
		{
			logger.WriteLog("Clean", nSource + ":" + nId);
		}

		private bool AddToScanLog(string sName, string sPath, string sAction)
		{
			logger.WriteLog(sName, sPath + " " + sAction);
			return true;
		}

		private int? GetScanCleanLog(int nSource)
		{
			return nSource;
		}

		private void UI_ShowCleanProgress(string sCaller, int nCurrent, int nTotal)
		{
			FRiG0eT789N.Text = sCaller;
			ShowFixProgress(nCurrent, nTotal);
		}

		private void ShowFixProgress(int nCurrent, int nTotal)
		{
			addRecord2File(nTotal, nCurrent);
			AmTGhIxnQ0t.Text = nCurrent + "/" + nTotal;
		}

		private void SetVisibilityForScanInProgressControls(bool bVisible)
		{
			q94GhltSqq7.Visible = bVisible;
		}

		private void BtnSetVisibilityForScannerControls(bool bVisible)
		{
			Scan_Result_btnGo.Visible = tV6G0XRmtSO.Visible = btnReScan.Visible = bVisible;
		}

		private void ShowFixStatusLabel(bool bVisible)
		{
			FRiG0eT789N.Visible = bVisible;
		}

		private static bool IsLocalFile(string sPath)
		{
			return !sPath.StartsWith(@"\\") && !new Uri(Path.GetFullPath(sPath)).IsUnc;
		}

		private bool IsFileExtNotSupported(string sFileName)
		{
			return !IsValidExtension(sFileName);
		}

		/// <summary>
		/// Starts a clean run; the handlers learn of it before any item is cleaned.
		/// </summary>
		private sealed class cScanning
		{
			public event EventHandler ScanInitialization;

			public void Scan_Start()
			{
				if (ScanInitialization != null)
					ScanInitialization(this, EventArgs.Empty);
			}
		}

		private static class utils
		{
			public enum WIN_VERSIONS { WINXP, WIN7, WIN8, WIN10 }
		}

		// Columns of the Internet Explorer result table.
		private static class cReg
		{
			public const string REG_COLUMN_TYPE = "Type", REG_COLUMN_SUBKEYVALUE = "SubKeyValue", REG_COLUMN_SUBKEY = "Website";
		}

		// Columns of the clean log of a browser.
		private static class Constants
		{
			public const string CON_COL_CPASSWORD = "Value", CON_COL_Application_Path = "Location", CON_COL_ID = "indexKey";
		}

		// Separators inside the composite ids of mail items.
		private static class seper5hQMOLtLf
		{
			public static string nQkJ5cZtun8doyv2P5sV() { return "|"; }
		}

		private static class seperator6Eweo9R6K
		{
			public static string zSmF6mGbVpALHuxw8Xv() { return ";"; }
		}

		// Writes the deletion log of a run with the scan clean logs.
		private static class logWriter
		{
			public static void logData(DataTable dt)
			{
				StoreScanCleanLog("ScanCleanLog", 3, dt);
			}
		}
	}
}
