/*
 * A PictureBox-based navigation button that swaps its image, font and fore color between normal,
 * hover, pressed, selected and disabled looks, then paints its caption and an optional icon over
 * the image. The mouse overrides keep the flags m_bhover, m_bmouseDown and m_bOnMouseClick in step
 * and apply the matching look. A left click goes through uncheck, which resets every sibling
 * cNavigateButton in the parent with the same GroupName and gives this one the selected look, in
 * radio-button style. A press with any other mouse button sets m_isclicked, so OnClick raises
 * RightClick instead of Click, and OnMouseUp clears the flag again. OnPaint can shrink the font
 * until the caption fits the width, keeping the starting size in old_font_size across repaints.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{
    public class cNavigateButton : PictureBox, IButtonControl
    {
        #region Events

        /// <summary>
        /// Raised from OnClick in place of Click when the press that started the click was not the
        /// left button, so a right-click never selects the button.
        /// </summary>
        public event delRightClick RightClick;

        #endregion

        #region Ctor

        /// <summary>
        /// Starts with no hover, press or selection state, with automatic font shrinking on, and
        /// with a floor of 7 for shrinking.
        /// </summary>
        public cNavigateButton()
            : base()
        {
            bchval = false;
            m_igicon_left = 0;
            m_igicon_top = 0;
            m_iTextLeft = 0;
            m_bluseTextLeft = false;
            m_buseIcon = false;
            m_bhover = false;
            m_bmouseDown = false;
            m_bgotfocus = false;
            m_blostfocus = false;
            m_bOnMouseClick = false;
            old_font_size = (float)0;
            m_fnewfontsize = (float)0;
            m_bDecreaseFontSizeAccordingToContent = true;
            m_fminfontsize = (float)7;
            m_isclicked = false;

            // The style flags turn on user painting and double buffering, so OnPaint can draw text
            // and icon over the image without flicker.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            // SupportsTransparentBackColor has to be set before BackColor becomes Transparent,
            // because WinForms rejects a transparent back color on a control without that style.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            this.DoubleBuffered = true;
            this.Cursor = Cursors.Hand;
        }

        #endregion

        #region Properties

        [Category("Appearance")]
        public Image HoverImage
        {
            get { return m_hoverImage; }
            // While the pointer is over the button the new hover image is shown at once; otherwise
            // it is only stored until the next hover.
            set
            {
                m_hoverImage = value;
                if (m_bhover)
                    this.Image = value;
            }
        }

        [Category("Appearance")]
        public Image DownImage
        {
            get { return m_downImage; }
            // The new image is shown at once only while the mouse button is held down.
            set
            {
                this.m_downImage = value;
                if (m_bmouseDown)
                    this.Image = value;
            }
        }

        [Category("Appearance")]
        public Image DisabledImage
        {
            get { return m_disabledImage; }
            set { m_disabledImage = value; }
        }

        /// <summary>
        /// Declared with the same name as the inherited LostFocus, so subscribers that hold a
        /// cNavigateButton reference attach here; OnLostFocus raises it after the base handling.
        /// </summary>
        [Browsable(true)]
        public event EventHandler LostFocus;

        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public Color DownForeColor
        {
            get { return m_downForeColor; }
            set
            {
                this.m_downForeColor = value;
                this.Refresh();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public Color HoverForeColor
        {
            get { return m_hoverForeColor; }
            set
            {
                this.m_hoverForeColor = value;
                this.Refresh();
            }
        }

        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public Color DisabledForeColor
        {
            get { return m_disabledForeColor; }
            set
            {
                this.m_disabledForeColor = value;
                this.Refresh();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public new bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            // Disabling shows the disabled image and clears the hover, press and click flags, but
            // only when a disabled image is set; otherwise the current look stays. Enabling
            // reapplies the pressed, hover or normal look from the flags, in that order of
            // priority. The Selected flag is not consulted, so re-enabling a selected button whose
            // flags are clear shows the normal image.
            set
            {
                base.Enabled = value;
                if (!this.Enabled)
                {
                    if (m_disabledImage != null)
                    {
                        base.Image = m_disabledImage;
                        m_bhover = false;
                        m_bmouseDown = false;
                        m_bOnMouseClick = false;
                    }
                }
                else
                {
                    // The press look outranks hover, the same order OnMouseMove uses.
                    if (m_bmouseDown)
                    {
                        this.ForeColor = m_downForeColor;
                        if (m_downFont != null)
                        {
                            this.Font = m_downFont;
                        }
                        if (m_downImage != null)
                        {
                            if (this.Image != m_downImage)
                            {
                                this.Image = m_downImage;
                            }
                        }
                    }
                    else if (m_bhover)
                    {
                        this.ForeColor = m_hoverForeColor;
                        if (m_hoverFont != null)
                        {
                            this.Font = m_hoverFont;
                        }
                        // With no hover image the normal image is shown, so a stale pressed image
                        // does not remain.
                        if (m_hoverImage != null)
                        {
                            this.Image = m_hoverImage;
                        }
                        else
                        {
                            this.Image = m_normalImage;
                        }
                    }
                    else
                    {
                        this.ForeColor = m_normalForeColor;
                        if (m_normalFont != null)
                        {
                            this.Font = m_normalFont;
                        }
                        if (m_normalImage != null)
                        {
                            this.Image = m_normalImage;
                        }
                    }
                }
            }
        }

        [Category("Appearance")]
        public Image SelectedImage
        {
            get { return m_selectedImage; }
            set { m_selectedImage = value; }
        }

        [Category("Appearance")]
        public Image NormalImage
        {
            get { return m_normalImage; }
            // The image is stored every time but shown only when the button is not hovered,
            // pressed or selected, so setting it cannot override a state look.
            set
            {
                m_normalImage = value;
                if (!m_bhover && !m_bmouseDown && !m_bselected)
                    base.Image = value;
            }
        }

        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public Image IconImage
        {
            get { return m_iconImage; }
            set { m_iconImage = value; }
        }

        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public Image IconNormalImage
        {
            get { return m_iconNormalImage; }
            // Sets both the stored normal icon and the icon that is drawn now; uncheck later
            // copies the normal icon back into m_iconImage when a sibling is selected.
            set
            {
                m_iconNormalImage = value;
                m_iconImage = value;
            }
        }

        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public Image IconSelectedImage
        {
            get { return m_iconselectedImage; }
            set { m_iconselectedImage = value; }
        }

        //a bunch of apperance properties.

        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public override String Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public Color NormalForeColor
        {
            get { return m_normalForeColor; }
            // The color is applied at once, so if the button is hovered or pressed at that moment,
            // the normal color shows until the next state change.
            set
            {
                m_normalForeColor = value;
                this.ForeColor = value;
                this.Refresh();
            }
        }

        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public Color SelectedForeColor
        {
            get { return m_selectedForeColor; }
            set
            {
                m_selectedForeColor = value;
                this.Refresh();
            }
        }

        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            // Each assignment through this property also replaces m_normalFont, including the
            // hover and press font swaps in the mouse handlers. Code that must change only the
            // displayed font, as uncheck and OnPaint do, writes base.Font instead.
            set
            {
                base.Font = value;
                NormalFont = base.Font;
                this.Refresh();
            }
        }

        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public Font NormalFont
        {
            get { return m_normalFont; }
            set
            {
                m_normalFont = value;
                this.Refresh();
            }
        }

        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public Font SelectedFont
        {
            get { return m_selectedFont; }
            set
            {
                m_selectedFont = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// Image, BackgroundImage, BackgroundImageLayout and WaitOnLoad are hidden from the
        /// designer, so the state images are set only through NormalImage, HoverImage and the other
        /// appearance properties.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new Image Image
        {
            get
            {
                return base.Image;
            }
            set
            {
                base.Image = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ImageLayout BackgroundImageLayout
        {
            get
            {
                return base.BackgroundImageLayout;
            }
            set
            {
                base.BackgroundImageLayout = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Image BackgroundImage
        {
            get
            {
                return base.BackgroundImage;
            }
            set
            {
                base.BackgroundImage = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new bool WaitOnLoad
        {
            get { return base.WaitOnLoad; }
            set { base.WaitOnLoad = value; }
        }

        /// <summary>
        /// The Group Name. Used for associating similar buttons with each other.
        /// </summary>
        [Category("Design")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public string GroupName
        {
            get { return m_groupName; }
            set { m_groupName = value; }
        }

        /// <summary>
        /// The left margin of the text caption. Used to generate a consistent look between text and icon based buttons.
        /// </summary>
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public int CaptionLeft
        {
            get { return m_iTextLeft; }
            set { m_iTextLeft = value; }
        }

        /// <summary>
        /// The left margin of the icon. Used to generate a consistent look between icon based buttons.
        /// </summary>
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public int IconLeft
        {
            get { return m_igicon_left; }
            set { m_igicon_left = value; }
        }

        /// <summary>
        /// The top margin of the icon. Used to generate a consistent look between icon based buttons.
        /// </summary>
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public int IconTop
        {
            get { return m_igicon_top; }
            set { m_igicon_top = value; }
        }

        /// <summary>
        /// Whether to use the CaptionLeft property.
        /// </summary>
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public bool UseCaptionLeft
        {
            get { return m_bluseTextLeft; }
            set { m_bluseTextLeft = value; }
        }

        /// <summary>
        /// The selected property.
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public bool Selected
        {
            get { return m_bselected; }
            // Setting true selects this button and resets its group through uncheck, unless
            // uncheck is already running for this button (bchval). Setting false only clears the
            // flag and leaves the current look in place; uncheck applies the normal look to
            // siblings before it clears their flag.
            set
            {
                m_bselected = value;
                if (m_bselected)
                {
                    // bchval stays true for the whole uncheck pass, so a nested assignment of true
                    // during that pass does not start a second group pass.
                    if (bchval == false)
                    {
                        uncheck();
                    }
                }
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public bool UseIcon
        {
            get { return m_buseIcon; }
            set { m_buseIcon = value; }
        }

        public new PictureBoxSizeMode SizeMode
        {
            get { return base.SizeMode; }
            set { base.SizeMode = value; }
        }

        public new BorderStyle BorderStyle
        {
            get { return base.BorderStyle; }
            set { base.BorderStyle = value; }
        }

        public DialogResult DialogResult
        {
            get { return m_dialogResult; }
            set { m_dialogResult = value; }
        }

        [Description("if this property is true then the control will resize the font to accomondate the content by default it's value is set to true")]
        public bool DecreaseFontSizeAccordingToContent
        {
            get { return m_bDecreaseFontSizeAccordingToContent; }
            set { m_bDecreaseFontSizeAccordingToContent = value; }
        }

        [Description("Minimum font size beyond which font will not reduce when DecreaseFontSizeAccordingToContent is true. This should be less then the main font size. it is upto the user to check this. Unit of this font is same as the unit of main font.")]
        public float MinimumFontSize
        {
            get { return m_fminfontsize; }
            // Values below 1 are raised to 1; for example 0.5 is stored as 1, and 9 is stored
            // unchanged. Nothing checks the value against the main font size.
            set
            {
                //hard min is 1f
                if (value < 1f)
                {
                    m_fminfontsize = 1f;
                    return;
                }
                m_fminfontsize = value;
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// The caption and icon are drawn only when Text is not empty, so an icon set without text
        /// is not painted. Text positions use the size measured after any shrinking in this call.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            // The hint is set before base.OnPaint, so it is already in place for the DrawString
            // further down.
            pe.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            base.OnPaint(pe);
            if (!String.IsNullOrEmpty(Text) && pe != null && this.Font != null)
            {

                SolidBrush fontBrush = new SolidBrush(this.ForeColor);
                SizeF sizeOfText = pe.Graphics.MeasureString(this.Text, this.Font);
                // Shrinking is skipped in the designer, so the designer always shows the font at
                // its set size.
                if (!this.DesignMode)
                {
                    if (m_bDecreaseFontSizeAccordingToContent)
                    {
                        // The room for text is the control width, minus CaptionLeft when that
                        // offset is used. For example, width 120 with CaptionLeft 20 leaves 100.
                        float frealwidth = this.Width;
                        if (m_bluseTextLeft)
                        {
                            frealwidth = frealwidth - m_iTextLeft;
                        }
                        // The caption is measured first at the minimum size. If it is too wide
                        // even there, the minimum-size font is used as it is and the loop below is
                        // skipped.
                        Font tempNewFont = new Font(this.Font.FontFamily, m_fminfontsize, this.Font.Style, this.Font.Unit);
                        sizeOfText = pe.Graphics.MeasureString(this.Text, tempNewFont);

                        if (sizeOfText.Width <= frealwidth)
                        {
                            //now tempNewFont is correct and within area so measure using  old font.
                            sizeOfText = pe.Graphics.MeasureString(this.Text, this.Font);
                            if (this.Font.Size != this.m_fnewfontsize) //suppose old font size and next one are same then do not reassign.
                            {
                                // m_fnewfontsize holds the size this method set last time. A
                                // different current size means the font was changed from outside
                                // since then, so that size becomes the new starting point. Equal
                                // sizes keep the earlier starting size, so repeated paints do not
                                // ratchet it down.
                                this.old_font_size = this.Font.Size;
                            }

                            // Steps down 1 unit at a time from the starting size until the caption
                            // fits or the size reaches 1. For example, with room 100, a start of
                            // 12 and widths of about 130, 119, 108 and 97 at sizes 12, 11, 10 and
                            // 9, the font ends at 9. The font is only lowered here; when the
                            // current font already fits, the loop does not run and the size stays
                            // where it is.
                            float fnewSize = this.old_font_size;
                            while (sizeOfText.Width > frealwidth)
                            {
                                fnewSize = fnewSize - 1f;
                                if (fnewSize <= 1f)
                                {
                                    break;
                                }
                                // Writing base.Font avoids the Font property setter, which would
                                // otherwise overwrite m_normalFont with the shrunk font.
                                base.Font = new Font(this.Font.FontFamily, fnewSize, this.Font.Style, this.Font.Unit);
                                sizeOfText = pe.Graphics.MeasureString(this.Text, this.Font);
                            }
                        }
                        else
                        {
                            base.Font = tempNewFont;
                        }
                        // Records the size this pass settled on, so the next paint can tell its
                        // own shrinking apart from an outside font change.
                        this.m_fnewfontsize = this.Font.Size;
                    }
                }
                PointF pointToDrawAt;
                // With CaptionLeft in use the text starts at that x and is centered vertically on
                // the control. Height / 2 is integer division, so a height of 25 with text 14 high
                // gives y = 12 - 7 = 5.
                if (UseCaptionLeft)
                {
                    pointToDrawAt = new PointF(
                           (float)m_iTextLeft,
                           this.Height / 2 - sizeOfText.Height / 2f);
                }
                else
                {
                    // Without CaptionLeft the text is centered on the image's own size, measured
                    // from the top-left corner, not on the control. For example, a 120x40 image
                    // with text 60x14 gives the point (30, 13).
                    if (base.Image != null)
                    {
                        pointToDrawAt = new PointF(base.Image.Width / 2 - sizeOfText.Width / 2f,
                                        base.Image.Height / 2 - sizeOfText.Height / 2f);
                    }
                    else
                    {
                        pointToDrawAt = new PointF(this.Width / 2 - sizeOfText.Width / 2f,
                                       this.Height / 2 - sizeOfText.Height / 2f);
                    }

                }
                pe.Graphics.DrawString(this.Text, this.Font, fontBrush, pointToDrawAt);
                // The icon is drawn last, at its native size at IconLeft and IconTop, so it sits
                // on top of the caption if the two overlap.
                if (m_buseIcon && m_iconImage != null)
                {
                    pe.Graphics.DrawImage(m_iconImage,
                        new RectangleF(m_igicon_left, m_igicon_top,
                            (float)m_iconImage.Width, (float)m_iconImage.Height));
                }
            }
        }

        #endregion

        #region Private Procedures

        /// <summary>
        /// Applies radio-style selection. Each sibling in the same parent with the same GroupName
        /// gets its normal icon, image, font and color back, and its click and selected flags
        /// cleared. This button then takes the selected icon, image, font and color. Without a
        /// parent nothing happens, not even the selection of this button.
        /// </summary>
        private void uncheck()
        {
            if (this.Parent == null)
                return;
            try
            {
                // Keeps the Selected setter from calling uncheck again while this pass is running.
                this.bchval = true;
                foreach (Control control in this.Parent.Controls)
                {
                    if ((control is cNavigateButton) == false)
                        continue;

                    cNavigateButton current = (cNavigateButton)control;
                    // Same-named groups count as one group; a null GroupName matches other null
                    // names. This button itself is skipped and is not reset.
                    if (current.GroupName != this.GroupName || current == this)
                        continue;

                    current.m_iconImage = current.m_iconNormalImage;
                    // current.Image is set before HoverImage is reassigned; the HoverImage setter
                    // puts the hover image back only if that sibling is under the pointer.
                    current.Image = current.m_normalImage;
                    current.HoverImage = current.m_hoverImage;
                    // Going through the Font setter here is harmless, because it writes the same
                    // font back into m_normalFont.
                    current.Font = current.m_normalFont;
                    current.ForeColor = current.m_normalForeColor;
                    current.m_bOnMouseClick = false;
                    // Assigning false does not reach uncheck, because the Selected setter acts
                    // only on true.
                    current.Selected = false;
                }
                m_bselected = true;
                this.m_iconImage = this.m_iconselectedImage;
                this.Image = this.m_selectedImage;
                // base.Font is used so the selected font does not replace m_normalFont, which
                // siblings and the mouse handlers restore later.
                base.Font = this.m_selectedFont;
                this.ForeColor = this.m_selectedForeColor;
                bchval = false;
            }
            catch
            {
                // An exception in the loop leaves any remaining siblings unreset and this button
                // without its selected look; only the guard flag is cleared.
                bchval = false;
            }
        }

        #endregion

        #region IButtonControl Members

        /// <summary>
        /// Default-button notifications from the form are ignored; the button keeps no default
        /// look.
        /// </summary>
        public void NotifyDefault(bool value)
        {
            return;
        }

        /// <summary>
        /// Calls base.OnClick directly and so skips the override below. Click is raised, but the
        /// button is not selected and its group is not reset.
        /// </summary>
        public void PerformClick()
        {
            base.OnClick(EventArgs.Empty);
        }
        #endregion

        #region Overrides
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            if (LostFocus != null)
            {
                LostFocus(this, e);
            }

        }

        /// <summary>
        /// For an unselected button, the pointer sets the hover flag unless the button was clicked
        /// already, and then shows the press look if the mouse button is held, or the hover look if
        /// not. A selected button only drops the hover flag and keeps its look.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (!this.Selected)
            {
                if (!m_bOnMouseClick)
                {
                    m_bhover = true;
                }
                if (m_bmouseDown)
                {
                    this.ForeColor = m_downForeColor;
                    if (m_downFont != null)
                    {
                        this.Font = m_downFont;
                    }
                    if (m_downImage != null)
                    {
                        if (this.Image != m_downImage)
                        {
                            this.Image = m_downImage;
                        }
                    }
                }
                else
                {
                    //make hover appearance
                    this.ForeColor = m_hoverForeColor;
                    if (m_hoverFont != null)
                    {
                        this.Font = m_hoverFont;
                    }
                    if (m_hoverImage != null)
                    {
                        this.Image = m_hoverImage;
                    }
                    else
                    {
                        this.Image = m_normalImage;
                    }
                }
            }
            else
            {
                m_bhover = false;
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// A clicked or selected button keeps its look when the pointer leaves; any other button
        /// returns to its normal font, color and image.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            m_bhover = false;

            if (!m_bOnMouseClick && !Selected)
            {

                this.Font = this.m_normalFont;
                this.ForeColor = this.m_normalForeColor;
                this.Image = m_normalImage;
            }

            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Any button other than the left one sets m_isclicked, which makes OnClick raise
        /// RightClick and keeps the press look from being applied. For a selected button nothing
        /// happens, and the MouseDown event is not raised either.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e != null)
            {
                if (e.Button != System.Windows.Forms.MouseButtons.Left)
                {
                    m_isclicked = true;
                }
            }

            if (!m_bselected)
            {
                if (!m_isclicked)
                {

                    //make mouse down image...
                    this.ForeColor = m_downForeColor;
                    if (m_downFont != null)
                    {
                        this.Font = m_downFont;
                    }
                    if (m_downImage != null)
                    {
                        this.Image = m_downImage;
                    }

                    // Focus is taken so that the LostFocus handling above runs when the user moves
                    // elsewhere.
                    this.Focus();
                    m_bhover = false;
                    m_bmouseDown = true;
                    this.Refresh();
                }
                base.OnMouseDown(e);
            }

        }

        /// <summary>
        /// A left click on an unselected button marks it as clicked, selects it and resets its
        /// group, then raises Click. A left click on a selected button only raises Click. Any other
        /// button raises RightClick and no Click.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (!m_isclicked)
            {

                if (!this.m_bselected)
                {
                    this.m_bOnMouseClick = true;
                    uncheck();
                }
                base.OnClick(e);

            }
            else
            {
                if (RightClick != null)
                {
                    RightClick(this, e);
                }
            }
        }

        /// <summary>
        /// m_isclicked is cleared on every release, so the next press starts from a left-button
        /// state. Once uncheck has marked the button selected, the release leaves its look alone
        /// and raises no MouseUp event.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            m_isclicked = false;
            if (!m_bselected)
            {
                m_bmouseDown = false;

                // A release over the button returns to the hover look. Otherwise a clicked button
                // shows its selected image, or its normal image if none is set, and an unclicked
                // one returns fully to normal.
                if (m_bhover)
                {
                    this.ForeColor = m_hoverForeColor;
                    if (m_hoverFont != null)
                    {
                        this.Font = m_hoverFont;
                    }
                    if (m_hoverImage != null)
                    {
                        this.Image = m_hoverImage;
                    }
                    else
                    {
                        this.Image = m_normalImage;
                    }
                }
                else
                {
                    if (m_bOnMouseClick)
                    {
                        //make selected image...
                        if (m_selectedImage != null)
                        {
                            this.Image = m_selectedImage;
                        }
                        else
                        {
                            this.Image = m_normalImage;
                        }
                    }
                    else
                    {
                        //make normal image... and font forecolor...
                        this.ForeColor = m_normalForeColor;
                        if (m_normalFont != null)
                        {
                            this.Font = m_normalFont;
                        }
                        this.Image = m_normalImage;
                    }
                }

                base.OnMouseUp(e);
            }
        }

        #endregion

        #region Deletegates

        /// <summary>
        /// Delegate type of the RightClick event; it has the same shape as EventHandler.
        /// </summary>
        public delegate void delRightClick(Object sender,EventArgs e);

        #endregion

        #region non shuffle designer stuff

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DialogResult m_dialogResult;

        private Image m_selectedImage;

        private Image m_normalImage;

        private Image m_iconImage;

        private Image m_iconNormalImage;

        private Image m_iconselectedImage;

        private String m_groupName;

        private bool m_bselected;

        /// <summary>
        /// True only while uncheck is running for this button; it is reset on both the normal path
        /// and the exception path.
        /// </summary>
        private bool bchval;

        private Color m_normalForeColor;

        private Color m_selectedForeColor;

        private Font m_normalFont;

        private Font m_selectedFont;

        private int m_igicon_left;

        private int m_igicon_top;

        private int m_iTextLeft;

        private bool m_bluseTextLeft;

        private bool m_buseIcon;

        private Image m_hoverImage;

        private Image m_downImage;

        private Image m_disabledImage;

        private Color m_downForeColor;

        private Color m_hoverForeColor;

        private Color m_disabledForeColor;

        private Font m_downFont;

        private Font m_hoverFont;

        private Font m_disabledFont;

        /// <summary>
        /// m_bhover means the pointer is over the unselected button, and m_bmouseDown means a left
        /// press is in progress. m_bOnMouseClick means the button was clicked and stays so until a
        /// sibling's selection or disabling clears it.
        /// </summary>
        private bool m_bhover, m_bmouseDown, m_bgotfocus, m_blostfocus, m_bOnMouseClick;

        /// <summary>
        /// old_font_size is the size shrinking starts from, and m_fnewfontsize is the size OnPaint
        /// applied last.
        /// </summary>
        private float old_font_size, m_fnewfontsize;

        private bool m_bDecreaseFontSizeAccordingToContent;

        private float m_fminfontsize;

        /// <summary>
        /// True from a press with a non-left mouse button until the next mouse-up; it steers
        /// OnClick toward RightClick.
        /// </summary>
        private bool m_isclicked;
    }
}
