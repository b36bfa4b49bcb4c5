/*
 * A RadioButton that shrinks its font after each text change until the text fits the control's
 * current width and height, never going below MinimumFontSize. OnTextChanged first tries
 * MinimumFontSize: if even that does not fit it keeps it, otherwise it counts down one unit at a
 * time from the remembered starting size until the preferred size fits. initialFontSize holds that
 * starting size and minimumFontSize holds the last size chosen; the two together let later,
 * shorter texts grow back to the starting size. Turning DecreaseFontSizeAccordingToContent off
 * restores initialFontSize, and painting uses ClearType grid fitting.
 */
namespace System.Windows.Forms
{
    using System.ComponentModel;
    using System.Drawing;

    public class cOptionButton : RadioButton
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The font size before any shrinking, in the font's own unit; 0 means no text change has
        /// run yet, so nothing is restored.
        /// </summary>
        private float initialFontSize = 0;
        /// <summary>
        /// Not the MinimumFontSize property: this is the size the last fitting pass ended at, used
        /// to tell a shrunk font from one set from outside.
        /// </summary>
        private float minimumFontSize=0;

        private bool _DecreaseFontSizeAccordingToContent;
        [Description("if this property is true then the control will resize the font to accomondate the content by default it's value is set to true")]
        public bool DecreaseFontSizeAccordingToContent
        {
            get { return _DecreaseFontSizeAccordingToContent; }
            // In design mode the value is only stored. Outside it, switching off restores the
            // remembered starting size, but switching on does not refit until the text changes.
            set 
            {
                _DecreaseFontSizeAccordingToContent = value;
                if (this.DesignMode)
                {
                    return;
                }

                if (!_DecreaseFontSizeAccordingToContent)
                {
                    if (initialFontSize > 0)
                    {
                        this.Font = new System.Drawing.Font(this.Font.FontFamily, initialFontSize, this.Font.Style, this.Font.Unit);
                    }
                }
            }
        }

        private float _MinimumFontSize;
        [Description("Minimum font size beyond which font will not reduce when DecreaseFontSizeAccordingToContent is true. This should be less then the main font size. it is upto the user to check this. Unit of this font is same as the unit of main font.")]
        public float MinimumFontSize
        {
            get { return _MinimumFontSize; }
            // Values of 1 or less become 1, for example 0.5 becomes 1, which matches the point
            // where the fitting loop stops.
            set 
            {
                if (value <= 1.0f) 
                {
                    _MinimumFontSize = 1.0f;
                }
                else
                {
                    _MinimumFontSize = value;
                }
            }
        }

        public cOptionButton()
        {
            initialFontSize = 0;
            minimumFontSize = 0;
            _DecreaseFontSizeAccordingToContent = true;
            _MinimumFontSize = 7.0f;

            
            this.DoubleBuffered = true;

            // Painting all in WM_PAINT into an off-screen buffer cuts flicker while the font is
            // being swapped during fitting.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            // Set before the base paint so the radio text is drawn with this hint.
            pevent.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            base.OnPaint(pevent);

        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (this.DesignMode)
            {
                return;
            }
            if (!DecreaseFontSizeAccordingToContent)
            {
                return;
            }
            // Exact float comparison: with a 12 font that last fitted at 10, the next change sees
            // 10, keeps initialFontSize at 12 and searches from 12 again, while a font set to any
            // other size from outside becomes the new start.
            if (!(this.Font.Size == minimumFontSize))
            {
                initialFontSize = this.Font.Size;
            }
            float originalFontSize = this.Font.Size;
            // Trying the smallest allowed size first tells whether fitting is possible at all
            // before stepping down.
            Font newFont = new System.Drawing.Font(this.Font.FontFamily, MinimumFontSize, this.Font.Style,
                this.Font.Unit);
            this.Font = newFont;
            // If the text does not fit even at MinimumFontSize, that size is kept and the search
            // below is skipped.
            if ((this.Width < this.PreferredSize.Width) || (this.Height < this.PreferredSize.Height))
            {
                minimumFontSize = this.Font.Size;
                return;
            }
            // Restores the font before the loop so that, if the first trial size fits, the result
            // matches a plain return to the starting size.
            this.Font = new System.Drawing.Font(this.Font.FontFamily, originalFontSize,
                this.Font.Style, this.Font.Unit);

            float sizeToTest = initialFontSize;

            // Each pass applies sizeToTest and then lowers it by 1, and the loop ends once the
            // preferred size fits. Starting at 12 with a minimum of 7 it tries 12, 11, 10 and so
            // on; a step that would drop below the minimum, such as 7.5 to 6.5, is raised to 7,
            // which fitted in the probe, so the loop ends there at the latest.
            do
            {
                if (sizeToTest <= 1f)
                {
                    break;
                }
                if (sizeToTest < MinimumFontSize)
                {
                    sizeToTest = MinimumFontSize;
                }
                newFont = new System.Drawing.Font(this.Font.FontFamily, sizeToTest, this.Font.Style,
        this.Font.Unit);
                if (newFont != null)
                {
                    this.Font = newFont;
                    sizeToTest -= 1f; 
                }
            } while ((this.Width < this.PreferredSize.Width) ||
                (this.Height < this.PreferredSize.Height));

            // Recorded so the next text change can recognise this size as one it chose itself.
            minimumFontSize = this.Font.Size;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
