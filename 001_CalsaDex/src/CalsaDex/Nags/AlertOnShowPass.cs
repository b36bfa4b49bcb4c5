using System.Drawing;
using System.Windows.Forms;
using CalsaDex.lang;

namespace CalsaDex.Nags
{
    /// <summary>
    /// Asks before the vault shows its values in plain text; Yes shows them, No keeps them masked.
    /// With bShowBewareAlert set (first install) it is a notice with one button.
    /// </summary>
    public class AlertOnShowPass : Form
    {
        public static bool bShowBewareAlert;

        public AlertOnShowPass()
        {
            Text = cResourceManager.LoadString("IAlert");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(330, 100);
            Button btnYes = new Button { Text = cResourceManager.LoadString("btnYes"), DialogResult = DialogResult.Yes, Location = new Point(150, 60) };
            Button btnNo = new Button { Text = cResourceManager.LoadString("btnNo"), DialogResult = DialogResult.No, Location = new Point(240, 60) };
            Controls.Add(new Label { Text = cResourceManager.LoadString("_ShowPasswords") + "?", Location = new Point(12, 15), AutoSize = true });
            Controls.Add(btnYes);
            Controls.Add(btnNo);
            CancelButton = btnNo;
            btnNo.Visible = !bShowBewareAlert;
            bShowBewareAlert = false;
        }
    }
}
