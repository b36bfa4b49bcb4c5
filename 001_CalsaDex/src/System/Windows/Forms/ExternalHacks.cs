using System;
using System.Windows.Forms;

namespace System.Windows.Forms
{
    #region cLinkLabel Class
    /// <summary>
    /// LinkLabel that draws with double buffering and ClearType text, and that can shrink its font
    /// (down to MinimumFontSize) so that its text fits inside the control's bounds.
    /// </summary>
    public class cLinkLabel : LinkLabel
    {
        #region Private Variables
        private float mFont;
        private float mTempFont;
        private bool mResizeContentToFitSize;
        private float mMinimumFontSize;
        #endregion

        #region Public Properties
       
        [System.ComponentModel.Description("if this property is true then the control will resize the font to accomondate the content by default it's value is set to true")]
        public bool DecreaseFontSizeAccordingToContent
        {
            get { return mResizeContentToFitSize; }
            set
            {
                mResizeContentToFitSize = value;
                // Skipped in the designer so the font saved with the form is never changed.
                if (this.DesignMode) 
                    return;
                // Turning shrinking off restores the size remembered before shrinking. A value of
                // 0 means no text change has recorded a size yet, so the font is left as it is.
                if (!mResizeContentToFitSize && mFont > 0)
                {
                    this.Font = new System.Drawing.Font(this.Font.FontFamily, mFont, this.Font.Style, this.Font.Unit);
                }
            }
        }

        [System.ComponentModel.Description("Minimum font size beyond which font will not reduce when DecreaseFontSizeAccordingToContent is true. This should be less then the main font size. it is upto the user to check this. Unit of this font is same as the unit of main font.")]
        public float MinimumFontSize
        {
            get
            {
                return mMinimumFontSize;
            }
            set
            {
                // Sizes below 1 are raised to 1. For example, 0.5 is stored as 1.
                if (value < 1)
                {
                    mMinimumFontSize = 1;
                }
                else
                {
                    mMinimumFontSize = value;
                }
            }
        }
        #endregion

        #region Constructor, Destructor
        public cLinkLabel()
        {
            TwZcDvTeptn5qH3Tjxaw.iGbp2iTeBD3QcQNq4oyG.KcaTdrT2pFd();

            mFont = 0;
            mTempFont = 0;
            mResizeContentToFitSize = true;
            // The default floor is 7, in the unit of the main font.
            mMinimumFontSize = 7;

            this.DoubleBuffered = true;  
            // Combined with DoubleBuffered, this paints in one off-screen pass to avoid flicker.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true); 

            InitializeComponent(); 

        }

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Protected Methods

        protected override void OnPaint(PaintEventArgs e)
        {
            // Set before the base paint so the text is drawn with ClearType grid fitting.
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit; 
            base.OnPaint(e);
        }
        protected override void OnTextChanged(EventArgs e)
        {

            base.OnTextChanged(e);
            
            // Skipped in the designer so the font saved with the form is never rewritten.
            if (this.DesignMode) 
                return;

            if (!mResizeContentToFitSize)
                return;

            // A size that differs from the last one this method set means the font was changed
            // from outside, so that size becomes the new upper bound for shrinking.
            if (this.Font.Size != mTempFont)
            {
                mFont = this.Font.Size;
            }
            
            // Keeps the current size so it can be restored after the trial.
            float mPrevFont=this.Font.Size;

            // Tries the minimum size first to see whether the text fits at all.
            this.Font = new System.Drawing.Font(this.Font.FontFamily, mMinimumFontSize, this.Font.Style, this.Font.Unit);

            if (this.Width < this.PreferredSize.Width || this.Height < this.PreferredSize.Height)
            {
                mTempFont = this.Font.Size;
                return;
            }

            // Restores the size that was in effect before the trial at the minimum size.
            this.Font = new System.Drawing.Font(this.Font.FontFamily, mPrevFont, this.Font.Style, this.Font.Unit);

            // Steps down one unit at a time from the remembered size and stops at the first size
            // whose preferred size fits both width and height. For example, from 10 it tries 10,
            // 9, 8 and so on. The lowest size tried is 2, and this loop does not check
            // MinimumFontSize.
            for (float i = mFont; i > 1; i--)
            {
                this.Font = new System.Drawing.Font(this.Font.FontFamily, i, this.Font.Style, this.Font.Unit);
                if (this.Width >= this.PreferredSize.Width && this.Height >= this.PreferredSize.Height)
                    break;
            }
            // Recording the size set here keeps the next text change from mistaking this shrink
            // for a new font chosen from outside.
            mTempFont = this.Font.Size;
        }
        #endregion

        

        #region Plugin Generated
        //Required designer variable.
        private System.ComponentModel.IContainer components;
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion




    }
    #endregion

    #region cComboBox Class
    ///ComboBox that draws with double buffering and ClearType text.
    public class cComboBox : ComboBox 
    {
        #region Plugin Generated
        //Required designer variable.
        private System.ComponentModel.IContainer components;
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Constructor, Destructor
        public cComboBox()
        {
            TwZcDvTeptn5qH3Tjxaw.iGbp2iTeBD3QcQNq4oyG.KcaTdrT2pFd();

            this.DoubleBuffered = true; 
            // Paints off-screen in a single pass to reduce flicker.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
    
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent(); 
        }
        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            // Set before the base paint so the text is drawn with ClearType grid fitting.
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            base.OnPaint(e);
        }
    }
    #endregion
}
