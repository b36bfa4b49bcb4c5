using System.Windows.Forms;
using ElreTia;

namespace CalsaDex
{
    /// <summary>
    /// Hosts ucWhat2SearchLocation, which saves the chosen locations and closes this form.
    /// </summary>
    public class frmWhat2SearchLocation : Form
    {
        public frmWhat2SearchLocation()
        {
            UserControls.ucWhat2SearchLocation oLocation = new UserControls.ucWhat2SearchLocation();
            this.ClientSize = oLocation.Size;
            oLocation.Dock = DockStyle.Fill;
            this.Controls.Add(oLocation);
            this.Text = cGlobal.GetProductName();
        }
    }
}
