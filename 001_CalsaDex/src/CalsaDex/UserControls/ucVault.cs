/*
 * Hosts a personal vault control beneath a header with a title and a description label. The
 * constructor builds the designer layout, applies application fonts, then adjusts the inner
 * vault's panels to fit this control and loads localized header text. Any failure during these
 * steps is logged and ends the remaining adjustments. InitControl is called later to refresh the
 * vault's data and to find the hosting main form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using ElreTia;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace CalsaDex.UserControls
{
    /// <summary>
    /// cVault Handler
    /// </summary>
    public partial class ucVault : UserControl
    {
        /// <summary>
        /// Left null by the constructor and filled on the first InitControl call from Parent.
        /// </summary>
        private frmMains oMainFrm = null;
        private cUtility oUtility = null;
        #region Constructor
        public ucVault()
        {
            TwZcDvTeptn5qH3Tjxaw.iGbp2iTeBD3QcQNq4oyG.KcaTdrT2pFd();
            oMainFrm = null;
            oUtility = null;

            try
            {
                // Must run first, because the font, layout and text steps below use the controls
                // it creates.
                InitializeComponent();
                this.setFonts();
                oVault.pnlMain.Location = new System.Drawing.Point(30, oVault.pnlMain.Location.Y);
                oVault.pnlMain.Size = new System.Drawing.Size(745, 300);
                oVault.pnlNameBar.Location = new System.Drawing.Point(oVault.pnlNameBar.Location.X, oVault.pnlNameBar.Location.Y + 3);
                oVault.pnlNameBar.Size = new System.Drawing.Size(oVault.pnlNameBar.Width, 76);
                // The grid width is set before the next line, which computes the info panel's
                // height from it.
                oVault.PvGvDetails.Size = new Size(740, 203);
                // With the grid 740 wide, the height is 740 - 670 = 70.
                oVault.pInfoPanel.Size = new Size(740, oVault.PvGvDetails.Size.Width - 670);
                // Places the info panel 5 pixels left of the grid and 4 pixels below it, at the
                // grid's top plus 203 plus 4.
                oVault.pInfoPanel.Location = new System.Drawing.Point(oVault.PvGvDetails.Location.X - 5, oVault.PvGvDetails.Location.Y + oVault.PvGvDetails.Size.Height + 4);
                // Aligns the checkbox vertically with the information label while keeping its own
                // horizontal position.
                oVault.PvChkShowPwd.Location = new System.Drawing.Point(oVault.PvChkShowPwd.Location.X, oVault.PvLblInformation.Location.Y);               
                oVault.lblLocation.Width = 685;
                setUCLanguageSupport();
            }
            catch(Exception oEx)
            {
                cGlobal.Logger.WriteLog(cMGCcLTn6CnneXGbCHKn.rp2ypFTnXnVci03d146l.i1RTn12l1QK(55010) + oEx.Message);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Language Support for vault User Control
        /// </summary>
        private void setUCLanguageSupport()
        {
            // If loading a string fails, the error is swallowed and the designer's English text
            // stays.
            try
            {
                Label13.Text = CalsaDex.lang.cResourceManager.LoadString("pIdentityVault");
                lblVault.Text = CalsaDex.lang.cResourceManager.LoadString("pMyPersonalVault");
            }
            catch (Exception) { }
        }

        /// <summary>
        /// To load the Font Styles of the respective Controls
        /// </summary>
        public void setFonts()
        { 
            // Public, so fonts can be applied again after the constructor.
            try
            {
                lblVault.Font = cGlobal.AppFontBigRegular;
                Label13.Font = cGlobal.AppFontMoreBigBold;
            }
            catch (Exception)
            { }
        }

        public void InitControl()
        {
            if (oVault != null)
            { oVault.f_RefreshData(); }
            
            // If Parent is null, the cast gives null, so a later call tries again.
            if (oMainFrm == null)
                oMainFrm = (frmMains)Parent;
        }

        private void SetRoundedRegion()
        {
                GraphicsPath path = new GraphicsPath();
                path.StartFigure();
                path.AddArc(new Rectangle(0, 0, 8, 8), 180, 90);
                path.AddLine(35, 0, this.Width - 8, 0);
                path.AddArc(new Rectangle(this.Width - 8, 0, 8, 8), -90, 90);
                path.AddLine(this.Width, 10, this.Width, this.Height - 8);
                path.AddArc(new Rectangle(this.Width - 9, this.Height - 8, 8, 8), 1, 90);
                path.AddLine(this.Width - 10, this.Height, 8, this.Height);
                path.AddArc(new Rectangle(1, this.Height - 8, 8, 8), 90, 90);
                path.CloseFigure();
                this.Region = new System.Drawing.Region(path);
                SolidBrush sb = new SolidBrush(Color.Black);
                Pen pen = new Pen(sb, 4);
                pen.Dispose();
                path.Dispose();
            
        }
        #endregion // Methods
    }
}
