using ElreTia;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace CalsaDex
{
	public partial class frmPersonalInformationWizard : Form
	{
		private void dgvPersonalInfo_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				bool flag = this.dgPersonalInformationKeywords.Columns[e.ColumnIndex].Name == "Column1";
				if (flag)
				{
					flag = (this.dgPersonalInformationKeywords.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null);
					if (flag)
					{
                        ((DataGridViewImageButtonAddCell)this.dgPersonalInformationKeywords.Rows[e.RowIndex].Cells[0]).Enabled = false;
						((DataGridViewImageButtonAddCell)this.dgPersonalInformationKeywords.Rows[e.RowIndex].Cells[0]).ButtonState = PushButtonState.Disabled;
					}
					else
					{
                        ((DataGridViewImageButtonAddCell)this.dgPersonalInformationKeywords.Rows[e.RowIndex].Cells[0]).Enabled = true;
						((DataGridViewImageButtonAddCell)this.dgPersonalInformationKeywords.Rows[e.RowIndex].Cells[0]).ButtonState = PushButtonState.Normal;
					}
					this.dgPersonalInformationKeywords.Invalidate();
				}
			}
			catch (Exception ex)
			{
                this.mLogger.WriteLog("v1e_CellContentClick - ", ex.Message);
			}
		}

		private void dgvPersonalInfo_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			this.UpdateCellState(this.dgPersonalInformationKeywords, e.RowIndex, e.ColumnIndex, PushButtonState.Pressed);
		}

		private void dgvPersonalInfo_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			this.UpdateCellState(this.dgPersonalInformationKeywords, e.RowIndex, e.ColumnIndex, PushButtonState.Hot);
		}

		private void dgvPersonalInfo_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
		{
			this.UpdateCellState(this.dgPersonalInformationKeywords, e.RowIndex, e.ColumnIndex, PushButtonState.Normal);
		}

		private void dgvPersonalInfo_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
		{
			this.UpdateCellState(this.dgPersonalInformationKeywords, e.RowIndex, e.ColumnIndex, PushButtonState.Normal);
		}

		private void UpdateCellState(DataGridView sender, int iRow, int iColumn, PushButtonState newState)
		{
			try
			{
				bool flag = iRow > -1 && iColumn > -1;
				if (flag)
				{
					flag = this.dgPersonalInformationKeywords.Columns[iColumn].GetType().Equals(typeof(DataGridViewImageButtonAddColumn));
					if (flag)
					{
						DataGridViewImageButtonCell dataGridViewImageButtonCell = (DataGridViewImageButtonCell)this.dgPersonalInformationKeywords.Rows[iRow].Cells[iColumn];
						flag = dataGridViewImageButtonCell.Enabled;
						if (flag)
						{
							dataGridViewImageButtonCell.ButtonState = newState;
						}
					}
				}
			}
			catch (Exception ex)
			{
				this.mLogger.WriteLog("UpdateCellState: ", ex.Message);
			}
		}

		private void dgvPersonalInfo_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				bool flag = e.RowIndex > -1 && e.ColumnIndex > -1;
				if (flag)
				{
					flag = this.dgPersonalInformationKeywords.Columns[e.ColumnIndex].GetType().Equals(typeof(DataGridViewImageButtonAddColumn));
					if (flag)
					{
						DataGridViewImageButtonCell dataGridViewImageButtonCell = (DataGridViewImageButtonCell)this.dgPersonalInformationKeywords.Rows[e.RowIndex].Cells[e.ColumnIndex];
                        flag = ((DataGridViewImageButtonAddCell)this.dgPersonalInformationKeywords.Rows[e.RowIndex].Cells[0]).DeleteState;
						if (flag)
						{
							flag = (cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("strDeleteDataQuestion"), cGlobal.GetProductName(), cMessageBox.CMButtons.YesNo, cMessageBox.CMIcon.Question, this) == DialogResult.Yes);
							if (flag)
							{
								ElreTia.cData cData = new cData();
								try
								{
									flag = !cData.OpenDatabase();
									if (!flag)
									{
										flag = cData.IsTableExists("tblPersonalInformation");
										if (flag)
										{
											flag = (this.dgPersonalInformationKeywords.Rows[e.RowIndex].Cells[2].Tag != null);
											if (flag)
											{
												flag = !string.IsNullOrEmpty(Convert.ToString(this.dgPersonalInformationKeywords.Rows[e.RowIndex].Cells[2].Tag));
												if (flag)
												{
													int num = Convert.ToInt32(this.dgPersonalInformationKeywords.Rows[e.RowIndex].Cells[2].Tag);
													string commandText = "DELETE FROM tblPersonalInformation WHERE DataID=" + num;
													cData.oSQLitecommand.CommandText = commandText;
													cData.oSQLitecommand.ExecuteNonQuery();
												}
											}
										}
									}
								}
								catch (Exception ex)
								{
									this.mLogger.WriteLog("v1e_CellValueChanged", ex.Message);
								}
								finally
								{
									flag = (cData != null);
									if (flag)
									{
										flag = (cData.oSQLiteConnection != null);
										if (flag)
										{
											flag = (cData.oSQLiteConnection.State == ConnectionState.Open);
											if (flag)
											{
												cData.oSQLiteConnection.Close();
											}
										}
										cData.Dispose();
										cData = null;
									}
								}
								this.dgPersonalInformationKeywords.Rows.RemoveAt(e.RowIndex);
								flag = (this.dgPersonalInformationKeywords.RowCount == 0);
								if (flag)
								{
                                    this.btnMarkAsSensitive.Enabled = false;
                                    this.btnMarkAsSensitive.LeftImage = CalsaDex.Properties.Resources.back_main_left;
                                    this.btnMarkAsSensitive.RightImage = CalsaDex.Properties.Resources.back_main_right;
                                    this.btnMarkAsSensitive.MiddleImage = CalsaDex.Properties.Resources.back_main_middle;
                                    this.btnMarkAsSensitive.Refresh();
									this.btnMarkAsSensitive.Invalidate();
								}
							}
						}
					}
				}
			}
			catch (Exception ex2)
			{
				this.mLogger.WriteLog("v1e_CellValueChanged", ex2.Message);
			}
		}

		private void dgvPersonalInfo_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			try
			{
                this.btnMarkAsSensitive.Enabled = true;
                this.btnMarkAsSensitive.LeftImage = CalsaDex.Properties.Resources.button_main_left;
                this.btnMarkAsSensitive.RightImage = CalsaDex.Properties.Resources.button_main_right;
                this.btnMarkAsSensitive.MiddleImage = CalsaDex.Properties.Resources.button_main_middle;
                this.btnMarkAsSensitive.Refresh();
			}
			catch
			{
			}
			try
			{
				bool flag = this.dgPersonalInformationKeywords.Rows[e.RowIndex].Cells.Count == 4;
				if (flag)
				{
					flag = !this.dgPersonalInformationKeywords.Rows[e.RowIndex].IsNewRow;
					if (flag)
					{
                        ((DataGridViewImageButtonAddCell)this.dgPersonalInformationKeywords.Rows[e.RowIndex].Cells[0]).LoadOtherImages(CalsaDex.Properties.Resources.icon_delete, CalsaDex.Properties.Resources.icon_delete, CalsaDex.Properties.Resources.icon_delete);
					}
					else
					{
						this.dgPersonalInformationKeywords[1, e.RowIndex].Value = CalsaDex.lang.cResourceManager.LoadString("strEnterValueHint");
					}
				}
			}
			catch (Exception ex)
			{
				this.mLogger.WriteLog("v1e_RowsAdded", ex.Message);
			}
		}

		public void CallPvGvbeginEdit()
		{
			try
			{
				this.dgPersonalInformationKeywords.BeginEdit(true);
			}
			catch (Exception ex)
			{
				this.mLogger.WriteLog("CallPvGvbeginEdit", ex.Message);
			}
		}

		private void RemoveRow(int Index)
		{
			try
			{
				this.dgPersonalInformationKeywords.Rows.RemoveAt(Index);
			}
			catch (Exception ex)
			{
				this.mLogger.WriteLog("RemoveRow", ex.Message);
			}
		}

		private void RemovePendingRow()
		{
			try
			{
				bool flag = this.mButtonClicked != DialogResult.Cancel;
				if (!flag)
				{
					flag = (this.mCurrentRowIndex >= 0);
					if (flag)
					{
						flag = !this.mIsEditing;
						if (flag)
						{
							this.mIsEditing = true;
							this.dgPersonalInformationKeywords.Rows.RemoveAt(this.mCurrentRowIndex);
						}
						this.mCurrentRowIndex = -1;
						this.mIsEditing = false;
					}
					this.mButtonClicked = DialogResult.None;
				}
			}
			catch (Exception ex)
			{
				this.mLogger.WriteLog("frmPersonalInformationWizard_FormClosed", ex.Message);
			}
		}

		private void txtBirthDate_Validating(object sender, CancelEventArgs e)
		{
			this.IsNotNullEmail((TextBox)sender, CalsaDex.lang.cResourceManager.LoadString("strEnterBirthDate"));
		}

		private void txtPlaceOfBirth_Validating(object sender, CancelEventArgs e)
		{
			bool flag = !this.IsNotNullEmail((TextBox)sender, CalsaDex.lang.cResourceManager.LoadString("strEnterPlaceofBirth"));
			if (!flag)
			{
				this.OnPlaceOfBirthValidated();
			}
		}

		private void m_flowlayoutpanel_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.DrawLine(new Pen(new SolidBrush(Color.FromArgb(226, 227, 234))), 0, 0, 0, this.pnlKeywords.Height);
			e.Graphics.DrawLine(new Pen(new SolidBrush(Color.FromArgb(171, 173, 179))), 0, 0, this.pnlKeywords.Width, 0);
			e.Graphics.DrawLine(new Pen(new SolidBrush(Color.FromArgb(219, 223, 230))), this.pnlKeywords.Width - 1, 0, this.pnlKeywords.Width - 1, this.pnlKeywords.Height);
			e.Graphics.DrawLine(new Pen(new SolidBrush(Color.FromArgb(227, 233, 239))), 0, this.pnlKeywords.Height - 1, this.pnlKeywords.Width, this.pnlKeywords.Height - 1);
		}

		private void txtValue_KeyPress(object sender, KeyPressEventArgs e)
		{
			bool flag = cGlobal.IsSpecialCharKey(e.KeyChar);
			if (flag)
			{
				e.Handled = true;
			}
		}

		private void cboText_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				bool flag = e.KeyChar == '\b' || e.KeyChar == (char)3 || e.KeyChar == (char)22;
				if (!flag)
				{
					flag = (this.cmbPersonalInfoSensitive.Text != null);
					if (flag)
					{
						string itemKey = ((DataRowView)this.cmbPersonalInfoSensitive.Items[this.cmbPersonalInfoSensitive.SelectedIndex]).Row.ItemArray[0].ToString();
						switch (itemKey)
						{
						case "strCountry":
							this.vA6GezCXZUe.MaxLength = 20;
							break;
						case "strHomeCity":
							this.vA6GezCXZUe.MaxLength = 100;
							break;
						case "strUSCity":
							this.vA6GezCXZUe.MaxLength = 20;
							break;
						case "strUStreet":
							this.vA6GezCXZUe.MaxLength = 50;
							flag = cGlobal.IsSpecialCharKey(e.KeyChar);
							if (flag)
							{
								e.Handled = true;
							}
							break;
						case "strForeignStreet":
							this.vA6GezCXZUe.MaxLength = 100;
							flag = cGlobal.IsSpecialCharKey(e.KeyChar);
							if (flag)
							{
								e.Handled = true;
							}
							break;
						case "strForeignCity":
						case "strRegion":
							this.vA6GezCXZUe.MaxLength = 50;
							flag = cGlobal.IsNumberKey(e.KeyChar);
							if (!flag)
							{
								e.Handled = true;
							}
							break;
						case "strZip":
							this.vA6GezCXZUe.MaxLength = 20;
							flag = cGlobal.IsNumberKey(e.KeyChar);
							if (!flag)
							{
								e.Handled = true;
							}
							break;
						case "strPhone":
							this.vA6GezCXZUe.MaxLength = 12;
							break;
						case "strPassportNumber":
						case "strPassportPlace":
							this.vA6GezCXZUe.MaxLength = 50;
							break;
						case "strTravelDocumentNumber":
							this.vA6GezCXZUe.MaxLength = 75;
							break;
						case "strPermitNumber":
						case "strPermitDocumentPlace":
							this.vA6GezCXZUe.MaxLength = 100;
							break;
						default:
							this.vA6GezCXZUe.MaxLength = 200;
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				this.mLogger.WriteLog("cbo_KeyPress", ex.Message);
			}
		}

		private void m_tabcontrol_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				int selectedIndex = this.tabWizard.SelectedIndex;
				switch (selectedIndex)
				{
				case 0:
					this.btnNext.Enabled = true;
					this.btnNext.Selected = true;
					this.POfGdsFkyD1.Enabled = false;
					this.U5BGdM9rQoi.Enabled = false;
					break;
				case 1:
					this.btnNext.Enabled = false;
					this.POfGdsFkyD1.Enabled = true;
					this.POfGdsFkyD1.Selected = true;
					this.U5BGdM9rQoi.Enabled = false;
					break;
				case 2:
					this.btnNext.Enabled = false;
					this.POfGdsFkyD1.Enabled = false;
					this.U5BGdM9rQoi.Enabled = true;
					this.U5BGdM9rQoi.Selected = true;
					break;
				default:
					this.btnNext.Enabled = true;
					this.btnNext.Selected = true;
					this.POfGdsFkyD1.Enabled = false;
					this.U5BGdM9rQoi.Enabled = false;
					break;
				}
			}
			catch (Exception ex)
			{
				this.mLogger.WriteLog("m_tabcontrol_SelectedIndexChanged", ex.Message);
			}
		}

		private void txtFirstName_Validating(object sender, CancelEventArgs e)
		{
			bool flag = cGlobal.HasSpecialChar(this.txtPersonalInfoName.Text);
			if (flag)
			{
				cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("strCheckfirstname"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
				e.Cancel = true;
			}
		}

		private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("https://www.powerpointninja.com/Privacy/PrivacyPolicy.html");
		}

		private void frmPersonalInformationWizard_FormClosing(object sender, CancelEventArgs e)
		{
		}

		private void navigationButton1_Load(object sender, EventArgs e)
		{
		}

		private void m_tabcontrol_Load(object sender, EventArgs e)
		{
		}

		private void navigationButton2_Load(object sender, EventArgs e)
		{
		}

		private void panel1_Paint(object sender, PaintEventArgs e)
		{
		}

		private void m_bckgpnl_Load(object sender, EventArgs e)
		{
		}

		private void navigationButton1_Load_1(object sender, EventArgs e)
		{
		}

		private void panel2_Paint(object sender, PaintEventArgs e)
		{
		}

		private void btncontinue_Click(object sender, EventArgs e)
		{
			try
			{
				bool flag = this.IsNotNullEmail(this.FIIGeOb8Um3, CalsaDex.lang.cResourceManager.LoadString("strEnterValueHint")) && this.IsNotNullEmail(this.uQCGe7oxGAX, CalsaDex.lang.cResourceManager.LoadString("strEnterConfirmValueHint"));
				bool flag2 = flag;
				if (flag2)
				{
					flag2 = (this.FIIGeOb8Um3.Text != this.uQCGe7oxGAX.Text);
					if (flag2)
					{
						cMessageBox.Show(CalsaDex.lang.cResourceManager.LoadString("strConfirmErrorMessage"), cGlobal.GetProductName(), cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information, this);
						return;
					}
					else
					{
						this.tabWizard.SelectedIndex = 2;
					}
				}
				this.btnMarkAsSensitive.Text = CalsaDex.lang.cResourceManager.LoadString("strButtonFinish");
			}
			catch (Exception ex)
			{
				this.mLogger.WriteLog("btncontinue_Click: " + ex.Message);
			}
		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.DialogResult = DialogResult.Yes;
			base.Close();
		}

		private void label8_Click(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.tabWizard.SelectedIndex = 0;
		}

		private void label12_Click(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.tabWizard.SelectedIndex = 1;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
