/*
 * Turns a PictureBox into a tab-style button with four looks (normal, hover, pressed or "down",
 * and disabled), and makes it one of a radio-style group. Mouse, keyboard and focus handlers set
 * isHovered, isPressed, spaceKeyDown and isRightClick. They then copy the matching image, icon,
 * colour and font into Image, currentIcon, ForeColor, Font and the current subheading font and
 * colour, which OnPaint reads to draw the border, image, text, subheading and icon. A button
 * becomes checked when it is left-clicked while unchecked, when Checked is set to true, or when it
 * is added to a parent while already checked. Checking unchecks checked siblings with the same
 * GroupName, applies the down look and grows the button by IncreaseTop and IncreaseBottom;
 * unchecking restores the look and NormalHeight. With DecreaseFontSizeAccordingToContent on,
 * painting shrinks the text and subheading fonts one unit at a time until they fit the width, but
 * not below the minimum sizes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace System.Windows.Forms
{
    /// <summary>
    /// Derives from PictureBox, so base.OnPaint draws Image by SizeMode before OnPaint adds its own
    /// layers. IButtonControl supplies DialogResult, NotifyDefault and PerformClick, and
    /// PerformClick goes to PictureBox's OnClick directly rather than to the override below.
    /// </summary>
    public class cResultTabButton : PictureBox, IButtonControl
    {
        private DialogResult dialogResult;
        /// <summary>
        /// The state images. Handlers copy one of them into Image. Where an entry is null, most
        /// branches keep whatever Image already holds, but the hover branches of OnMouseMove and
        /// the Enabled setter fall back to normalImage.
        /// </summary>
        private Image hoverImage;
        private Image downImage;
        private Image normalImage;
        private Image disabledImage;

        /// <summary>
        /// isHovered is set by OnMouseMove and cleared by OnMouseLeave; isPressed is set by
        /// OnMouseDown and cleared by OnMouseUp. Disabling and unchecking clear both. Together they
        /// decide which look the Enabled setter and the image and icon setters pick, and pressed
        /// wins over hovered.
        /// </summary>
        bool isHovered;
        bool isPressed;

        bool isDefault;
        /// <summary>
        /// Set on a Space key-down so that PreProcessMessage knows a keyboard press is under way
        /// when the Space, Esc or Tab key-up arrives; OnLostFocus clears it.
        /// </summary>
        bool spaceKeyDown;

        /// <summary>
        /// RightClick is raised from OnClick instead of Click when the press began with any button
        /// other than the left one, middle and extra buttons included.
        /// </summary>
        public delegate void delRightClick(object sender, EventArgs e);

        public event delRightClick RightClick;

        /// <summary>
        /// Buttons under the same Parent with equal GroupName strings form one radio group. A null
        /// name matches only other null names, so buttons that never get a name are one group
        /// together.
        /// </summary>
        string groupName;

        /// <summary>
        /// isChecked is the radio state. A checked button keeps the down look through mouse moves
        /// and leaves, and OnMouseDown and OnMouseUp skip their look changes and base calls for it.
        /// isUpdatingGroup is true while CheckThisButton walks the siblings.
        /// </summary>
        bool isChecked;
        bool isUpdatingGroup;

        /// <summary>
        /// Per-state colours and fonts. Handlers copy the ones for the new state into ForeColor and
        /// Font, which OnPaint uses for Text. Only NormalForeColor is also written to ForeColor the
        /// moment it is set.
        /// </summary>
        Color normalForeColor;
        Color downForeColor;
        Color hoverForeColor;
        Color disabledForeColor;
        Font normalFont;
        Font downFont;
        Font hoverFont;
        Font disabledFont;

        /// <summary>
        /// normalHeight is the height an unchecked button returns to, and the base to which
        /// CheckThisButton adds increaseTop and increaseBottom. Both heights start at the height
        /// the control has while its constructor runs, and later changes to Height do not update
        /// them.
        /// </summary>
        int normalHeight;
        int downHeight;

        /// <summary>
        /// Set in OnMouseDown for any non-left button and cleared at the start of every OnMouseUp.
        /// WinForms raises Click before MouseUp, so OnClick still sees the flag from the same
        /// press.
        /// </summary>
        bool isRightClick;
        /// <summary>
        /// When useTextTop or useTextLeft is false, the text is centred on that axis and textTop or
        /// textLeft is ignored; when true, the value is the text's top-left coordinate in client
        /// pixels.
        /// </summary>
        float textTop;
        bool useTextTop;
        float textLeft;
        bool useTextLeft;

        /// <summary>
        /// currentIcon is the icon OnPaint draws on top of everything else, at its own pixel size.
        /// The handlers point it at one of the state icons. It starts null, so no icon shows until
        /// a handler or an icon setter assigns one.
        /// </summary>
        Image currentIcon;
        Image disabledIcon;
        Image downIcon;
        Image hoverIcon;
        Image normalIcon;

        /// <summary>
        /// Same scheme as the text offsets: with useIconLeft or useIconTop false, the icon is
        /// centred on that axis.
        /// </summary>
        float iconLeft;
        float iconTop;
        bool useIconLeft;
        bool useIconTop;
        
        /// <summary>
        /// A borderWidth of zero or less turns the border off; otherwise it is also the pen width.
        /// </summary>
        int borderWidth;
        Color borderColor;

        /// <summary>
        /// How far a checked button grows upward (increaseTop, which is also how far Top moves up)
        /// and downward (increaseBottom). Example: Top 100, normalHeight 30, increaseTop 4,
        /// increaseBottom 6 give Top 96 and Height 40 while checked, so the bottom edge moves from
        /// 130 to 136.
        /// </summary>
        int increaseTop;
        int increaseBottom;

        /// <summary>
        /// True while the button carries the raised geometry. CheckThisButton checks it so the
        /// button is not moved up twice, and RestoreUncheckedState checks it so the button is moved
        /// back only once.
        /// </summary>
        bool isRaised;

        /// <summary>
        /// Switches OnPaint to tiling a one-pixel-wide column of Image across the width, and to a
        /// plain white background while checked.
        /// </summary>
        bool drawSinglePixelImage;

        /// <summary>
        /// A second line of text with its own per-state fonts and colours. Unlike the main text,
        /// its current font and colour live in currentSubHeadingFont and
        /// currentSubHeadingForeColor, and fitting replaces currentSubHeadingFont instead of
        /// base.Font.
        /// </summary>
        bool subHeadingDisplay;
        string subHeading;
        Color currentSubHeadingForeColor;
        Color subHeadingNormalForeColor;
        Color subHeadingDownForeColor;
        Color subHeadingHoverForeColor;
        Color subHeadingDisabledForeColor;
        Font currentSubHeadingFont;
        Font subHeadingNormalFont;
        Font subHeadingDownFont;
        Font subHeadingHoverFont;
        Font subHeadingDisabledFont;
        float subHeadingTextLeft;
        float subHeadingTextTop;
        bool subHeadingUseTextTop;
        bool subHeadingUseTextLeft;

        /// <summary>
        /// fittedFontSize is the size the shrink loop counts down from; lastFontSize is the size
        /// Font had after the last fitted paint. fittedFontSize is reset to Font.Size only when the
        /// two differ. Example: a font of 12 on the first paint finds lastFontSize 0, so
        /// fittedFontSize becomes 12. After shrinking to 10, lastFontSize is 10. On the next paint
        /// at 10, fittedFontSize stays 12, so a later shrink pass starts again at 11.
        /// </summary>
        float fittedFontSize;
        float lastFontSize;
        float fittedSubHeadingFontSize;
        float lastSubHeadingFontSize;

        /// <summary>
        /// Fitting is on by default, with a floor of 7 units for both text lines. The setters clamp
        /// anything below 1 up to 1.
        /// </summary>
        bool decreaseFontSizeAccordingToContent;
        float minimumFontSize;
        float subHeadingMinimumFontSize;

        public cResultTabButton()
            : base()
        {
            isHovered = false;
            isPressed = false;
            isDefault = false;
            spaceKeyDown = false;
            isUpdatingGroup = false;
            isRightClick = false;
            isRaised = false;
            drawSinglePixelImage = false;
            subHeadingDisplay = false;
            subHeading = String.Empty;
            subHeadingTextLeft = 0;
            subHeadingTextTop = 0;
            fittedFontSize = 0;
            lastFontSize = 0;
            fittedSubHeadingFontSize = 0;
            lastSubHeadingFontSize = 0;
            decreaseFontSizeAccordingToContent = true;
            minimumFontSize = 7;
            subHeadingMinimumFontSize = 7;
            normalHeight = this.Height;
            downHeight = this.Height;

            // Double buffering with AllPaintingInWmPaint lets the layered drawing in OnPaint (base
            // image, border, stretched image, text, subheading, icon) be built off screen and
            // shown at once.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Read when the button is raised or restored, and when centring the text of a checked
        /// button. If it is changed while the button is raised, RestoreUncheckedState moves the
        /// button down by the new value, not by the one used to raise it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("Appearance")]
        public int IncreaseTop
        {
            get { return increaseTop; }
            set { increaseTop = value; this.Refresh();}
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("Appearance")]
        public int IncreaseBottom
        {
            get { return increaseBottom; }
            set { increaseBottom = value; this.Refresh(); }
        }

        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; this.Refresh();}
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("Appearance")]
        public int BorderWidth
        {
            get { return borderWidth; }
            set { borderWidth = value; this.Refresh();}
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("Appearance")]
        public float IconTop
        {
            get { return iconTop; }
            set { iconTop = value; this.Refresh();}
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("Appearance")]
        public bool UseIconTop
        {
            get { return useIconTop; }
            set { useIconTop = value; this.Refresh(); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("Appearance")]
        public float IconLeft
        {
            get { return iconLeft; }
            set { iconLeft = value; this.Refresh(); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("Appearance")]
        public bool UseIconLeft
        {
            get { return useIconLeft; }
            set { useIconLeft = value; this.Refresh(); }
        }

        /// <summary>
        /// The icon setters swap currentIcon only when the button is in the matching state, so an
        /// icon for another state shows at the next state change. A button that is both hovered and
        /// pressed takes whichever of HoverIcon and DownIcon was set last.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("Appearance")]
        public Image HoverIcon
        {
            get { return hoverIcon; }
            set
            {
                hoverIcon = value;
                if (isHovered)
                {
                    currentIcon = value;
                }
                this.Refresh();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("Appearance")]
        public Image DownIcon
        {
            get { return downIcon; }
            set
            {
                downIcon = value;
                if (isPressed)
                {
                    currentIcon = value;
                }
                this.Refresh();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("Appearance")]
        public Image NormalIcon
        {
            get { return normalIcon; }
            set
            {
                normalIcon = value;
                // Counts as the normal state only when the button is enabled, not hovered and not
                // pressed.
                if (!isHovered && !isPressed && Enabled)
                {
                    currentIcon = value;
                }
                this.Refresh();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("Appearance")]
        public Image DisabledIcon
        {
            get { return disabledIcon; }
            set
            {
                disabledIcon = value;
                if (!Enabled)
                {
                    currentIcon = value;
                }
                this.Refresh();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("Appearance")]
        public float TextTop
        {
            get { return textTop; }
            set { textTop = value; this.Refresh();}
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("Appearance")]
        public bool UseTextTop
        {
            get { return useTextTop; }
            set { useTextTop = value; this.Refresh(); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("Appearance")]
        public float TextLeft
        {
            get { return textLeft; }
            set { textLeft = value; this.Refresh(); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("Appearance")]
        public bool UseTextLeft
        {
            get { return useTextLeft; }
            set { useTextLeft = value; this.Refresh(); }
        }

        /// <summary>
        /// Unlike most appearance setters, this one does not repaint; the change shows on the next
        /// paint.
        /// </summary>
        [Category("Appearance")]
        public Boolean DrawSinglePixelImage
        {
            get { return drawSinglePixelImage; }
            set { drawSinglePixelImage = value; }
        }

        /// <summary>
        /// The image setters follow the same rule as the icon setters and write Image only when the
        /// button is in the matching state.
        /// </summary>
        [Category("Appearance")]
        public Image HoverImage
        {
            get { return hoverImage; }
            set
            {
                hoverImage = value;
                if (isHovered)
                {
                    Image = value;
                }
                this.Refresh();
            }
        }

        [Category("Appearance")]
        public Image DownImage
        {
            get { return downImage; }
            set
            {
                downImage = value;
                if (isPressed)
                {
                    Image = value;
                }
                this.Refresh();
            }
        }

        [Category("Appearance")]
        public Image NormalImage
        {
            get { return normalImage; }
            set
            {
                normalImage = value;
                if (!isHovered && !isPressed && Enabled)
                {
                    Image = value;
                }
                this.Refresh();
            }
        }

        [Category("Appearance")]
        public Image DisabledImage
        {
            get { return disabledImage; }
            set
            {
                disabledImage = value;
                if (!Enabled)
                {
                    Image = value;
                }
                this.Refresh();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// Writes ForeColor at once whatever the state, so a hovered, pressed or disabled button
        /// shows the normal colour until its next state change.
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public Color NormalForeColor
        {
            get { return normalForeColor; }
            set
            {
                normalForeColor = value;
                ForeColor = value;
                this.Refresh();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public Color DownForeColor
        {
            get { return downForeColor; }
            set
            {
                downForeColor = value;
                this.Refresh();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public Color HoverForeColor
        {
            get { return hoverForeColor; }
            set
            {
                hoverForeColor = value;
                this.Refresh();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public Color DisabledForeColor
        {
            get { return disabledForeColor; }
            set
            { 
                disabledForeColor = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// In the designer, a Font set here is copied into NormalFont so it survives the state
        /// changes that assign normalFont. At run time NormalFont is left alone, and the next state
        /// change with a non-null state font replaces this font.
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public override Font Font
        {
            get { return base.Font; }
            set
            {
                base.Font = value;

                if (this.DesignMode)
                {
                    NormalFont = base.Font;
                }

                this.Refresh();
            }
        }


        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public Font NormalFont
        {
            get { return normalFont; }
            set
            {
                normalFont = value;
                this.Refresh();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public Font DownFont
        {
            get { return downFont; }
            set
            {
                downFont = value;
                this.Refresh();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public Font HoverFont
        {
            get { return hoverFont; }
            set
            {
                hoverFont = value;
                this.Refresh();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public Font DisabledFont
        {
            get { return disabledFont; }
            set
            {
                disabledFont = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// Nothing is resized or repainted here; the value is applied the next time the button is
        /// raised or restored.
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public int NormalHeight
        {
            get { return normalHeight; }
            set { normalHeight = value; }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public int DownHeight
        {
            get { return downHeight; }
            set { downHeight = value; }
        }

        /// <summary>
        /// Hides Control.Enabled. The base setter runs first, so the Enabled checks below read the
        /// new value. Disabling clears isPressed and isHovered; enabling picks the pressed look
        /// over hovered over normal. A caller that sets Enabled through a Control reference reaches
        /// Control.Enabled directly and skips this look change.
        /// </summary>
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                base.Enabled = value;
                if (!Enabled)
                {
                    isPressed = false;
                    isHovered = false;

                    ForeColor = disabledForeColor;
                    if (disabledFont != null)
                    {
                        Font = disabledFont;
                    }
                    if (disabledImage != null)
                    {
                        Image = disabledImage;
                    }

                    if (disabledIcon != null)
                    {
                        currentIcon = disabledIcon;
                    }

                    if (subHeadingDisabledFont != null)
                    {
                        currentSubHeadingFont = subHeadingDisabledFont;
                    }

                    currentSubHeadingForeColor = subHeadingDisabledForeColor;
                }
                else
                {
                    if (isPressed == true)
                    {
                        ForeColor = downForeColor;
                        if (downFont != null)
                        {
                            Font = downFont;
                        }

                        if ((downImage != null) && (Image != downImage))
                        {
                            Image = downImage;
                        }

                        if ((downIcon != null) && (currentIcon != downIcon))
                        {
                            currentIcon = downIcon;
                        }

                        if (subHeadingDownFont != null)
                        {
                            currentSubHeadingFont = subHeadingDownFont;
                        }

                        currentSubHeadingForeColor = subHeadingDownForeColor;
                    }
                    else if (isHovered == true)
                    {
                        ForeColor = hoverForeColor;
                        if (hoverFont != null)
                        {
                            Font = hoverFont;
                        }

                        // Hover falls back to the normal image and icon when no hover one is set,
                        // whereas the pressed and normal branches keep what is already shown.
                        if (hoverImage != null)
                        {
                            Image = hoverImage;
                        }
                        else
                        {
                            Image = normalImage;
                        }

                        if (hoverIcon != null)
                        {
                            currentIcon = hoverIcon;
                        }
                        else
                        {
                            currentIcon = normalIcon;
                        }

                        if (subHeadingHoverFont != null)
                        {
                            currentSubHeadingFont = subHeadingHoverFont;
                        }

                        currentSubHeadingForeColor = subHeadingHoverForeColor;
                    }
                    else
                    {
                        ForeColor = normalForeColor;
                        if (normalFont != null)
                        {
                            Font = normalFont;
                        }

                        if (normalImage != null)
                        {
                            Image = normalImage;
                        }

                        if (normalIcon != null)
                        {
                            currentIcon = normalIcon;
                        }

                        if (subHeadingNormalFont != null)
                        {
                            currentSubHeadingFont = subHeadingNormalFont;
                        }

                        currentSubHeadingForeColor = subHeadingNormalForeColor;
                    }
                }
                
            }
        }

        /// <summary>
        /// Hidden from the Properties window and from designer serialization. The state image
        /// properties are the ones to set, since handlers overwrite Image on every state change.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Image Image
        {
            get { return base.Image; }
            set { base.Image = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ImageLayout BackgroundImageLayout
        {
            get { return base.BackgroundImageLayout; }
            set { base.BackgroundImageLayout = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Image BackgroundImage
        {
            get { return base.BackgroundImage; }
            set { base.BackgroundImage = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new bool WaitOnLoad
        {
            get { return base.WaitOnLoad; }
            set { base.WaitOnLoad = value; }
        }

        /// <summary>
        /// Changing it does not regroup buttons that are already checked; it only affects the next
        /// CheckThisButton pass.
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Design")]
        public string GroupName
        {
            get { return groupName; }
            set { groupName = value; }
        }

        /// <summary>
        /// Setting true goes through CheckThisButton (unless this button's own isUpdatingGroup is
        /// set), which also unchecks the siblings. Setting false clears isPressed and isHovered
        /// before RestoreUncheckedState runs, so that call can only choose the disabled or normal
        /// look; the bool it returns is ignored.
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                if (isChecked)
                {
                    if (!isUpdatingGroup)
                    {
                        CheckThisButton();
                    }
                }
                else
                {
                    isPressed = false;
                    isHovered = false;

                    RestoreUncheckedState();
                    Refresh();
                }
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public bool SubHeadingDisplay
        {
            get { return subHeadingDisplay; }
            set { subHeadingDisplay = value; this.Refresh(); }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public string SubHeading
        {
            get { return subHeading; }
            set { subHeading = value; this.Refresh(); }
        }

        /// <summary>
        /// In the designer, it becomes the current subheading font at once. At run time it takes
        /// effect at the next state change or, while no current subheading font is set, at the next
        /// paint.
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public Font SubHeadingNormalFont
        {
            get { return subHeadingNormalFont; }
            set 
            { 
                subHeadingNormalFont = value;

                if (this.DesignMode)
                {
                    currentSubHeadingFont = subHeadingNormalFont;
                }

                this.Refresh();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public Font SubHeadingHoverFont
        {
            get { return subHeadingHoverFont; }
            set 
            { 
                subHeadingHoverFont = value;
                this.Refresh();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public Font SubHeadingDisabledFont
        {
            get { return subHeadingDisabledFont; }
            set 
            { 
                subHeadingDisabledFont = value;
                this.Refresh();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public Font SubHeadingDownFont
        {
            get { return subHeadingDownFont; }
            set 
            { 
                subHeadingDownFont = value;
                this.Refresh();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public Color SubHeadingNormalForeColor
        {
            get { return subHeadingNormalForeColor; }
            set 
            { 
                subHeadingNormalForeColor = value;
                this.Refresh();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public Color SubHeadingDownForeColor
        {
            get { return subHeadingDownForeColor; }
            set
            {
                subHeadingDownForeColor = value;
                this.Refresh();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public Color SubHeadingHoverForeColor
        {
            get { return subHeadingHoverForeColor; }
            set 
            { 
                subHeadingHoverForeColor = value;
                this.Refresh();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public Color SubHeadingDisabledForeColor
        {
            get { return subHeadingDisabledForeColor; }
            set 
            { 
                subHeadingDisabledForeColor = value;
                this.Refresh();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public bool SubHeadingUseTextLeft
        {
            get { return subHeadingUseTextLeft; }
            set { subHeadingUseTextLeft = value; this.Refresh(); }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public float SubHeadingTextLeft
        {
            get { return subHeadingTextLeft; }
            set { subHeadingTextLeft = value; this.Refresh(); }
        }
        
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public bool SubHeadingUseTextTop
        {
            get { return subHeadingUseTextTop; }
            set { subHeadingUseTextTop = value; this.Refresh(); }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public float SubHeadingTextTop
        {
            get { return subHeadingTextTop; }
            set { subHeadingTextTop = value; this.Refresh(); }
        }

        /// <summary>
        /// if this property is true then the control will resize the font to accomondate the content
        /// by default it's value is set to true
        /// </summary>
        [Description("if this property is true then the control will resize the font to accomondate the content by default it's value is set to true")]
        public Boolean DecreaseFontSizeAccordingToContent
        {
            // Changing this does not repaint, and turning it off leaves Font at any size OnPaint
            // has already shrunk it to.
            get { return decreaseFontSizeAccordingToContent; }
            set { decreaseFontSizeAccordingToContent = value; }
        }

        /// <summary>
        /// Values below 1 are stored as 1, so 0.5 becomes 1. The value is not checked against
        /// Font.Size. If it is larger, text that fits at this size is drawn at the smaller Font
        /// size, while text too wide even at this size makes Font this larger minimum.
        /// </summary>
        [Description("Minimum font size beyond which font will not reduce when DecreaseFontSizeAccordingToContent is true. This should be less then the main font size. it is upto the user to check this. Unit of this font is same as the unit of main font.")]
        public float MinimumFontSize
        {
            get { return minimumFontSize; }
            set
            {
                if (value < 1)
                {
                    minimumFontSize = 1;
                }
                else
                {
                    minimumFontSize = value;
                }
            }
        }

        [Description("Minimum subheading font size beyond which font will not reduce when DecreaseFontSizeAccordingToContent is true. This should be less then the main font size. it is upto the user to check this. Unit of this font is same as the unit of main font.")]
        public float SubHeadingMinimumFontSize
        {
            get { return subHeadingMinimumFontSize; }
            set
            {
                if (value < 1)
                {
                    subHeadingMinimumFontSize = 1;
                }
                else
                {
                    subHeadingMinimumFontSize = value;
                }
            }
        }

        /// <summary>
        /// Puts back the look for the current state: disabled, hover or normal. If the button is
        /// raised, it then restores normalHeight and moves the button down by increaseTop. It
        /// returns false if any step throws, and the exception is swallowed. A button that is not
        /// raised keeps its height and position.
        /// </summary>
        private bool RestoreUncheckedState()
        {
            bool result = false;

            try
            {

                if (!Enabled)
                {
                    if (disabledImage != null && Image != disabledImage)
                    {
                        Image = disabledImage;
                    }
                    else if (Image == downImage)
                    {
                        Image = normalImage;
                    }

                    if (disabledIcon != null && currentIcon != disabledIcon)
                    {
                        currentIcon = disabledIcon;
                    }

                    ForeColor = disabledForeColor;

                    if (disabledFont != null)
                    {
                        Font = disabledFont;
                    }

                    if (subHeadingDisabledFont != null)
                    {
                        currentSubHeadingFont = subHeadingDisabledFont;
                    }

                    currentSubHeadingForeColor = subHeadingDisabledForeColor;
                }
                else
                {
                    if (isHovered == true)
                    {
                        if (hoverImage != null && Image != hoverImage)
                        {
                            Image = hoverImage;
                        }

                        if (hoverIcon != null && currentIcon != hoverIcon)
                        {
                            currentIcon = hoverIcon;
                        }

                        ForeColor = hoverForeColor;

                        if (hoverFont != null)
                        {
                            Font = hoverFont;
                        }

                        if (subHeadingHoverFont != null)
                        {
                            currentSubHeadingFont = subHeadingHoverFont;
                        }

                        currentSubHeadingForeColor = subHeadingHoverForeColor;
                    }
                    else
                    {
                        // The normal branch assigns normalImage and normalIcon even when they are
                        // null, so the down image and icon do not stay behind.
                        if (Image != normalImage)
                        {
                            Image = normalImage;
                        }

                        if (currentIcon != normalIcon)
                        {
                            currentIcon = normalIcon;
                        }

                        ForeColor = normalForeColor;

                        if (normalFont != null)
                        {
                            Font = normalFont;
                        }

                        if (subHeadingNormalFont != null)
                        {
                            currentSubHeadingFont = subHeadingNormalFont;
                        }

                        currentSubHeadingForeColor = subHeadingNormalForeColor;
                    }
                }

                if (isRaised)
                {
                    // Height returns to normalHeight, not to whatever the height was before
                    // raising, and Top moves down by the current increaseTop.
                    Height = normalHeight;

                    Top = Top + increaseTop;
                }

                isRaised = false;

                // result is true only when every step ran without throwing.
                result = true;
            }
            catch (Exception)
            {
            }

            return result;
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

        #region "IButtonControl"

        public DialogResult DialogResult
        {
            get { return dialogResult; }
            set { dialogResult = value; }
        }

        public void NotifyDefault(bool value)
        {
            isDefault = value;
        }

        /// <summary>
        /// Calls PictureBox's OnClick rather than the override, so a keyboard click raises Click
        /// without checking this button and without looking at isRightClick.
        /// </summary>
        public void PerformClick()
        {
            base.OnClick(System.EventArgs.Empty);
        }

        #endregion "IButtonControl"

        /// <summary>
        /// A left click on an unchecked button checks it before Click is raised, so Click handlers
        /// already see Checked true and the siblings unchecked. Clicking a checked button raises
        /// Click again with no changes. Any other mouse button raises RightClick and not Click.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (!isRightClick)
            {
                if (!isChecked)
                {
                    CheckThisButton();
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
        /// Runs on every move and reapplies the look each time. An unchecked button marks itself
        /// hovered, then shows the down look while a press is held or the hover look otherwise; a
        /// checked button keeps the down look.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (!isChecked)
            {
                isHovered = true;

                if (isPressed)
                {
                    ForeColor = downForeColor;
                    if (downFont != null)
                    {
                        Font = downFont;
                    }

                    if ((downImage != null) && (Image != downImage))
                    {
                        Image = downImage;
                    }

                    if ((downIcon != null) && (currentIcon != downIcon))
                    {
                        currentIcon = downIcon;
                    }

                    if (subHeadingDownFont != null)
                    {
                        currentSubHeadingFont = subHeadingDownFont;
                    }

                    currentSubHeadingForeColor = subHeadingDownForeColor;
                }
                else
                {
                    ForeColor = hoverForeColor;

                    if (hoverFont != null)
                    {
                        Font = hoverFont;
                    }

                    if (hoverImage != null)
                    {
                        Image = hoverImage;
                    }
                    else
                    {
                        Image = normalImage;
                    }

                    if (hoverIcon != null)
                    {
                        currentIcon = hoverIcon;
                    }
                    else
                    {
                        currentIcon = normalIcon;
                    }

                    if (subHeadingHoverFont != null)
                    {
                        currentSubHeadingFont = subHeadingHoverFont;
                    }

                    currentSubHeadingForeColor = subHeadingHoverForeColor;
                }
            }
            else
            {
                ForeColor = downForeColor;
                if (downFont != null)
                {
                    Font = downFont;
                }

                if ((downImage != null) && (Image != downImage))
                {
                    Image = downImage;
                }

                if ((downIcon != null) && (currentIcon != downIcon))
                {
                    currentIcon = downIcon;
                }

                if (subHeadingDownFont != null)
                {
                    currentSubHeadingFont = subHeadingDownFont;
                }

                currentSubHeadingForeColor = subHeadingDownForeColor;
            }

            base.OnMouseMove(e);
        }

        /// <summary>
        /// isPressed is not cleared here. Dragging out and back in while the button is held
        /// therefore brings back the down look through OnMouseMove.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            if (!isChecked)
            {
                isHovered = false;

                Font = normalFont;
                ForeColor = normalForeColor;

                Image = normalImage;

                currentIcon = normalIcon;

                if (subHeadingNormalFont != null)
                {
                    currentSubHeadingFont = subHeadingNormalFont;
                }
                currentSubHeadingForeColor = subHeadingNormalForeColor;
            }
            else
            {
                ForeColor = downForeColor;
                if (downFont != null)
                {
                    Font = downFont;
                }

                if ((downImage != null) && (Image != downImage))
                {
                    Image = downImage;
                }

                if ((downIcon != null) && (currentIcon != downIcon))
                {
                    currentIcon = downIcon;
                }

                if (subHeadingDownFont != null)
                {
                    currentSubHeadingFont = subHeadingDownFont;
                }

                currentSubHeadingForeColor = subHeadingDownForeColor;
            }

            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // e is null when PreProcessMessage simulates a press for the Space key, and
            // isRightClick then keeps its value. For a checked button only isRightClick is
            // updated, and no MouseDown event is raised.
            if (e != null)
            {
                if (e.Button != MouseButtons.Left)
                {
                    isRightClick = true;
                }
            }

            if (!isChecked)
            {
                if (!isRightClick)
                {
                    ForeColor = downForeColor;
                    if (downFont != null)
                    {
                        Font = downFont;
                    }

                    if (downImage != null)
                    {
                        Image = downImage;
                    }

                    if (downIcon != null)
                    {
                        currentIcon = downIcon;
                    }

                    if (subHeadingDownFont != null)
                    {
                        currentSubHeadingFont = subHeadingDownFont;
                    }

                    currentSubHeadingForeColor = subHeadingDownForeColor;

                    // Focus makes this the control whose keys pass through PreProcessMessage.
                    // OnMouseUp(null) then runs the release steps: it sets isPressed false, puts
                    // back the hover or normal look and raises MouseUp with null arguments.
                    // isPressed is set true only after that, and the down look returns on the next
                    // OnMouseMove.
                    this.Focus();
                    OnMouseUp(null);
                    isPressed = true;

                    this.Refresh();
                }

                base.OnMouseDown(e);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Cleared for every button, checked or not, after OnClick has already used it. Only an
            // unchecked button goes through the release: disabled look, else hovered, else normal,
            // then a repaint. A checked button keeps its down look and raises no MouseUp.
            isRightClick = false;

            if (!isChecked)
            {
                isPressed = false;

                if (!Enabled)
                {
                    if (disabledImage != null && Image != disabledImage)
                    {
                        Image = disabledImage;
                    }

                    if (disabledIcon != null && currentIcon != disabledIcon)
                    {
                        currentIcon = disabledIcon;
                    }

                    ForeColor = disabledForeColor;

                    if (disabledFont != null)
                    {
                        Font = disabledFont;
                    }

                    if (subHeadingDisabledFont != null)
                    {
                        currentSubHeadingFont = subHeadingDisabledFont;
                    }

                    currentSubHeadingForeColor = subHeadingDisabledForeColor;
                }
                else
                {
                    if (isHovered)
                    {
                        if (hoverImage != null && Image != hoverImage)
                        {
                            Image = hoverImage;
                        }

                        if (hoverIcon != null && currentIcon != hoverIcon)
                        {
                            currentIcon = hoverIcon;
                        }

                        ForeColor = hoverForeColor;

                        if (hoverFont != null)
                        {
                            Font = hoverFont;
                        }

                        if (subHeadingHoverFont != null)
                        {
                            currentSubHeadingFont = subHeadingHoverFont;
                        }

                        currentSubHeadingForeColor = subHeadingHoverForeColor;
                    }
                    else
                    {
                        if (Image != normalImage)
                        {
                            Image = normalImage;
                        }

                        if (currentIcon != normalIcon)
                        {
                            currentIcon = normalIcon;
                        }

                        ForeColor = normalForeColor;

                        if (normalFont != null)
                        {
                            Font = normalFont;
                        }

                        if (subHeadingNormalFont != null)
                        {
                            currentSubHeadingFont = subHeadingNormalFont;
                        }

                        currentSubHeadingForeColor = subHeadingNormalForeColor;
                    }
                }

                this.Refresh();

                base.OnMouseUp(e);
            }
        }

        /// <summary>
        /// WM_KEYUP (0x0101) and WM_KEYDOWN (0x0100) are handled here. A Space key-down or key-up
        /// and an Enter key-down are reported as processed; other keys, Tab and arrow keys
        /// included, go on to the base class, as do other messages.
        /// </summary>
        public override bool PreProcessMessage(ref Message msg)
        {
            bool result;

            if (msg.Msg == 0x0101)
            {
                if (spaceKeyDown)
                {
                    // 32 is the Space virtual-key code. Releasing Space after a Space press shows
                    // the release look and then clicks through PerformClick, without checking the
                    // button.
                    if (((int)msg.WParam) == 32)
                    {
                        OnMouseUp(null);
                        PerformClick();
                    }
                    else if (((int)msg.WParam) == 27 /*Esc*/ || ((int)msg.WParam) == 9 /*Tab*/ )
                    {
                        spaceKeyDown = false; // Set key up state
                        OnMouseUp(null);
                    }
                }
                
                // A Space key-up is reported handled even when no Space press came before it, so
                // it never reaches the base handling.
                result = ((int)msg.WParam) == 32 || base.PreProcessMessage(ref msg);
            }
            else if (msg.Msg == 0x0100)
            {
                if (((int)msg.WParam) == 32)
                {
                    spaceKeyDown = true;
                    // Simulates a press with null arguments, which gives an unchecked button the
                    // down look and focus.
                    OnMouseDown(null);
                }
                else if ((int)msg.WParam == 13) //Enter key pressed
                {
                    // Enter clicks at once on key-down, with no down look shown.
                    PerformClick();
                }
                result = ((int)msg.WParam) == 32 || ((int)msg.WParam) == 13 || base.PreProcessMessage(ref msg);
            }
            else
            {
                result = base.PreProcessMessage(ref msg);
            }

            return result;
        }

        protected override void OnLostFocus(EventArgs e)
        {
            // Losing focus while Space is held drops the keyboard press and shows the release
            // look; a checked button keeps its state.
            if (!isChecked)
            {
                spaceKeyDown = false;
                OnMouseUp(null);
            }

            base.OnLostFocus(e);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // ClearType grid fitting for the DrawString calls below.
            pe.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            base.OnPaint(pe);

            // A checked button in single-pixel mode is painted plain white over whatever
            // base.OnPaint drew, and no Image is drawn for it below.
            if (isChecked && drawSinglePixelImage)
            {
                pe.Graphics.Clear(Color.White);
            }

            // border
            if (borderWidth > 0)
            {
                // Draws the left, top and right edges only, with no bottom edge. The right line
                // sits at Width - borderWidth so the pen stays inside the right edge.
                pe.Graphics.DrawLine(new Pen(borderColor, borderWidth), 0, 0, 0, Height); // left vertical
                pe.Graphics.DrawLine(new Pen(borderColor, borderWidth), 0, 0, Width - borderWidth, 0); // up horizontal
                pe.Graphics.DrawLine(new Pen(borderColor, borderWidth), Width - borderWidth, 0, Width - borderWidth, Height); // right vertical
            }

            // The Image
            if (!isChecked && Image!=null)
            {
                if (drawSinglePixelImage)
                {
                    ImageAttributes attribute_wrap = new ImageAttributes();
                    attribute_wrap.SetWrapMode(WrapMode.Tile);

                    // Takes the column at x 0 of Image, 1 pixel wide and 23 tall, and stretches it
                    // across Width - 2 starting at (1,1). The Tile wrap mode sets how pixels
                    // beyond that column are sampled at its edges.
                    pe.Graphics.DrawImage(Image, new Rectangle(1, 1, this.Width-2, 23), 0, 0, 1, 23, GraphicsUnit.Pixel, attribute_wrap);
                }
                else
                {
                    // Otherwise the whole Image is stretched to the client area, ignoring its
                    // aspect ratio, on top of what base.OnPaint drew for SizeMode.
                    pe.Graphics.DrawImage(Image, new Rectangle(0, 0, this.Width, this.Height), 0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel);
                }
            }

            // A checked button draws its Image stretched the same way, unless it is in
            // single-pixel mode.
            if (isChecked && !drawSinglePixelImage && Image != null)
            {
                pe.Graphics.DrawImage(Image, new Rectangle(0, 0, this.Width, this.Height), 0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel);
            }

            if (!string.IsNullOrEmpty(Text) && pe != null && Font != null)
            {
                SolidBrush brush = new SolidBrush(ForeColor);

                SizeF text_size = pe.Graphics.MeasureString(Text, Font);
                PointF location = new PointF();

                // Fitting runs only outside the designer, so the designer always shows the font at
                // its set size.
                if (!this.DesignMode)
                {
                    // First measure at minimumFontSize. If the text is too wide even there, Font
                    // becomes the minimum-size font and the text overflows. Otherwise the loop
                    // lowers the size by one unit from fittedFontSize - 1 until the text fits or
                    // the size reaches 1. Example: Width 80, Font 12, minimum 7, text 95 wide at
                    // 12 and 78 at 10: sizes 11 and then 10 are tried, and Font ends at 10.
                    if (decreaseFontSizeAccordingToContent)
                    {
                        // The available width is the whole control, less textLeft when the text is
                        // placed explicitly; no right margin is kept.
                        float available_mainhead_width = Width;
                        if (useTextLeft)
                        {
                            available_mainhead_width = available_mainhead_width - textLeft;
                        }

                        Font tmp = new Font(Font.FontFamily, minimumFontSize, Font.Style, Font.Unit);

                        text_size = pe.Graphics.MeasureString(Text, tmp);

                        if (text_size.Width <= available_mainhead_width)
                        {
                            //only when continously required, calculate real fontsize
                            text_size = pe.Graphics.MeasureString(Text, Font);
                            // fittedFontSize is taken from Font only when the font changed since
                            // the last fitted paint. Otherwise the count restarts one below the
                            // size first seen, which can step back up past the current size before
                            // it shrinks again.
                            if (Font.Size != lastFontSize)
                            {
                                fittedFontSize = Font.Size;
                            }
                            for (float tmpsize = fittedFontSize - 1; text_size.Width > available_mainhead_width; tmpsize = tmpsize - 1)
                            {
                                if (tmpsize <= 1)
                                {
                                    break;
                                }
                                // Sets base.Font rather than Font, so the override's Refresh is
                                // not triggered from inside painting. The smaller font stays after
                                // painting and is not enlarged when the text gets shorter.
                                base.Font = new Font(Font.FontFamily, tmpsize, Font.Style, Font.Unit);

                                text_size = pe.Graphics.MeasureString(Text, Font);
                            }
                        }
                        else
                        {
                            base.Font = tmp;
                        }

                        //keep saving last fontsize
                        lastFontSize = Font.Size;
                    }
                }

                if (useTextTop)
                {
                    location.Y = textTop;
                }
                else
                {
                    if (isChecked)
                    {
                        // A checked button centres the text in Height minus increaseBottom and
                        // increaseTop, using integer division. With Height 40, increaseTop 4 and
                        // increaseBottom 6, the centre line is (40 - 6 - 4) / 2 = 15, which is
                        // half of normalHeight when Height was set by CheckThisButton.
                        location.Y = ((this.Height - increaseBottom - increaseTop) / 2) - (text_size.Height / 2);
                    }
                    else
                    {
                        location.Y = (this.Height / 2) - (text_size.Height / 2);
                    }
                }

                if (useTextLeft)
                {
                    location.X = textLeft;
                }
                else
                {
                    // Height / 2 and Width / 2 are integer divisions, so an odd size rounds the
                    // centre down: Width 81 gives 40.
                    location.X = (this.Width / 2) - (text_size.Width / 2);
                }

                pe.Graphics.DrawString(Text, Font, brush, location);
            }

            // The subheading is laid out like Text, with its own offsets and minimum. Without
            // SubHeadingUseTextTop it is centred by the same formula as Text, so the two overlap
            // unless one of them is given an explicit top.
            if (subHeadingDisplay)
            {
                if (!string.IsNullOrEmpty(subHeading) && pe != null)
                {
                    // This falls back to the normal subheading font when no state has set one yet.
                    // If SubHeadingNormalFont is also null, the control font is used.
                    if (currentSubHeadingFont == null)
                    {
                        currentSubHeadingFont = subHeadingNormalFont ?? Font;
                    }

                    // Color.Empty means no handler has set a subheading colour yet, so the normal
                    // one is used.
                    if (currentSubHeadingForeColor == Color.Empty)
                    {
                        currentSubHeadingForeColor = subHeadingNormalForeColor;
                    }

                    SolidBrush brush = new SolidBrush(currentSubHeadingForeColor);

                    SizeF text_size = pe.Graphics.MeasureString(subHeading, currentSubHeadingFont);
                    PointF location = new PointF();

                    if (!this.DesignMode)
                    {
                        if (decreaseFontSizeAccordingToContent)
                        {
                            float available_subhead_width = Width;
                            if (subHeadingUseTextLeft)
                            {
                                available_subhead_width = available_subhead_width - subHeadingTextLeft;
                            }

                            // Fitting mirrors the main text but replaces currentSubHeadingFont.
                            // The shrunk size stays until a state change installs a non-null
                            // subheading font.
                            Font tmp = new Font(currentSubHeadingFont.FontFamily, subHeadingMinimumFontSize, currentSubHeadingFont.Style, currentSubHeadingFont.Unit);

                            text_size = pe.Graphics.MeasureString(subHeading, tmp);

                            if (text_size.Width <= available_subhead_width)
                            {
                                //only when continously required, calculate real fontsize
                                text_size = pe.Graphics.MeasureString(subHeading, currentSubHeadingFont);
                                if (currentSubHeadingFont.Size != lastSubHeadingFontSize)
                                {
                                    fittedSubHeadingFontSize = currentSubHeadingFont.Size;
                                }
                                for (float tmpsize = fittedSubHeadingFontSize - 1; text_size.Width > available_subhead_width; tmpsize = tmpsize - 1)
                                {
                                    if (tmpsize <= 1)
                                    {
                                        break;
                                    }
                                    currentSubHeadingFont = new Font(currentSubHeadingFont.FontFamily, tmpsize, currentSubHeadingFont.Style, currentSubHeadingFont.Unit);

                                    text_size = pe.Graphics.MeasureString(subHeading, currentSubHeadingFont);
                                }
                            }
                            else
                            {
                                currentSubHeadingFont = tmp;
                            }

                            //keep saving last fontsize
                            lastSubHeadingFontSize = currentSubHeadingFont.Size;
                        }
                    }

                    if (subHeadingUseTextTop)
                    {
                        location.Y = subHeadingTextTop;
                    }
                    else
                    {
                        if (isChecked)
                        {
                            location.Y = ((this.Height - increaseBottom - increaseTop) / 2) - (text_size.Height / 2);
                        }
                        else
                        {
                            location.Y = (this.Height / 2) - (text_size.Height / 2);
                        }
                    }

                    if (subHeadingUseTextLeft)
                    {
                        location.X = subHeadingTextLeft;
                    }
                    else
                    {
                        location.X = (this.Width / 2) - (text_size.Width / 2);
                    }

                    pe.Graphics.DrawString(subHeading, currentSubHeadingFont, brush, location);
                }
            }

            // The icon is drawn last, over the text and subheading, at its own Width and Height in
            // pixels with no scaling. On any axis without an explicit offset it is centred, again
            // using integer halves.
            if (pe != null && currentIcon != null)
            {
                PointF point = new PointF();

                if (useIconTop)
                {
                    point.Y = iconTop;
                }
                else
                {
                    point.Y = (this.Height / 2) - (currentIcon.Height / 2);
                }

                if (useIconLeft)
                {
                    point.X = iconLeft;
                }
                else
                {
                    point.X = (this.Width / 2) - (currentIcon.Width / 2);
                }

                pe.Graphics.DrawImage(currentIcon, new RectangleF(point.X, point.Y, currentIcon.Width, currentIcon.Height));
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Refresh paints synchronously, so TextChanged handlers run after the control has been
            // redrawn with the new text.
            this.Refresh();
            base.OnTextChanged(e);
        }

        /// <summary>
        /// A button checked before it had a Parent, as in designer initialization, takes its down
        /// look and unchecks its checked siblings once it is added to one.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // The base runs first, so Parent is already set when CheckThisButton reads it.
            if (isChecked)
            {
                CheckThisButton();
            }
        }

        /// <summary>
        /// Makes this button the checked one in its group. It first unchecks every other checked
        /// sibling with the same GroupName, then shows the down look and raises the button.
        /// isUpdatingGroup stays true during the loop so that setting Checked does not start
        /// another group pass. Nothing happens when the button has no Parent, not even setting
        /// isChecked; OnParentChanged calls it again once the button is added to one. Siblings are told apart by reference, so buttons that share a Name are
        /// still unchecked by each other.
        /// </summary>
        private void CheckThisButton()
        {
            SuspendLayout();

            if (this.Parent != null)
            {
                try
                {
                    isUpdatingGroup = true;

                    // Only direct children of the same Parent are compared; buttons inside nested
                    // containers are not part of the group.
                    foreach (Control c in this.Parent.Controls)
                    {
                        if (c is cResultTabButton)
                        {
                            cResultTabButton guy = (cResultTabButton)c;

                            if (guy.Checked &&
                                guy.GroupName == GroupName &&
                                guy != this)
                            {
                                // Unchecking a sibling runs its Checked setter, which restores its
                                // look and, if it is raised, its height and position.
                                guy.Checked = false;
                            }
                        }
                    }

                    // isChecked is set before the down look is applied, so the Refresh done by the
                    // Font setter already paints the checked layout.
                    isChecked = true;

                    ForeColor = downForeColor;
                    if (downFont != null)
                    {
                        Font = downFont;
                    }

                    if (downImage != null)
                    {
                        Image = downImage;
                    }

                    if (downIcon != null)
                    {
                        currentIcon = downIcon;
                    }

                    if (subHeadingDownFont != null)
                    {
                        currentSubHeadingFont = subHeadingDownFont;
                    }

                    currentSubHeadingForeColor = subHeadingDownForeColor;

                    // The isRaised guard stops repeated calls, such as OnParentChanged after
                    // Checked was set, from moving the button up again.
                    if (!isRaised)
                    {
                        this.Top = this.Top - increaseTop;
                        this.Height = normalHeight + increaseTop + increaseBottom;
                        this.Refresh();
                        isRaised = true;
                    }

                    isUpdatingGroup = false;
                }
                catch
                {
                    // Any exception ends the pass without being reported; the flag is reset so
                    // that later checks still go through the group.
                    isUpdatingGroup = false;
                }
            }
        }
    }
}
