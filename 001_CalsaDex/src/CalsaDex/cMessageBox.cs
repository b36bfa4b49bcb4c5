namespace ElreTia
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The program's modal message box. With showApplyToAll it also offers an "apply to all" box,
    /// whose state is left in bApplyToAll after every Show.
    /// </summary>
    public class cMessageBox : Form
    {
        public enum CMButtons
        {
            OK,
            OKCancel,
            YesNo,
            YesNoCancel
        }

        public enum CMIcon
        {
            Information,
            Question,
            Stop,
            Error
        }

        public static bool bApplyToAll;

        private readonly CheckBox chkApplyToAll = new CheckBox { Text = "Apply to all", AutoSize = true };

        /// <summary>
        /// okText, when not empty, replaces the first button's caption.
        /// </summary>
        public static DialogResult Show(string text, string caption, CMButtons buttons, CMIcon icon, IWin32Window owner = null, bool showApplyToAll = false, string okText = "")
        {
            using (cMessageBox box = new cMessageBox(text, caption, buttons, icon, showApplyToAll, okText))
            {
                DialogResult result = box.ShowDialog(owner);
                bApplyToAll = box.chkApplyToAll.Checked;
                return result;
            }
        }

        private cMessageBox(string text, string caption, CMButtons buttons, CMIcon icon, bool showApplyToAll, string okText)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Icon sysIcon = icon == CMIcon.Information ? SystemIcons.Information : icon == CMIcon.Question ? SystemIcons.Question : SystemIcons.Error;
            Controls.Add(new PictureBox { Image = sysIcon.ToBitmap(), Bounds = new Rectangle(12, 12, 32, 32) });
            Size textSize = TextRenderer.MeasureText(text, Font, new Size(400, 0), TextFormatFlags.WordBreak);
            Controls.Add(new Label { Text = text, Bounds = new Rectangle(new Point(56, 12), textSize + new Size(8, 4)) });
            int y = Math.Max(44, 16 + textSize.Height) + 12;
            if (showApplyToAll)
            {
                chkApplyToAll.Location = new Point(56, y);
                Controls.Add(chkApplyToAll);
                y += 28;
            }
            DialogResult[] results = buttons == CMButtons.OK ? new[] { DialogResult.OK }
                : buttons == CMButtons.OKCancel ? new[] { DialogResult.OK, DialogResult.Cancel }
                : buttons == CMButtons.YesNo ? new[] { DialogResult.Yes, DialogResult.No }
                : new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
            int width = Math.Max(Math.Max(textSize.Width + 76, results.Length * 87 + 24), 280);
            for (int i = 0; i < results.Length; i++)
            {
                Button button = new Button { Text = i == 0 && !string.IsNullOrEmpty(okText) ? okText : ButtonText(results[i]), DialogResult = results[i], Bounds = new Rectangle(width - (results.Length - i) * 87, y, 75, 25) };
                Controls.Add(button);
                if (i == 0)
                    AcceptButton = button;
                CancelButton = button;
            }
            ClientSize = new Size(width, y + 37);
        }

        /// <summary>
        /// A button reads its answer in the current language.
        /// </summary>
        private static string ButtonText(DialogResult result)
        {
            return CalsaDex.lang.cResourceManager.LoadString(result == DialogResult.Yes ? "btnYes" : result == DialogResult.No ? "btnNo" : result == DialogResult.OK ? "strBtnOK" : "btnCancel");
        }
    }
}
