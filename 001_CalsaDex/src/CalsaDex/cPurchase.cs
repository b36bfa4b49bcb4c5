using System.Diagnostics;
using System.Windows.Forms;
using CalsaDex.lang;
using ElreTia;

namespace CalsaDex
{
    /// <summary>
    /// Purchase prompt on closing an unregistered copy: Cancel closes the program, Abort keeps it
    /// open; Buy opens the purchase page and keeps it open.
    /// </summary>
    public class cPurchase : Form
    {
        public cPurchase()
        {
            Text = cGlobal.GetProductName();
            ClientSize = new System.Drawing.Size(400, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Label lblMessage = new Label { Text = cResourceManager.LoadString("lgNagWarningDayOne4") };
            Button btnBuy = new Button { Text = cResourceManager.LoadString("btnBuyNow"), DialogResult = DialogResult.Abort };
            Button btnClose = new Button { Text = cResourceManager.LoadString("strBtnClose"), DialogResult = DialogResult.Cancel };
            lblMessage.SetBounds(12, 12, 376, 50);
            btnBuy.SetBounds(176, 72, 100, 28);
            btnClose.SetBounds(288, 72, 100, 28);
            btnBuy.Click += (s, e) => Process.Start(cGlobal.BuildUrl(cGlobal.Pn2wMTs2jp, "/purchase.php"));
            Controls.AddRange(new Control[] { lblMessage, btnBuy, btnClose });
        }
    }
}
