namespace CalsaDex
{
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;

    /// <summary>
    /// Button cell drawn as an image: the disabled image while not Enabled, the hot image in the
    /// Hot state, else the normal image. Subclasses fill the images in LoadImages.
    /// </summary>
    public class DataGridViewImageButtonCell : DataGridViewButtonCell
    {
        protected Image _buttonImageNormal;
        protected Image _buttonImageDisabled;
        protected Image _buttonImageHot;
        private PushButtonState buttonState = PushButtonState.Normal;

        public bool Enabled { get; set; } = true;

        public PushButtonState ButtonState
        {
            get { return buttonState; }
            set
            {
                buttonState = value;
                if (DataGridView != null && RowIndex >= 0)
                    DataGridView.InvalidateCell(this);
            }
        }

        public virtual void LoadImages()
        {
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts & (DataGridViewPaintParts.Background | DataGridViewPaintParts.Border));
            // Loaded on first paint, after a subclass's constructor has set its images.
            if (_buttonImageNormal == null)
                LoadImages();
            Image image = !Enabled ? _buttonImageDisabled : buttonState == PushButtonState.Hot ? _buttonImageHot : _buttonImageNormal;
            if (image != null)
                graphics.DrawImage(image, cellBounds.X + (cellBounds.Width - image.Width) / 2, cellBounds.Y + (cellBounds.Height - image.Height) / 2, image.Width, image.Height);
        }
    }
}
