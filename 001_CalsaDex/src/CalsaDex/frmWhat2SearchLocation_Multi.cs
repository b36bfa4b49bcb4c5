using System.Windows.Forms;
using ElreTia;

namespace CalsaDex
{
    /// <summary>
    /// Hosts ucWhat2SearchLocation_Multi, which saves the chosen locations and closes this form.
    /// </summary>
    public class frmWhat2SearchLocation_Multi : Form
    {
        public frmWhat2SearchLocation_Multi()
        {
            UserControls.ucWhat2SearchLocation_Multi oLocation = new UserControls.ucWhat2SearchLocation_Multi();
            this.ClientSize = oLocation.Size;
            oLocation.Dock = DockStyle.Fill;
            this.Controls.Add(oLocation);
            this.Text = cGlobal.GetProductName();
        }
    }
}
