/*
 * A PictureBox-based button that behaves as a tab. Within one GroupName in a parent, at most one
 * button stays checked, and it shows the down look and DownHeight. Each of four looks (normal,
 * hover, down and disabled) has its own fore colour, font, background image and icon. The mouse
 * handlers, the Enabled setter, Checked and DisableDownState switch between these looks, reading
 * the shared flags fHovered, fDown and fChecked. PreProcessMessage routes Space and Return through
 * the same mouse handlers. OnPaint draws the background image, then the text, which may be shrunk
 * to fit, and then the icon on top.
 */
using System.Drawing;
using System.Drawing.Text;
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace System.Windows.Forms
{
    public class cMainTabButton : PictureBox, IButtonControl
    {
        /// <summary>
        /// Win32 keyboard message ids; PreProcessMessage compares msg.Msg against them.
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_KEYUP = 0x0101;
        /// <summary>
        /// Virtual-key codes, compared against msg.WParam in PreProcessMessage.
        /// </summary>
        private const int KEY_SPACE = 0x20;
        private const int KEY_ESC = 0x1B;
        private const int KEY_TAB = 0x09;
        private const int KEY_RETURN = 0x0D;

        /// <summary>
        /// Defaults for the DecreaseFontSizeAccordingToContent and MinimumFontSize properties.
        /// </summary>
        private const bool defaultfDecreaseFontSizeAccordingToContent = true;
        private const float defaultfMinimumFontSize = 7f;

        /// <summary>
        /// True while the pointer is over an unchecked button; set by OnMouseMove, and cleared by
        /// OnMouseLeave, by disabling and by unchecking.
        /// </summary>
        private bool fHovered = false;
        /// <summary>
        /// True after a left press on an unchecked button. OnMouseUp clears it. Disabling or
        /// unchecking also clears it.
        /// </summary>
        private bool fDown = false;
        private bool fDefault = false;
        /// <summary>
        /// Set when Space goes down. On key up it tells PreProcessMessage that Space, Esc or Tab
        /// ends a keyboard press. Esc, Tab and OnLostFocus clear it.
        /// </summary>
        private bool fInMouseDown = false;
        /// <summary>
        /// True only while the private OnClick unchecks the group, so the Checked setter does not
        /// start the check again.
        /// </summary>
        private bool fIsInCheckEvent = false;
        /// <summary>
        /// Set by OnMouseDown for any non-left button and cleared at the start of OnMouseUp. The
        /// OnClick override reads it to raise RightClick instead of checking.
        /// </summary>
        private bool fMayBeRightClick = false;

        /// <summary>
        /// Explicit text position, used only when the matching Use flag is true; otherwise OnPaint
        /// centres the text on that axis.
        /// </summary>
        private float _TextTop;
        private bool _UseTextTop;
        private float _TextLeft;
        private bool _UseTextLeft;

        /// <summary>
        /// The icon OnPaint draws over the background image. It is a plain field, so assigning it
        /// does not repaint by itself.
        /// </summary>
        private Image IconImage;
        private float _IconLeft;
        private float _IconTop;
        private bool _UseIconLeft;
        private bool _UseIconTop;

        private Font fAlternateFont;
        private Font fMainFont;

        /// <summary>
        /// fOriginalFontSize is the size OnPaint shrinks down from. fLastFontSizeUsed is the size
        /// OnPaint last left on Font. A mismatch means the font was changed from outside, and that
        /// new size becomes the original.
        /// </summary>
        private float fOriginalFontSize = 0f;
        private float fLastFontSizeUsed = 0f;

        /// <summary>
        /// Raised from OnClick in place of Click when the press began with a non-left button. Such
        /// a press neither checks the button nor raises Click.
        /// </summary>
        public delegate void delRightClick(object sender, EventArgs e);
        public event delRightClick RightClick;
        public cMainTabButton()
        {
            // Both heights start at whatever height the control has while it is being constructed.
            // Unless NormalHeight and DownHeight are set, checking and unchecking resize the
            // button to that value.
            fNormalHeight = this.Height;
            fDownHeight = this.Height;
            // Double buffering, with all painting done in WM_PAINT, avoids flicker when text and
            // icon are drawn over the image.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public Font AlternateFont
        {
            get { return fAlternateFont; }
            set { fAlternateFont = value; }
        }

        public Font MainFont
        {
            get { return fMainFont; }
            set { fMainFont = value; }
        }
        [Browsable(true), Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public float IconTop
        {
            get { return _IconTop; }
            set { _IconTop = value; Refresh(); }
        }
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Appearance")]
        public bool UseIconTop
        {
            get { return _UseIconTop; }
            set { _UseIconTop = value; Refresh(); }
        }

        [Browsable(true), Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public float IconLeft
        {
            get { return _IconLeft; }
            set { _IconLeft = value; Refresh(); }
        }
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Appearance")]
        public bool UseIconLeft
        {
            get { return _UseIconLeft; }
            set { _UseIconLeft = value; Refresh(); }
        }

        private Image HoverIconfImage = null;

        /// <summary>
        /// The setter applies the new icon at once only while hovered; otherwise the next hover
        /// picks it up.
        /// </summary>
        [Browsable(true), Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Image HoverIcon
        {
            get { return HoverIconfImage; }
            set
            {
                HoverIconfImage = value;
                if (fHovered == true)
                {
                    IconImage = value;
                }
                Refresh();
            }
        }
        private Image DownIconFImage = null;
        [Browsable(true), Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Image DownIcon
        {
            get { return DownIconFImage; }
            set
            {
                DownIconFImage = value;
                if (fDown == true)
                {
                    IconImage = value;
                }
                Refresh();
            }
        }
        /// <summary>
        /// Applied at once only in the plain normal look: not hovered, not down and enabled.
        /// Checked is not tested here.
        /// </summary>
        private Image NormalIconfImage = null;
        [Browsable(true), Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Image NormalIcon
        {
            get { return NormalIconfImage; }

            set
            {
                NormalIconfImage = value;
                if (fHovered == false && fDown == false && Enabled == true)
                {
                    IconImage = value;
                }
                Refresh();
            }
        }
        /// <summary>
        /// Applied at once only while disabled; otherwise the next disabling picks it up.
        /// </summary>
        private Image DisabledIconFImage = null;
        [Browsable(true), Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Image DisabledIcon
        {
            get { return DisabledIconFImage; }
            set
            {
                DisabledIconFImage = value;
                if (Enabled == false)
                {
                    IconImage = value;
                }
                Refresh();
            }
        }
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Appearance")]
        public float TextTop
        {
            get { return _TextTop; }
            set { _TextTop = value; Refresh(); }
        }
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Appearance")]
        public bool UseTextTop
        {
            get { return _UseTextTop; }
            set { _UseTextTop = value; Refresh(); }
        }
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Appearance")]
        public float TextLeft
        {
            get { return _TextLeft; }
            set { _TextLeft = value; Refresh(); }
        }
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Appearance")]
        public bool UseTextLeft
        {
            get { return _UseTextLeft; }
            set { _UseTextLeft = value; Refresh(); }
        }
        /// <summary>
        /// The background image for each look works like the icons: a setter swaps the visible
        /// Image only when the current state flags match that look.
        /// </summary>
        private System.Drawing.Image HoverImagefImage = null;
        [Category("Appearance")]
        public System.Drawing.Image HoverImage
        {
            get { return HoverImagefImage; }
            set
            {
                HoverImagefImage = value;
                if (fHovered == true)
                {
                    Image = value;
                }
                Refresh();
            }
        }
        private System.Drawing.Image DownImagefImage = null;
        [Category("Appearance")]
        public System.Drawing.Image DownImage
        {
            get { return DownImagefImage; }
            set
            {
                DownImagefImage = value;
                if (fDown == true)
                {
                    Image = value;
                }
                Refresh();
            }
        }

        private Image NormalImagefImage = null;
        [Category("Appearance")]
        public System.Drawing.Image NormalImage
        {
            get { return NormalImagefImage; }

            set
            {
                NormalImagefImage = value;
                if (fHovered == false && fDown == false && Enabled == true)
                {
                    Image = value;
                }
                Refresh();
            }
        }

        private Image DisabledImagefImage = null;
        [Category("Appearance")]
        public System.Drawing.Image DisabledImage
        {
            get { return DisabledImagefImage; }
            set
            {
                DisabledImagefImage = value;
                if (Enabled == false)
                {
                    Image = value;
                }
                Refresh();
            }
        }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("Appearance")]
		[Browsable(true)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Refresh(); }
        }

        /// <summary>
        /// Unlike the other state colours, setting this also writes base.ForeColor at once, so the
        /// normal colour shows before any mouse event.
        /// </summary>
        private Color fNormalForeColor;
        [Category("Appearance"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color NormalForeColor
        {
            get { return fNormalForeColor; }
            set { fNormalForeColor = value; base.ForeColor = value; Refresh(); }
        }
        private Color fDownForeColor;
        [Category("Appearance"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color DownForeColor
        {
            get { return fDownForeColor; }
            set { fDownForeColor = value; Refresh(); }
        }
        private Color fHoverForeColor;
        [Category("Appearance"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color HoverForeColor
        {
            get { return fHoverForeColor; }
            set { fHoverForeColor = value; Refresh(); }
        }
        private Color fDisabledForeColor;
        [Category("Appearance"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color DisabledForeColor
        {
            get { return fDisabledForeColor; }
            set { fDisabledForeColor = value; Refresh(); }
        }

        [Category("Appearance"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override Font Font
        {
            get { return base.Font; }
            // A Font assignment also replaces NormalFont, except when the hover, down or disabled
            // font is applied, so the normal state keeps its own font.
            set { base.Font = value; if (value == null || (value != fDownFont && value != fHoverFont && value != fDisabledFont)) NormalFont = base.Font; Refresh(); }
        }
        /// <summary>
        /// OnMouseLeave, OnMouseUp, DisableDownState and the Enabled setter apply this font when
        /// the normal look returns. The Font setter overwrites it unless the incoming font is one
        /// of the state fonts.
        /// </summary>
        private Font fNormalFont;
        [Category("Appearance"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Font NormalFont
        {
            get { return fNormalFont; }
            set { fNormalFont = value; Refresh(); }
        }
        private Font fDownFont;
        [Category("Appearance"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Font DownFont
        {
            get { return fDownFont; }
            set { fDownFont = value; Refresh(); }
        }
        private Font fHoverFont;
        [Category("Appearance"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Font HoverFont
        {
            get { return fHoverFont; }
            set { fHoverFont = value; Refresh(); }
        }
        private Font fDisabledFont;
        [Category("Appearance"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Font DisabledFont
        {
            get { return fDisabledFont; }
            set { fDisabledFont = value; Refresh(); }
        }

        /// <summary>
        /// Setting either height does not resize the control. DisableDownState applies NormalHeight
        /// on uncheck, and the private OnClick applies DownHeight on check.
        /// </summary>
        private int fNormalHeight;
        [Category("Appearance"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int NormalHeight
        {
            get { return fNormalHeight; }
            set { fNormalHeight = value; }
        }
        private int fDownHeight;
        [Category("Appearance"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int DownHeight
        {
            get { return fDownHeight; }
            set { fDownHeight = value; }
        }

        /// <summary>
        /// Declared with new, not override, so this state switching runs only when Enabled is set
        /// through a cMainTabButton reference. A Control reference goes straight to base.Enabled.
        /// </summary>
        [Category("Appearance"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public new bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                base.Enabled = value;

                // Disabling drops hover and press state so that re-enabling falls into the normal
                // branch below. Checked is left as it was.
                if (Enabled == false)
                {
                    fDown = false;
                    fHovered = false;
                    this.ForeColor = fDisabledForeColor;
                    if (fDisabledFont != null)
                    {
                        this.Font = fDisabledFont;
                    }
                    if (DisabledImagefImage != null)
                    {
                        this.Image = DisabledImagefImage;
                    }
                    if (DisabledIconFImage != null)
                    {
                        this.IconImage = DisabledIconFImage;
                    }
                }
                else
                {
                    // The look is chosen from fDown and fHovered only. A checked button that is
                    // re-enabled gets the normal look until the mouse next moves over it.
                    if (fDown == true)
                    {
                        this.ForeColor = fDownForeColor;
                        if (fDownFont != null)
                        {
                            this.Font = fDownFont;
                        }
                        if (DownImagefImage != null && this.Image != DownImagefImage)
                        {
                            this.Image = DownImagefImage;
                        }
                        if (DownIconFImage != null && this.IconImage != DownIconFImage)
                        {
                            this.IconImage = DownIconFImage;
                        }
                    }
                    else if (fHovered == true)
                    {
                        this.ForeColor = fHoverForeColor;
                        if (fHoverFont != null)
                        {
                            this.Font = fHoverFont;
                        }
                        // Hover images fall back to the normal ones, because a missing hover image
                        // would otherwise leave whatever image was shown before.
                        if (HoverImagefImage != null)
                        {
                            this.Image = HoverImagefImage;
                        }
                        else
                        {
                            this.Image = NormalImagefImage;
                        }
                        if (HoverIconfImage != null)
                        {
                            this.IconImage = HoverIconfImage;
                        }
                        else
                        {
                            this.IconImage = NormalIconfImage;
                        }
                    }
                    else
                    {
                        this.ForeColor = fNormalForeColor;
                        if (fNormalFont != null)
                        {
                            this.Font = fNormalFont;
                        }
                        if (NormalImagefImage != null)
                        {
                            this.Image = NormalImagefImage;
                        }
                        if (NormalIconfImage != null)
                        {
                            this.IconImage = NormalIconfImage;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hidden from the designer and serialization, so the visible image is driven only by the
        /// state images.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Image Image
        {
            get { return base.Image; }
            set
            {
                base.Image = value;
            }
        }
        /// <summary>
        /// Pass-throughs that hide these PictureBox members from the Properties window and from
        /// designer serialization.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ImageLayout BackgroundImageLayout
        {
            get { return base.BackgroundImageLayout; }
            set { base.BackgroundImageLayout = value; }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Image BackgroundImage
        {
            get { return base.BackgroundImage; }
            set { base.BackgroundImage = value; }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new bool WaitOnLoad
        {
            get { return base.WaitOnLoad; }
            set { base.WaitOnLoad = value; }
        }

        /// <summary>
        /// Checked buttons with equal GroupName under the same Parent exclude each other. Two null
        /// names compare equal, so buttons with no group form one group together.
        /// </summary>
        private string fGroupName;
        [Category("Design"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string GroupName
        {
            get { return fGroupName; }
            set { fGroupName = value; }
        }

        private bool fChecked;
        [Category("Appearance"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool Checked
        {
            get { return fChecked; }
            // True, when no check is already running, unchecks the group and applies the down look
            // and DownHeight. Setting true again on a checked button runs the check once more.
            // False always restores the hover, normal or disabled look and NormalHeight.
            set
            {
                fChecked = value;
                if (fChecked == true && fIsInCheckEvent == false)
                {
                    OnClick();
                }
                else if (fChecked == false)
                {
                    fDown = false;
                    fHovered = false;
                    DisableDownState();
                    this.Refresh();
                }
            }
        }

        private bool fDecreaseFontSizeAccordingToContent = defaultfDecreaseFontSizeAccordingToContent;
        [Description("if this property is true then the control will resize the font to accomondate the content by default it's value is set to true")]
        public bool DecreaseFontSizeAccordingToContent
        {
            get { return fDecreaseFontSizeAccordingToContent; }
            set { fDecreaseFontSizeAccordingToContent = value; }
        }

        /// <summary>
        /// Values below 1 are clamped to 1; for example, 0.5 is stored as 1. OnPaint never probes a
        /// smaller size than this.
        /// </summary>
        private float fMinimumFontSize = defaultfMinimumFontSize;
        [Description("Minimum font size beyond which font will not reduce when DecreaseFontSizeAccordingToContent is true. This should be less then the main font size. it is upto the user to check this. Unit of this font is same as the unit of main font.")]
        public float MinimumFontSize
        {
            get { return fMinimumFontSize; }
            set
            {
                if (value < 1)
                {
                    fMinimumFontSize = 1;
                }
                else
                {
                    fMinimumFontSize = value;
                }
            }
        }


        /// <summary>
        /// Same look selection as OnMouseUp, but it also restores NormalHeight. The result is true
        /// unless something threw, in which case the exception is swallowed and false comes back.
        /// </summary>
        private bool DisableDownState()
        {
            bool fHandleSuccessful = false;
            try
            {
                if (Enabled == false)
                {
                    if (DisabledImagefImage != null)
                    {
                        if (Image != DisabledImagefImage)
                        {
                            Image = DisabledImagefImage;
                        }
                    }
                    if (DisabledIconFImage != null)
                    {
                        if (IconImage != DisabledIconFImage)
                        {
                            IconImage = DisabledIconFImage;
                        }
                    }

                    this.ForeColor = fDisabledForeColor;
                    if (fDisabledFont != null)
                    {
                        this.Font = fDisabledFont;
                    }

                }
                else
                {
                    // In the hover branch a null hover image or icon leaves the current one in
                    // place. The normal branch below assigns the normal image and icon even when
                    // they are null.
                    if (fHovered == true)
                    {
                        if (HoverImagefImage != null)
                        {
                            if (Image != HoverImagefImage)
                            {
                                Image = HoverImagefImage;
                            }
                        }
                        if (HoverIconfImage != null)
                        {
                            if (IconImage != HoverIconfImage)
                            {
                                IconImage = HoverIconfImage;
                            }
                        }

                        this.ForeColor = fHoverForeColor;
                        if (fHoverFont != null)
                        {
                            this.Font = fHoverFont;
                        }
                    }
                    else
                    {
                        if (Image != NormalImagefImage)
                        {
                            Image = NormalImagefImage;
                        }
                        if (IconImage != NormalIconfImage)
                        {
                            IconImage = NormalIconfImage;
                        }

                        this.ForeColor = fNormalForeColor;
                        if (fNormalFont != null)
                        {
                            this.Font = fNormalFont;
                        }

                    }
                }
                this.Height = fNormalHeight;
                fHandleSuccessful = true;

            }
            catch (Exception)
            {
            }
            return fHandleSuccessful;
        }

        public new PictureBoxSizeMode SizeMode
        {
            get
            {
                return base.SizeMode;
            }
            set
            {
                base.SizeMode = value;
            }
        }

        public new BorderStyle BorderStyle
        {
            get
            {
                return base.BorderStyle;
            }
            set
            {
                base.BorderStyle = value;
            }
        }

        #region IButtonControl Members
        /// <summary>
        /// IButtonControl members. DialogResult and NotifyDefault only store the values they are
        /// given.
        /// </summary>
        private DialogResult fDialogResult = DialogResult.None;
        public DialogResult DialogResult
        {
            get
            {
                return fDialogResult;
            }
            set
            {
                fDialogResult = value;
            }
        }

        public void NotifyDefault(bool value)
        {
            fDefault = value;
        }

        /// <summary>
        /// Calls Control.OnClick directly and skips this class's override. The Click event is
        /// raised, but the button is not checked and RightClick is never raised.
        /// </summary>
        public void PerformClick()
        {
            base.OnClick(EventArgs.Empty);
        }
        #endregion

        /// <summary>
        /// A left click on an unchecked button checks it first and then raises Click. An already
        /// checked button still raises Click. A non-left press raises only RightClick.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (fMayBeRightClick == false)
            {
                if (fChecked == false)
                {
                    OnClick();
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
        /// Runs on every move, so the look is reasserted each time. Hover colour, font and images
        /// apply only when not pressed. A pressed or checked button keeps the down look.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (fChecked == false)
            {
                fHovered = true;
                if (fDown == false)
                {
                    this.ForeColor = fHoverForeColor;
                    if (fHoverFont != null)
                    {
                        this.Font = fHoverFont;
                    }
                    // When no hover image or icon is set, the normal ones are shown so that a
                    // stale down image does not linger.
                    if (HoverImagefImage != null)
                    {
                        this.Image = HoverImagefImage;
                    }
                    else
                    {
                        this.Image = NormalImagefImage;
                    }
                    if (HoverIconfImage != null)
                    {
                        this.IconImage = HoverIconfImage;
                    }
                    else
                    {
                        this.IconImage = NormalIconfImage;
                    }
                }
                else
                {
                    this.ForeColor = fDownForeColor;
                    if (fDownFont != null)
                    {
                        this.Font = fDownFont;
                    }
                    if (DownImagefImage != null && Image != DownImagefImage)
                    {
                        Image = DownImagefImage;
                    }
                    if (DownIconFImage != null && IconImage != DownIconFImage)
                    {
                        IconImage = DownIconFImage;
                    }
                }
            }
            else
            {
                this.ForeColor = fDownForeColor;
                if (fDownFont != null)
                {
                    this.Font = fDownFont;
                }
                if (DownImagefImage != null && Image != DownImagefImage)
                {
                    Image = DownImagefImage;
                }
                if (DownIconFImage != null && IconImage != DownIconFImage)
                {
                    IconImage = DownIconFImage;
                }

            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// Unlike the other handlers, the unchecked path assigns the normal font, image and icon
        /// even when they are null. A checked button keeps the down look.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            if (fChecked == false)
            {
                this.fHovered = false;
                this.Font = fNormalFont;
                this.ForeColor = fNormalForeColor;
                this.Image = NormalImagefImage;
                this.IconImage = NormalIconfImage;
            }
            else
            {
                this.ForeColor = fDownForeColor;
                if (fDownFont != null)
                {
                    this.Font = fDownFont;
                }
                if (DownImagefImage != null && Image != DownImagefImage)
                {
                    Image = DownImagefImage;
                }
                if (DownIconFImage != null && IconImage != DownIconFImage)
                {
                    IconImage = DownIconFImage;
                }
            }
            base.OnMouseLeave(e);

        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A null e comes from the keyboard path in PreProcessMessage and counts as a left
            // press.
            if (e != null)
            {
                if (e.Button != MouseButtons.Left)
                {
                    fMayBeRightClick = true;
                }
            }
            // A checked button ignores presses entirely and does not raise MouseDown.
            if (fChecked == false)
            {
                if (fMayBeRightClick == false)
                {
                    this.ForeColor = fDownForeColor;
                    if (fDownFont != null)
                    {
                        this.Font = fDownFont;
                    }
                    if (DownImagefImage != null)
                    {
                        Image = DownImagefImage;
                    }
                    if (DownIconFImage != null)
                    {
                        IconImage = DownIconFImage;
                    }

                    // Taking focus lets PreProcessMessage see Space and Return for this button,
                    // and makes a later focus loss run OnLostFocus.
                    this.Focus();
                    // A null argument makes OnMouseUp skip base.OnMouseUp, so this internal call
                    // raises no MouseUp event. It does reset the look, and fDown is set after it.
                    OnMouseUp(null);
                    fDown = true;

                    this.Refresh();
                }
                base.OnMouseDown(e);
            }
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Cleared before the Checked test, so a non-left press on a checked button does not
            // leave the flag set.
            fMayBeRightClick = false;
            // Only unchecked buttons leave the pressed look; a checked button keeps its down look
            // and raises no MouseUp.
            if (fChecked == false)
            {
                this.fDown = false;
                if (Enabled == false)
                {
                    if (DisabledImagefImage != null)
                    {
                        if (Image != DisabledImagefImage)
                        {
                            Image = DisabledImagefImage;
                        }
                    }
                    if (DisabledIconFImage != null)
                    {
                        if (IconImage != DisabledIconFImage)
                        {
                            IconImage = DisabledIconFImage;
                        }
                    }

                    this.ForeColor = fDisabledForeColor;
                    if (fDisabledFont != null)
                    {
                        this.Font = fDisabledFont;
                    }
                }
                else
                {
                    if (fHovered == true)
                    {
                        if (HoverImagefImage != null)
                        {
                            if (Image != HoverImagefImage)
                            {
                                Image = HoverImagefImage;
                            }
                        }
                        if (HoverIconfImage != null)
                        {
                            if (IconImage != HoverIconfImage)
                            {
                                IconImage = HoverIconfImage;
                            }
                        }
                        this.ForeColor = fHoverForeColor;
                        if (fHoverFont != null)
                        {
                            this.Font = fHoverFont;
                        }
                    }
                    else
                    {
                        if (Image != NormalImagefImage)
                        {
                            Image = NormalImagefImage;
                        }
                        if (IconImage != NormalIconfImage)
                        {
                            IconImage = NormalIconfImage;
                        }
                        this.ForeColor = fNormalForeColor;
                        if (fNormalFont != null)
                        {
                            this.Font = fNormalFont;
                        }
                    }
                }
                this.Refresh();
                // Calls from the keyboard, focus loss and OnMouseDown pass null, so only real
                // mouse releases raise the MouseUp event.
                if (e != null)
                {
                    base.OnMouseUp(e);
                }
            }
        }
        /// <summary>
        /// Space acts like a mouse press on key down and like a click on key up. Return clicks at
        /// once on key down. Escape or Tab while Space is held cancels the press without clicking.
        /// Space and Return messages are reported as handled; every other key, Tab included, goes
        /// on to normal processing while this button has focus.
        /// </summary>
        public override bool PreProcessMessage(ref Message msg)
        {
            bool fReturn = false;
            // WParam carries the virtual-key code for both key messages.
            if (msg.Msg == WM_KEYUP)
            {
                // A Space release without a keyboard press started on this button does nothing
                // here, but it is still reported as handled below.
                if (fInMouseDown == true)
                {
                    if ((int)msg.WParam == KEY_SPACE)
                    {
                        OnMouseUp(null);
                        // PerformClick goes to Control.OnClick, so Space raises Click without
                        // checking the button.
                        PerformClick();
                    }
                    else if (((int)msg.WParam == KEY_ESC) || ((int)msg.WParam == KEY_TAB))
                    {
                        fInMouseDown = false;
                        OnMouseUp(null);
                    }
                }
                // The || short-circuits, so base.PreProcessMessage runs only for keys other than
                // Space and Return.
                fReturn = ((int)msg.WParam == KEY_SPACE) || ((int)msg.WParam == KEY_RETURN) || base.PreProcessMessage(ref msg);
            }
            else if (msg.Msg == WM_KEYDOWN)
            {
                if ((int)msg.WParam == KEY_SPACE)
                {
                    fInMouseDown = true;
                    OnMouseDown(null);
                }
                else if ((int)msg.WParam == KEY_RETURN)
                {
                    // Return raises Click on key down, with no pressed look and no check.
                    PerformClick();
                }
                fReturn = ((int)msg.WParam == KEY_SPACE) || ((int)msg.WParam == KEY_RETURN) || base.PreProcessMessage(ref msg);
            }
            else
            {
                fReturn = base.PreProcessMessage(ref msg);
            }
            return fReturn;
        }

        /// <summary>
        /// Losing focus mid-press cancels the keyboard press and restores the unpressed look, so
        /// Space released elsewhere does not click.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            if (fChecked == false)
            {
                fInMouseDown = false;
                OnMouseUp(null);
            }
            base.OnLostFocus(e);
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            // Set before base.OnPaint so that the text drawn below uses ClearType grid-fitting.
            pe.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            base.OnPaint(pe);
            if (string.IsNullOrEmpty(this.Text) == false && pe != null && Font != null)
            {
                SolidBrush fForeColor = new SolidBrush(ForeColor);
                // This measurement is used for positioning when shrinking is off or in the
                // designer. The shrink branch replaces it.
                SizeF lTextMeasureSize = pe.Graphics.MeasureString(this.Text, Font);
                PointF lTextPoint = new PointF();
                if (this.DesignMode == false)
                {
                    if (fDecreaseFontSizeAccordingToContent == true)
                    {
                        // The width available is the full control width minus the text's left
                        // offset when one is set. No right margin is kept.
                        float fBoundsWidth = this.Width;
                        if (_UseTextLeft == true)
                        {
                            fBoundsWidth = fBoundsWidth - _TextLeft;
                        }

                        // A probe at MinimumFontSize. If the text is too wide even at that size,
                        // the minimum font is used and the text overflows.
                        Font fTmpFont = new Font(Font.FontFamily, fMinimumFontSize, Font.Style, Font.Unit);
                        lTextMeasureSize = pe.Graphics.MeasureString(Text, fTmpFont);
                        if (lTextMeasureSize.Width <= fBoundsWidth)
                        {
                            lTextMeasureSize = pe.Graphics.MeasureString(Text, Font);
                            if (Font.Size != fLastFontSizeUsed)
                            {
                                fOriginalFontSize = Font.Size;
                            }
                            float fFontSize = fOriginalFontSize;
                            // Steps down 1 unit at a time from the original size. For example,
                            // with an original size of 12, a width of 80 and text 100 wide at 12,
                            // it tries 11, 10 and so on until the text fits. It stops before a
                            // size of 1 or less and keeps the last font applied.
                            while (lTextMeasureSize.Width > fBoundsWidth)
                            {
                                fFontSize = fFontSize - 1;
                                if (fFontSize <= 1)
                                {
                                    break;
                                }
                                // Assigning base.Font skips this class's Font override, so a
                                // shrunk font never replaces NormalFont.
                                base.Font = new Font(Font.FontFamily, fFontSize, Font.Style, Font.Unit);
                                lTextMeasureSize = pe.Graphics.MeasureString(Text, Font);
                            }
                        }
                        else
                        {
                            base.Font = fTmpFont;
                        }
                        // Recorded so the next paint can tell its own shrinking apart from an
                        // outside font change.
                        fLastFontSizeUsed = Font.Size;
                    }
                }

                if (_UseTextTop == true)
                {
                    lTextPoint.Y = _TextTop;
                }
                else
                {
                    // Height / 2 is integer division before the float subtraction. With Height 31
                    // and a text height of 15, the result is 15 - 7.5 = 7.5.
                    lTextPoint.Y = (Height / 2) - (lTextMeasureSize.Height / 2);
                }
                if (_UseTextLeft == true)
                {
                    lTextPoint.X = _TextLeft;
                }
                else
                {
                    lTextPoint.X = (Width / 2) - (lTextMeasureSize.Width / 2);
                }
                pe.Graphics.DrawString(Text, Font, fForeColor, lTextPoint);
            }
            if (pe != null && IconImage != null)
            {
                PointF lIconDrawPoint = new PointF();
                if (_UseIconTop == true)
                {
                    lIconDrawPoint.Y = _IconTop;
                }
                else
                {
                    // Both halves are integer divisions. With Height 31 and an icon 16 high, Y =
                    // 15 - 8 = 7.
                    lIconDrawPoint.Y = (Height / 2) - (IconImage.Height / 2);
                }
                if (_UseIconLeft == true)
                {
                    lIconDrawPoint.X = _IconLeft;
                }
                else
                {
                    lIconDrawPoint.X = (Width / 2) - (IconImage.Width / 2);
                }
                // Drawn last, so the icon sits on top of both the background image and the text,
                // at the image's own pixel size.
                pe.Graphics.DrawImage(IconImage, new RectangleF(lIconDrawPoint.X, lIconDrawPoint.Y, IconImage.Width, IconImage.Height));
            }
        }
        protected override void OnTextChanged(EventArgs e)
        {
            Refresh();
            base.OnTextChanged(e);
        }
        /// <summary>
        /// Checks this button within its group. Without a Parent nothing happens, and fChecked
        /// stays as it was.
        /// </summary>
        private void OnClick()
        {
            if (this.Parent != null)
            {
                try
                {
                    fIsInCheckEvent = true;
                    //To handle the checking of single controls according to group

                    foreach (Control lControl in this.Parent.Controls)
                    {
                        // Only direct children of the same Parent are scanned. A button identifies
                        // itself by Name, so a sibling that shares this Name is skipped as well.
                        if (lControl is cMainTabButton)
                        {
                            cMainTabButton lButton = (cMainTabButton)lControl;
                            if (lButton.Checked == true && lButton.GroupName == GroupName && lButton.Name != this.Name)
                            {
                                lButton.Checked = false;
                            }
                        }
                    }
                    // Written to the field, not the property, so the Checked setter does not run
                    // again.
                    fChecked = true;
                    ForeColor = fDownForeColor;
                    if (fDownFont != null)
                    {
                        Font = fDownFont;
                    }
                    if (DownImagefImage != null)
                    {
                        Image = DownImagefImage;
                    }
                    if (DownIconFImage != null)
                    {
                        IconImage = DownIconFImage;
                    }

                    this.Height = fDownHeight;
                    fIsInCheckEvent = false;
                }
                catch
                {
                    // Resets the guard so that a failure does not block later Checked = true
                    // calls. The exception is swallowed, and any changes already made stay.
                    fIsInCheckEvent = false;
                }
            }
        }
    }
}
