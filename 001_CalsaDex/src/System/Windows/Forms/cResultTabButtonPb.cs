/*
 * A PictureBox that acts as a tab-style button with normal, hover, down and disabled looks. Only
 * one button per GroupName under the same Parent stays checked, and the checked one grows above
 * and below its resting bounds. The mouse, focus and key handlers read the flags isChecked,
 * isPressed, isHovering and Enabled and copy the matching image, icon, fore colour and fonts into
 * the state that is drawn. OnPaint then draws the image, a three-sided border, an optional
 * progress image, the text and sub-heading (shrinking their fonts to fit the width), and the icon.
 * CheckInGroup and RestoreAppearance pair up through isExpanded to move Top and Height out and
 * back. A non-left press turns the next Click into a RightClick event.
 */
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// Implements IButtonControl, so a form can use it through DialogResult, NotifyDefault and
    /// PerformClick. Its visual state lives in the private flags below, not in the base PictureBox.
    /// </summary>
    public class cResultTabButtonPb : PictureBox, IButtonControl
    {
        private DialogResult dialogResult;

        private Image hoverImage;

        private Image downImage;

        private Image normalImage;

        private Image disabledImage;

        private Image progressBarImage;

        /// <summary>
        /// Set true by OnMouseMove on an unchecked button. Cleared by OnMouseLeave, by disabling,
        /// or by setting Checked to false. While true and not pressed, the hover look is chosen.
        /// </summary>
        private bool isHovering;

        /// <summary>
        /// Set at the end of a left press on an unchecked button and cleared by OnMouseUp, by
        /// disabling or by unchecking. While set, mouse moves keep the down look instead of the
        /// hover look.
        /// </summary>
        private bool isPressed;

        private bool isDefault;

        /// <summary>
        /// Set when message 256 arrives with code 32. A later message 257 only counts as a release
        /// when this is set. Two other codes on message 257 clear it, and so does OnLostFocus.
        /// </summary>
        private bool isSpaceKeyDown;

        /// <summary>
        /// CheckInGroup compares this with ==, so every button whose group name is null also counts
        /// as one group.
        /// </summary>
        private string groupName;

        private bool isChecked;

        /// <summary>
        /// True while CheckInGroup is unchecking siblings. A Checked = true on this same button
        /// during that time stores the value without starting CheckInGroup again.
        /// </summary>
        private bool isUpdatingGroup;

        private bool showProgressBarImage;

        private Color normalForeColor;

        private Color downForeColor;

        private Color hoverForeColor;

        private Color disabledForeColor;

        private Font normalFont;

        private Font downFont;

        private Font hoverFont;

        private Font disabledFont;

        /// <summary>
        /// Base height for the checked size. CheckInGroup sets Height to this plus increaseTop and
        /// increaseBottom, and RestoreAppearance puts Height back to exactly this value.
        /// </summary>
        private int normalHeight;

        private int downHeight;

        /// <summary>
        /// Set by OnMouseDown for any button other than the left one and cleared at the start of
        /// OnMouseUp. OnClick reads it in between to choose RightClick over Click.
        /// </summary>
        private bool isRightClick;

        private float textTop;

        private bool useTextTop;

        private float textLeft;

        private bool useTextLeft;

        /// <summary>
        /// The icon OnPaint draws. The state handlers move it among the four icon fields, and the
        /// icon setters replace it only when their state test matches.
        /// </summary>
        private Image currentIcon;

        private Image disabledIcon;

        private Image downIcon;

        private Image hoverIcon;

        private Image normalIcon;

        private float iconLeft;

        private float iconTop;

        private bool useIconLeft;

        private bool useIconTop;

        /// <summary>
        /// When above zero, OnPaint draws left, top and right lines of this width. No bottom line
        /// is drawn.
        /// </summary>
        private int borderWidth;

        private Color borderColor;

        /// <summary>
        /// Pixels the checked button extends above its unchecked Top. CheckInGroup subtracts this
        /// from Top and RestoreAppearance adds it back.
        /// </summary>
        private int increaseTop;

        /// <summary>
        /// Extra pixels added below when checked. Together with increaseTop it is also removed from
        /// Height when the checked text is centred.
        /// </summary>
        private int increaseBottom;

        /// <summary>
        /// True only between CheckInGroup growing the button and RestoreAppearance shrinking it. It
        /// guards both moves so Top and Height are shifted once per check.
        /// </summary>
        private bool isExpanded;

        /// <summary>
        /// When set, an unchecked image is painted by stretching a 1-pixel-wide strip across the
        /// width, and a checked button is cleared to white instead of showing its image.
        /// </summary>
        private bool drawSinglePixelImage;

        private bool subHeadingDisplay;

        private string subHeading;

        private Color currentSubHeadingForeColor;

        private Color subHeadingNormalForeColor;

        private Color subHeadingDownForeColor;

        private Color subHeadingHoverForeColor;

        private Color subHeadingDisabledForeColor;

        private Font currentSubHeadingFont;

        private Font subHeadingNormalFont;

        private Font subHeadingDownFont;

        private Font subHeadingHoverFont;

        private Font subHeadingDisabledFont;

        private float subHeadingTextLeft;

        private float subHeadingTextTop;

        private bool subHeadingUseTextTop;

        private bool subHeadingUseTextLeft;

        /// <summary>
        /// Font size used as the starting point of the shrink loop in OnPaint. It is re-read from
        /// Font whenever Font.Size differs from lastFontSize, that is, whenever the font was
        /// changed outside the loop.
        /// </summary>
        private float originalFontSize;

        /// <summary>
        /// Size the font had when OnPaint last finished shrinking. Comparing it with Font.Size
        /// tells a shrink done by OnPaint apart from a new font set by a handler or property.
        /// </summary>
        private float lastFontSize;

        private float originalSubHeadingFontSize;

        private float lastSubHeadingFontSize;

        /// <summary>
        /// Turns on the font shrinking in OnPaint outside design mode. It is on by default, as set
        /// in the constructor.
        /// </summary>
        private bool decreaseFontSizeAccordingToContent;

        private float minimumFontSize;

        private float subHeadingMinimumFontSize;

        /// <summary>
        /// Handler type for RightClick. It is raised from OnClick after a press with a button other
        /// than the left one.
        /// </summary>
        public delegate void delRightClick(object sender, EventArgs e);

        public event delRightClick RightClick;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("Appearance")]
        public int IncreaseTop
        {
            get
            {
                return increaseTop;
            }
            set
            {
                increaseTop = value;
                // Refresh invalidates and repaints at once, so a change to a layout value shows
                // without waiting for the next paint. The setters that skip it take effect on the
                // next repaint.
                Refresh();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("Appearance")]
        public int IncreaseBottom
        {
            get
            {
                return increaseBottom;
            }
            set
            {
                increaseBottom = value;
                Refresh();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("Appearance")]
        public Color BorderColor
        {
            get
            {
                return borderColor;
            }
            set
            {
                borderColor = value;
                Refresh();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("Appearance")]
        public int BorderWidth
        {
            get
            {
                return borderWidth;
            }
            set
            {
                borderWidth = value;
                Refresh();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("Appearance")]
        public float IconTop
        {
            get
            {
                return iconTop;
            }
            set
            {
                iconTop = value;
                Refresh();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("Appearance")]
        public bool UseIconTop
        {
            get
            {
                return useIconTop;
            }
            set
            {
                useIconTop = value;
                Refresh();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("Appearance")]
        public float IconLeft
        {
            get
            {
                return iconLeft;
            }
            set
            {
                iconLeft = value;
                Refresh();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("Appearance")]
        public bool UseIconLeft
        {
            get
            {
                return useIconLeft;
            }
            set
            {
                useIconLeft = value;
                Refresh();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("Appearance")]
        public Image HoverIcon
        {
            get
            {
                return hoverIcon;
            }
            set
            {
                hoverIcon = value;
                // Swaps the drawn icon only while the mouse is over the button. Otherwise the new
                // icon is picked up the next time a hover handler runs.
                if (isHovering)
                {
                    currentIcon = value;
                }

                Refresh();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("Appearance")]
        public Image DownIcon
        {
            get
            {
                return downIcon;
            }
            set
            {
                downIcon = value;
                // isPressed is cleared by OnMouseUp, so a down icon set between presses waits for
                // the next press or check.
                if (isPressed)
                {
                    currentIcon = value;
                }

                Refresh();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("Appearance")]
        public Image NormalIcon
        {
            get
            {
                return normalIcon;
            }
            set
            {
                normalIcon = value;
                // Only the resting state takes the new icon at once. A hovered, pressed or
                // disabled button keeps its current icon until a handler restyles it.
                if (!isHovering && !isPressed && Enabled)
                {
                    currentIcon = value;
                }

                Refresh();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("Appearance")]
        public Image DisabledIcon
        {
            get
            {
                return disabledIcon;
            }
            set
            {
                disabledIcon = value;
                // A disabled button shows the new icon at once. An enabled one stores it for the
                // Enabled setter, RestoreAppearance and OnMouseUp.
                if (!Enabled)
                {
                    currentIcon = value;
                }

                Refresh();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("Appearance")]
        public float TextTop
        {
            get
            {
                return textTop;
            }
            set
            {
                textTop = value;
                Refresh();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("Appearance")]
        public bool UseTextTop
        {
            get
            {
                return useTextTop;
            }
            set
            {
                useTextTop = value;
                Refresh();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("Appearance")]
        public float TextLeft
        {
            get
            {
                return textLeft;
            }
            set
            {
                textLeft = value;
                Refresh();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        [Category("Appearance")]
        public bool UseTextLeft
        {
            get
            {
                return useTextLeft;
            }
            set
            {
                useTextLeft = value;
                Refresh();
            }
        }

        [Category("Appearance")]
        public bool DrawSinglePixelImage
        {
            get
            {
                return drawSinglePixelImage;
            }
            set
            {
                // No Refresh here, so the change appears at the next repaint.
                drawSinglePixelImage = value;
            }
        }

        [Category("Appearance")]
        public Image HoverImage
        {
            get
            {
                return hoverImage;
            }
            set
            {
                hoverImage = value;
                // While hovering, the picture changes through base.Image at once. Otherwise
                // hoverImage is only stored for OnMouseMove and the other handlers.
                if (isHovering)
                {
                    base.Image = value;
                }

                Refresh();
            }
        }

        [Category("Appearance")]
        public Image DownImage
        {
            get
            {
                return downImage;
            }
            set
            {
                downImage = value;
                if (isPressed)
                {
                    base.Image = value;
                }

                Refresh();
            }
        }

        [Category("Appearance")]
        public Image NormalImage
        {
            get
            {
                return normalImage;
            }
            set
            {
                normalImage = value;
                // Same rule as NormalIcon: only the resting, enabled, unhovered, unpressed state
                // swaps the picture at once.
                if (!isHovering && !isPressed && Enabled)
                {
                    base.Image = value;
                }

                Refresh();
            }
        }

        [Category("Appearance")]
        public Image ProgressBarImage
        {
            get
            {
                return progressBarImage;
            }
            set
            {
                progressBarImage = value;
                // OnPaint draws this at x = 80 at its own size whenever it is not null.
                Refresh();
            }
        }

        [Category("Appearance")]
        public bool ShowProgressBarImage
        {
            get
            {
                return showProgressBarImage;
            }
            set
            {
                showProgressBarImage = value;
            }
        }

        [Category("Appearance")]
        public Image DisabledImage
        {
            get
            {
                return disabledImage;
            }
            set
            {
                disabledImage = value;
                // Only a disabled button shows the new image at once.
                if (!Enabled)
                {
                    base.Image = value;
                }

                Refresh();
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // Setting base.Text to a new value also raises OnTextChanged, which refreshes
                // again.
                base.Text = value;
                Refresh();
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color NormalForeColor
        {
            get
            {
                return normalForeColor;
            }
            set
            {
                normalForeColor = value;
                // ForeColor is overwritten whatever the state, so a hovered or checked button
                // shows this colour until the next mouse or state handler sets its own colour.
                base.ForeColor = value;
                Refresh();
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color DownForeColor
        {
            get
            {
                return downForeColor;
            }
            set
            {
                downForeColor = value;
                Refresh();
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color HoverForeColor
        {
            get
            {
                return hoverForeColor;
            }
            set
            {
                hoverForeColor = value;
                Refresh();
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color DisabledForeColor
        {
            get
            {
                return disabledForeColor;
            }
            set
            {
                disabledForeColor = value;
                Refresh();
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                // In the designer the chosen font also becomes NormalFont, so the resting look
                // uses what was set at design time. Assignments made at run time leave NormalFont
                // alone.
                if (DesignMode)
                {
                    NormalFont = base.Font;
                }

                Refresh();
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Font NormalFont
        {
            get
            {
                return normalFont;
            }
            set
            {
                normalFont = value;
                Refresh();
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Font DownFont
        {
            get
            {
                return downFont;
            }
            set
            {
                downFont = value;
                Refresh();
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Font HoverFont
        {
            get
            {
                return hoverFont;
            }
            set
            {
                hoverFont = value;
                Refresh();
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Font DisabledFont
        {
            get
            {
                return disabledFont;
            }
            set
            {
                disabledFont = value;
                Refresh();
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int NormalHeight
        {
            get
            {
                return normalHeight;
            }
            set
            {
                normalHeight = value;
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int DownHeight
        {
            get
            {
                return downHeight;
            }
            set
            {
                downHeight = value;
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public new bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
                // Reads the value back after setting it, then applies the look for the first
                // matching case in this order: disabled, pressed, hovering, resting.
                if (!Enabled)
                {
                    // Disabling drops the pressed and hover flags, so re-enabling later lands in
                    // the resting branch unless a mouse move sets hover again.
                    isPressed = false;
                    isHovering = false;
                    base.ForeColor = disabledForeColor;
                    if (disabledFont != null)
                    {
                        // This goes through the Font override, so in design mode disabledFont is
                        // also copied into NormalFont.
                        Font = disabledFont;
                    }

                    if (disabledImage != null)
                    {
                        base.Image = disabledImage;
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
                else if (isPressed)
                {
                    base.ForeColor = downForeColor;
                    if (downFont != null)
                    {
                        Font = downFont;
                    }

                    // Assignments go through Image, which only forwards to base.Image. The
                    // inequality test skips the assignment when the down image is already shown.
                    if (downImage != null && Image != downImage)
                    {
                        Image = downImage;
                    }

                    if (downIcon != null && currentIcon != downIcon)
                    {
                        currentIcon = downIcon;
                    }

                    if (subHeadingDownFont != null)
                    {
                        currentSubHeadingFont = subHeadingDownFont;
                    }

                    currentSubHeadingForeColor = subHeadingDownForeColor;
                }
                else if (isHovering)
                {
                    base.ForeColor = hoverForeColor;
                    if (hoverFont != null)
                    {
                        Font = hoverFont;
                    }

                    // With no hover image the normal image is shown. A null normal image then
                    // clears the picture.
                    if (hoverImage != null)
                    {
                        Image = hoverImage;
                    }
                    else
                    {
                        Image = normalImage;
                    }

                    // The icon uses the same fallback: hoverIcon when set, otherwise normalIcon,
                    // even when that is null.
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
                    base.ForeColor = normalForeColor;
                    // Each resting value is applied only when not null, so a missing normal font,
                    // image or icon leaves whatever was shown before.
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

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Image Image
        {
            // Hidden from the designer with new. Reads and writes pass straight through to
            // base.Image, which is the picture the state handlers switch.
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
            get
            {
                return base.WaitOnLoad;
            }
            set
            {
                base.WaitOnLoad = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Design")]
        [Browsable(true)]
        public string GroupName
        {
            // Matched by CheckInGroup against every sibling. Changing it while checked does not
            // uncheck other members of the new group.
            get
            {
                return groupName;
            }
            set
            {
                groupName = value;
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public bool Checked
        {
            get
            {
                return isChecked;
            }
            set
            {
                // The value is stored before either branch, so CheckInGroup and RestoreAppearance
                // both see the new isChecked.
                isChecked = value;
                if (isChecked)
                {
                    // True starts the group update unless this button is already inside its own
                    // CheckInGroup. With no Parent, CheckInGroup returns at once and the button is
                    // marked checked without the down look or growth.
                    if (!isUpdatingGroup)
                    {
                        CheckInGroup();
                    }
                }
                else
                {
                    // Unchecking clears hover and pressed first, so RestoreAppearance takes the
                    // disabled or resting branch and shrinks a grown button back.
                    isHovering = false;
                    isPressed = false;
                    RestoreAppearance();
                    Refresh();
                }
            }
        }

        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public bool SubHeadingDisplay
        {
            get
            {
                return subHeadingDisplay;
            }
            set
            {
                subHeadingDisplay = value;
                Refresh();
            }
        }

        [Browsable(true)]
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string SubHeading
        {
            get
            {
                return subHeading;
            }
            set
            {
                subHeading = value;
                Refresh();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public Font SubHeadingNormalFont
        {
            get
            {
                return subHeadingNormalFont;
            }
            set
            {
                subHeadingNormalFont = value;
                // Outside design mode the font is used at once for the sub-heading, whatever the
                // state. The next state handler swaps in its own font.
                if (!DesignMode)
                {
                    currentSubHeadingFont = subHeadingNormalFont;
                }

                Refresh();
            }
        }

        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public Font SubHeadingHoverFont
        {
            get
            {
                return subHeadingHoverFont;
            }
            set
            {
                subHeadingHoverFont = value;
                Refresh();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public Font SubHeadingDisabledFont
        {
            get
            {
                return subHeadingDisabledFont;
            }
            set
            {
                subHeadingDisabledFont = value;
                Refresh();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        [Browsable(true)]
        public Font SubHeadingDownFont
        {
            get
            {
                return subHeadingDownFont;
            }
            set
            {
                subHeadingDownFont = value;
                Refresh();
            }
        }

        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public Color SubHeadingNormalForeColor
        {
            get
            {
                return subHeadingNormalForeColor;
            }
            set
            {
                subHeadingNormalForeColor = value;
                Refresh();
            }
        }

        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public Color SubHeadingDownForeColor
        {
            get
            {
                return subHeadingDownForeColor;
            }
            set
            {
                subHeadingDownForeColor = value;
                Refresh();
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color SubHeadingHoverForeColor
        {
            get
            {
                return subHeadingHoverForeColor;
            }
            set
            {
                subHeadingHoverForeColor = value;
                Refresh();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        [Browsable(true)]
        public Color SubHeadingDisabledForeColor
        {
            get
            {
                return subHeadingDisabledForeColor;
            }
            set
            {
                subHeadingDisabledForeColor = value;
                Refresh();
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool SubHeadingUseTextLeft
        {
            get
            {
                return subHeadingUseTextLeft;
            }
            set
            {
                subHeadingUseTextLeft = value;
                Refresh();
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public float SubHeadingTextLeft
        {
            get
            {
                return subHeadingTextLeft;
            }
            set
            {
                subHeadingTextLeft = value;
                Refresh();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public bool SubHeadingUseTextTop
        {
            get
            {
                return subHeadingUseTextTop;
            }
            set
            {
                subHeadingUseTextTop = value;
                Refresh();
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        public float SubHeadingTextTop
        {
            get
            {
                return subHeadingTextTop;
            }
            set
            {
                subHeadingTextTop = value;
                Refresh();
            }
        }

        [Description("if this property is true then the control will resize the font to accomondate the content by default it's value is set to true")]
        public bool DecreaseFontSizeAccordingToContent
        {
            get
            {
                return decreaseFontSizeAccordingToContent;
            }
            set
            {
                decreaseFontSizeAccordingToContent = value;
            }
        }

        [Description("Minimum font size beyond which font will not reduce when DecreaseFontSizeAccordingToContent is true. This should be less then the main font size. it is upto the user to check this. Unit of this font is same as the unit of main font.")]
        public float MinimumFontSize
        {
            get
            {
                return minimumFontSize;
            }
            set
            {
                // Values below 1 are clamped to 1. For example, 0.5 is stored as 1, and 9 is
                // stored as is. No check against the main font size is made.
                if (value < 1f)
                {
                    minimumFontSize = 1f;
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
            get
            {
                return subHeadingMinimumFontSize;
            }
            set
            {
                // Same clamp as MinimumFontSize, applied to the sub-heading's smallest size.
                if (value < 1f)
                {
                    subHeadingMinimumFontSize = 1f;
                }
                else
                {
                    subHeadingMinimumFontSize = value;
                }
            }
        }

        /// <summary>
        /// Starts unchecked, resting and unexpanded, with shrinking on and both minimum sizes at 7.
        /// Fonts, colours and images stay null or default until set.
        /// </summary>
        public cResultTabButtonPb()
        {
            isHovering = false;
            isPressed = false;
            isDefault = false;
            isSpaceKeyDown = false;
            isUpdatingGroup = false;
            isRightClick = false;
            isExpanded = false;
            drawSinglePixelImage = false;
            subHeadingDisplay = false;
            subHeading = string.Empty;
            subHeadingTextLeft = 0f;
            subHeadingTextTop = 0f;
            originalFontSize = 0f;
            lastFontSize = 0f;
            originalSubHeadingFontSize = 0f;
            lastSubHeadingFontSize = 0f;
            decreaseFontSizeAccordingToContent = true;
            minimumFontSize = 7f;
            subHeadingMinimumFontSize = 7f;
            // normalHeight and downHeight take the Height current while the constructor runs. A
            // button sized later keeps this value unless NormalHeight is set, and checking then
            // resizes from it.
            normalHeight = Height;
            downHeight = Height;
            // Double buffering with AllPaintingInWmPaint keeps the layered drawing in OnPaint from
            // flickering on each Refresh.
            DoubleBuffered = true;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, value: true);
        }

        /// <summary>
        /// Applies the look for the disabled, hovering or resting state, then undoes the growth
        /// from CheckInGroup. Called from the Checked setter when unchecking. Returns true when
        /// every step ran, and false when an exception stopped it part way.
        /// </summary>
        private bool RestoreAppearance()
        {
            bool result = false;
            try
            {
                if (!Enabled)
                {
                    if (disabledImage != null)
                    {
                        if (Image != disabledImage)
                        {
                            Image = disabledImage;
                        }
                    }
                    else if (Image == downImage)
                    {
                        Image = normalImage;
                    }

                    if (disabledIcon != null)
                    {
                        if (currentIcon != disabledIcon)
                        {
                            currentIcon = disabledIcon;
                        }
                    }

                    base.ForeColor = disabledForeColor;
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
                else if (isHovering)
                {
                    if (hoverImage != null && Image != hoverImage)
                    {
                        Image = hoverImage;
                    }

                    if (hoverIcon != null && currentIcon != hoverIcon)
                    {
                        currentIcon = hoverIcon;
                    }

                    base.ForeColor = hoverForeColor;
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
                    // Unlike the hover branch, nulls are assigned here. A missing normal image or
                    // icon therefore clears the picture or icon.
                    if (Image != normalImage)
                    {
                        Image = normalImage;
                    }

                    if (currentIcon != normalIcon)
                    {
                        currentIcon = normalIcon;
                    }

                    base.ForeColor = normalForeColor;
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

                // Height and Top are reset only if CheckInGroup grew the button.
                if (isExpanded)
                {
                    // Reverses CheckInGroup using the current values. For example, Top 96 and
                    // Height 40 with increaseTop 4 and normalHeight 30 return to Top 100 and
                    // Height 30. If IncreaseTop changed while expanded, Top ends up offset by the
                    // difference.
                    Height = normalHeight;
                    Top += increaseTop;
                }

                // Cleared even when not expanded, so a second uncheck cannot move the button
                // again.
                isExpanded = false;
                result = true;
            }
            catch (Exception)
            {
            }

            return result;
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

        public DialogResult DialogResult
        {
            get
            {
                return dialogResult;
            }
            set
            {
                dialogResult = value;
            }
        }

        /// <summary>
        /// Called through IButtonControl when the form makes this button its default button or
        /// stops doing so. The value is only stored.
        /// </summary>
        public void NotifyDefault(bool value)
        {
            isDefault = value;
        }

        /// <summary>
        /// Calls base.OnClick and skips the override below. Click handlers run, but the button is
        /// not checked and RightClick is not raised. Space and Enter use this path.
        /// </summary>
        public void PerformClick()
        {
            base.OnClick(EventArgs.Empty);
        }

        /// <summary>
        /// WinForms raises Click before MouseUp on release, so isRightClick set in OnMouseDown is
        /// still set here. OnMouseUp then clears it.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            // A non-left press raises RightClick and returns before base.OnClick, so Click
            // handlers do not run and the check state is left as it is. This holds whether or not
            // the button is checked.
            if (isRightClick)
            {
                if (RightClick != null)
                {
                    RightClick(this, e);
                }

                return;
            }

            // A left click on an unchecked button makes it the checked member of its group before
            // Click handlers run, so they see Checked as true.
            if (!isChecked)
            {
                CheckInGroup();
            }

            base.OnClick(e);
        }

        /// <summary>
        /// Keeps the look in step with the flags on every move. A checked button always shows its
        /// down look, and an unchecked one marks itself hovered and shows hover, or down while
        /// pressed.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (isChecked)
            {
                base.ForeColor = downForeColor;
                if (downFont != null)
                {
                    Font = downFont;
                }

                if (downImage != null && Image != downImage)
                {
                    Image = downImage;
                }

                if (downIcon != null && currentIcon != downIcon)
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
                isHovering = true;
                // While a press is held over the button, moving keeps the down look instead of
                // switching to hover.
                if (!isPressed)
                {
                    base.ForeColor = hoverForeColor;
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
                else
                {
                    base.ForeColor = downForeColor;
                    if (downFont != null)
                    {
                        Font = downFont;
                    }

                    if (downImage != null && Image != downImage)
                    {
                        Image = downImage;
                    }

                    if (downIcon != null && currentIcon != downIcon)
                    {
                        currentIcon = downIcon;
                    }

                    if (subHeadingDownFont != null)
                    {
                        currentSubHeadingFont = subHeadingDownFont;
                    }

                    currentSubHeadingForeColor = subHeadingDownForeColor;
                }
            }

            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // A checked button keeps its down look when the mouse leaves.
            if (isChecked)
            {
                base.ForeColor = downForeColor;
                if (downFont != null)
                {
                    Font = downFont;
                }

                if (downImage != null && Image != downImage)
                {
                    Image = downImage;
                }

                if (downIcon != null && currentIcon != downIcon)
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
                // The resting values are assigned even when null, unlike OnMouseUp, and isPressed
                // is left as it is.
                isHovering = false;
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

            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Ignored on a checked button apart from marking a right press. A left press on an
        /// unchecked button shows the down look at once. A null e, as passed from
        /// PreProcessMessage, counts as a left press.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e != null && e.Button != MouseButtons.Left)
            {
                isRightClick = true;
            }

            if (!isChecked)
            {
                if (!isRightClick)
                {
                    base.ForeColor = downForeColor;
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
                    Focus();
                    // Passing null makes OnMouseUp skip base.OnMouseUp, so no MouseUp event is
                    // raised here. OnMouseUp also clears isRightClick and isPressed and reapplies
                    // the hover or resting look.
                    OnMouseUp(null);
                    // Set after OnMouseUp(null) because that call clears isPressed. Later mouse
                    // moves then keep the down look until the real release.
                    isPressed = true;
                    Refresh();
                }

                // Any unchecked press reaches base.OnMouseDown, a right press included. On the key
                // path, MouseDown handlers receive null.
                base.OnMouseDown(e);
            }
        }

        /// <summary>
        /// Clears isRightClick first, for checked buttons too. On an unchecked button it ends the
        /// press and reapplies the disabled, hover or resting look. A null e repaints without
        /// raising MouseUp.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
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

                    base.ForeColor = disabledForeColor;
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
                else if (isHovering)
                {
                    if (hoverImage != null && Image != hoverImage)
                    {
                        Image = hoverImage;
                    }

                    if (hoverIcon != null && currentIcon != hoverIcon)
                    {
                        currentIcon = hoverIcon;
                    }

                    base.ForeColor = hoverForeColor;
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
                    // Only non-null values that differ from what is shown are assigned, so a
                    // missing normal image keeps the last picture.
                    if (normalImage != null && Image != normalImage)
                    {
                        Image = normalImage;
                    }

                    if (normalIcon != null && currentIcon != normalIcon)
                    {
                        currentIcon = normalIcon;
                    }

                    base.ForeColor = normalForeColor;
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

                Refresh();
                if (e != null)
                {
                    base.OnMouseUp(e);
                }
            }
        }

        /// <summary>
        /// Key messages are intercepted before normal dispatch. Space and Enter messages of the two
        /// codes tested here return true, so the base class never sees them. Any other key or
        /// message falls through to the base implementation.
        /// </summary>
        public override bool PreProcessMessage(ref Message msg)
        {
            // Message 257 is handled as the release. Code 32 ends a press started by this control
            // and clicks. Two other codes cancel the press without clicking. Any release that
            // follows no recorded press is ignored.
            if (msg.Msg == 257)
            {
                if (isSpaceKeyDown)
                {
                    if ((int)msg.WParam == 32)
                    {
                        // The look is settled before PerformClick, so Click handlers see the hover
                        // or resting state. isSpaceKeyDown stays set here.
                        OnMouseUp(null);
                        PerformClick();
                    }
                    else if ((int)msg.WParam == 27 || (int)msg.WParam == 9)
                    {
                        isSpaceKeyDown = false;
                        OnMouseUp(null);
                    }
                }

                // Code 32 is consumed even when no press was recorded, so the base class never
                // handles it.
                return (int)msg.WParam == 32 || base.PreProcessMessage(ref msg);
            }

            if (msg.Msg == 256)
            {
                if ((int)msg.WParam == 32)
                {
                    isSpaceKeyDown = true;
                    // Starts a press exactly as a left mouse press would, giving the down look
                    // until release.
                    OnMouseDown(null);
                }
                else if ((int)msg.WParam == 13)
                {
                    // Code 13 clicks on key-down through PerformClick, so Click handlers run but
                    // the button is not checked.
                    PerformClick();
                }

                return (int)msg.WParam == 32 || (int)msg.WParam == 13 || base.PreProcessMessage(ref msg);
            }

            return base.PreProcessMessage(ref msg);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            // Losing focus during a press cancels it without a click and restores the look. A
            // checked button keeps its state.
            if (!isChecked)
            {
                isSpaceKeyDown = false;
                OnMouseUp(null);
            }

            base.OnLostFocus(e);
        }

        /// <summary>
        /// Draws in layers: the base picture, an optional white clear, border lines, the image, the
        /// progress image, the text, the sub-heading and the icon. Each later layer overlaps
        /// earlier ones. Shrinking changes base.Font and currentSubHeadingFont, and those changes
        /// persist after painting.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            pe.Graphics.TextRenderingHint = Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // PictureBox draws base.Image with its SizeMode and raises Paint. Everything below is
            // drawn over that.
            base.OnPaint(pe);
            if (isChecked)
            {
                if (drawSinglePixelImage)
                {
                    // A checked button in single-pixel mode wipes the base drawing to white. No
                    // image is drawn over it later, because both image branches exclude this case.
                    pe.Graphics.Clear(Color.White);
                }
            }

            if (borderWidth > 0)
            {
                // GDI+ pens are centred on the line by default, so at x = 0 and y = 0 half of
                // borderWidth falls outside the client area. The right line is moved in by
                // borderWidth to stay visible.
                pe.Graphics.DrawLine(new Pen(borderColor, borderWidth), 0, 0, 0, Height);
                pe.Graphics.DrawLine(new Pen(borderColor, borderWidth), 0, 0, Width - borderWidth, 0);
                pe.Graphics.DrawLine(new Pen(borderColor, borderWidth), Width - borderWidth, 0, Width - borderWidth, Height);
            }

            if (!isChecked && Image != null)
            {
                if (drawSinglePixelImage)
                {
                    Drawing.Imaging.ImageAttributes imageAttributes = new Drawing.Imaging.ImageAttributes();
                    imageAttributes.SetWrapMode(Drawing.Drawing2D.WrapMode.Tile);
                    // Takes a source strip at (0,0) that is 1 pixel wide and 23 high and stretches
                    // it to a Width − 2 wide, 23 high band at (1,1). Tile wrap mode keeps GDI+
                    // from blending the strip's edges toward transparent while scaling.
                    pe.Graphics.DrawImage(Image, new Rectangle(1, 1, Width - 2, 23), 0, 0, 1, 23, GraphicsUnit.Pixel, imageAttributes);
                }
                else
                {
                    // Stretches the whole image to the client size, ignoring its aspect ratio.
                    pe.Graphics.DrawImage(Image, new Rectangle(0, 0, Width, Height), 0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel);
                }
            }

            if (ProgressBarImage != null)
            {
                // Drawn before a checked image, so a checked button's stretched image covers it
                // wherever they overlap.
                pe.Graphics.DrawImage(ProgressBarImage, new Rectangle(80, 0, ProgressBarImage.Width, ProgressBarImage.Height), 0, 0, ProgressBarImage.Width, ProgressBarImage.Height, GraphicsUnit.Pixel);
            }

            if (isChecked && !drawSinglePixelImage && Image != null)
            {
                pe.Graphics.DrawImage(Image, new Rectangle(0, 0, Width, Height), 0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel);
            }

            // textSize is measured first with the current font. This value is used for placement
            // whenever shrinking is off.
            if (!string.IsNullOrEmpty(Text) && pe != null && Font != null)
            {
                SolidBrush textBrush = new SolidBrush(ForeColor);
                SizeF textSize = pe.Graphics.MeasureString(Text, Font);
                PointF textPoint = default(PointF);
                // Shrinking needs the whole text on one line within availableWidth. With
                // UseTextLeft, the left offset is taken out of the width.
                if (!DesignMode && decreaseFontSizeAccordingToContent)
                {
                    float availableWidth = Width;
                    if (useTextLeft)
                    {
                        availableWidth -= textLeft;
                    }

                    // The test at minimumFontSize picks the branch. If the text fits at that size,
                    // the loop shrinks from the original size. If not, the minimum font is used
                    // outright.
                    Font minimumFont = new Font(Font.FontFamily, minimumFontSize, Font.Style, Font.Unit);
                    textSize = pe.Graphics.MeasureString(Text, minimumFont);
                    if (textSize.Width <= availableWidth)
                    {
                        textSize = pe.Graphics.MeasureString(Text, Font);
                        // A changed size means a handler or property replaced the font, so that
                        // size becomes the new starting point. The loop only runs while the text
                        // is too wide, so a shrunk font does not grow back by itself.
                        if (Font.Size != lastFontSize)
                        {
                            originalFontSize = Font.Size;
                        }

                        float fontSize;
                        // Example: original size 12, available width 100, widths 130 at 12, 118 at
                        // 11, 105 at 10 and 95 at 9. Font becomes 9 and lastFontSize becomes 9.
                        // The loop stops at 1 or below, not at minimumFontSize, and assigns
                        // base.Font so the Font override's design-mode copy and Refresh are
                        // skipped.
                        for (fontSize = originalFontSize; textSize.Width > availableWidth; textSize = pe.Graphics.MeasureString(Text, Font))
                        {
                            fontSize -= 1f;
                            if (fontSize <= 1f)
                            {
                                break;
                            }

                            base.Font = new Font(Font.FontFamily, fontSize, Font.Style, Font.Unit);
                        }
                    }
                    else
                    {
                        base.Font = minimumFont;
                    }

                    // Recorded for the next paint's comparison in the Font.Size test.
                    lastFontSize = Font.Size;
                }

                if (useTextTop)
                {
                    textPoint.Y = textTop;
                }
                else if (isChecked)
                {
                    // Integer division before the float subtraction. (Height − increaseBottom −
                    // increaseTop) / 2 equals normalHeight / 2 after expansion. With normalHeight
                    // 30, increaseTop 4 and increaseBottom 6, Height is 40 and the centre is (40 −
                    // 6 − 4) / 2 = 15, so the text keeps its unexpanded offset from the new top
                    // edge.
                    textPoint.Y = (Height - increaseBottom - increaseTop) / 2 - textSize.Height / 2f;
                }
                else
                {
                    // Height / 2 is integer division, so an odd height rounds down. For example,
                    // Height 31 gives a centre of 15.
                    textPoint.Y = Height / 2 - textSize.Height / 2f;
                }

                if (useTextLeft)
                {
                    textPoint.X = textLeft;
                }
                else
                {
                    // Horizontal centring uses the measured width, which already reflects any
                    // shrinking above.
                    textPoint.X = Width / 2 - textSize.Width / 2f;
                }

                pe.Graphics.DrawString(Text, Font, textBrush, textPoint);
            }

            if (subHeadingDisplay && !string.IsNullOrEmpty(subHeading) && pe != null)
            {
                if (currentSubHeadingFont == null)
                {
                    // Falls back to subHeadingNormalFont, then to the main Font (possibly already
                    // shrunk), when no state handler has set a sub-heading font yet.
                    currentSubHeadingFont = subHeadingNormalFont ?? Font;
                }

                SolidBrush subHeadingBrush = null;
                // The stripped text is written back to the field, so SubHeading returns it without
                // these tags after the first paint. The opening green tag is not removed.
                subHeading = subHeading.Replace("<font color=red>", "");
                subHeading = subHeading.Replace("</font>", "");
                SizeF subHeadingSize;
                // After stripping, the green marker itself is painted grey. Positive numbers are
                // red, while zero, negative numbers and any other text are green.
                int subHeadingCount = 0;
                if (subHeading == "<font color=green>")
                {
                    subHeadingBrush = new SolidBrush(Color.FromArgb(108, 108, 108));
                    // For the marker value, the width is measured on the closing-tag text that is
                    // drawn in its place further down.
                    subHeadingSize = pe.Graphics.MeasureString("</font>", currentSubHeadingFont);
                }
                else if (int.TryParse(subHeading, out subHeadingCount) && subHeadingCount > 0)
                {
                    subHeadingBrush = new SolidBrush(Color.FromArgb(254, 43, 42));
                    subHeadingSize = pe.Graphics.MeasureString(subHeading, currentSubHeadingFont);
                }
                else
                {
                    subHeadingBrush = new SolidBrush(Color.FromArgb(4, 166, 51));
                    subHeadingSize = pe.Graphics.MeasureString(subHeading, currentSubHeadingFont);
                }

                PointF subHeadingPoint = default(PointF);
                // Same shrink scheme as the main text, applied to currentSubHeadingFont with
                // subHeadingMinimumFontSize and the sub-heading's own offsets and size
                // bookkeeping.
                if (!DesignMode && decreaseFontSizeAccordingToContent)
                {
                    float subAvailableWidth = Width;
                    if (subHeadingUseTextLeft)
                    {
                        subAvailableWidth -= subHeadingTextLeft;
                    }

                    Font subMinimumFont = new Font(currentSubHeadingFont.FontFamily, subHeadingMinimumFontSize, currentSubHeadingFont.Style, currentSubHeadingFont.Unit);
                    subHeadingSize = pe.Graphics.MeasureString(subHeading, subMinimumFont);
                    if (subHeadingSize.Width <= subAvailableWidth)
                    {
                        subHeadingSize = pe.Graphics.MeasureString(subHeading, currentSubHeadingFont);
                        if (currentSubHeadingFont.Size != lastSubHeadingFontSize)
                        {
                            originalSubHeadingFontSize = currentSubHeadingFont.Size;
                        }

                        float subFontSize;
                        for (subFontSize = originalSubHeadingFontSize; subHeadingSize.Width > subAvailableWidth; subHeadingSize = pe.Graphics.MeasureString(subHeading, currentSubHeadingFont))
                        {
                            subFontSize -= 1f;
                            if (subFontSize <= 1f)
                            {
                                break;
                            }

                            // Only currentSubHeadingFont is replaced. The next state handler swaps
                            // in a state font of another size, and that size then becomes the new
                            // starting point.
                            currentSubHeadingFont = new Font(currentSubHeadingFont.FontFamily, subFontSize, currentSubHeadingFont.Style, currentSubHeadingFont.Unit);
                        }
                    }
                    else
                    {
                        currentSubHeadingFont = subMinimumFont;
                    }

                    lastSubHeadingFontSize = currentSubHeadingFont.Size;
                }

                if (subHeadingUseTextTop)
                {
                    subHeadingPoint.Y = subHeadingTextTop;
                }
                else if (isChecked)
                {
                    // Same centring as the main text: centred within normalHeight when checked,
                    // within Height otherwise, using integer halves.
                    subHeadingPoint.Y = (Height - increaseBottom - increaseTop) / 2 - subHeadingSize.Height / 2f;
                }
                else
                {
                    subHeadingPoint.Y = Height / 2 - subHeadingSize.Height / 2f;
                }

                if (subHeadingUseTextLeft)
                {
                    subHeadingPoint.X = subHeadingTextLeft;
                }
                else
                {
                    subHeadingPoint.X = Width / 2 - subHeadingSize.Width / 2f;
                }

                int length = subHeading.Length;
                if (subHeading == "<font color=green>")
                {
                    PointF drawPoint = new PointF(subHeadingPoint.X, subHeadingPoint.Y + 2f);
                    pe.Graphics.DrawString("</font>", currentSubHeadingFont, subHeadingBrush, drawPoint);
                }
                else if (subHeadingCount > 0)
                {
                    // Positive numbers are moved further left as they get longer, with 7 pixels
                    // per extra digit from two digits on. For example, "1234" is drawn at X − 18
                    // and Y + 2. Eight or more characters fall to the last branch.
                    if (length == 1)
                    {
                        PointF drawPoint = new PointF(subHeadingPoint.X, subHeadingPoint.Y + 2f);
                        pe.Graphics.DrawString(subHeading, currentSubHeadingFont, subHeadingBrush, drawPoint);
                    }
                    else if (length == 2)
                    {
                        PointF drawPoint = new PointF(subHeadingPoint.X - 4f, subHeadingPoint.Y + 2f);
                        pe.Graphics.DrawString(subHeading, currentSubHeadingFont, subHeadingBrush, drawPoint);
                    }
                    else if (length == 3)
                    {
                        PointF drawPoint = new PointF(subHeadingPoint.X - 11f, subHeadingPoint.Y + 2f);
                        pe.Graphics.DrawString(subHeading, currentSubHeadingFont, subHeadingBrush, drawPoint);
                    }
                    else if (length == 4)
                    {
                        PointF drawPoint = new PointF(subHeadingPoint.X - 18f, subHeadingPoint.Y + 2f);
                        pe.Graphics.DrawString(subHeading, currentSubHeadingFont, subHeadingBrush, drawPoint);
                    }
                    else if (length == 5)
                    {
                        PointF drawPoint = new PointF(subHeadingPoint.X - 25f, subHeadingPoint.Y + 2f);
                        pe.Graphics.DrawString(subHeading, currentSubHeadingFont, subHeadingBrush, drawPoint);
                    }
                    else if (length == 6)
                    {
                        PointF drawPoint = new PointF(subHeadingPoint.X - 32f, subHeadingPoint.Y + 2f);
                        pe.Graphics.DrawString(subHeading, currentSubHeadingFont, subHeadingBrush, drawPoint);
                    }
                    else if (length == 7)
                    {
                        PointF drawPoint = new PointF(subHeadingPoint.X - 39f, subHeadingPoint.Y + 2f);
                        pe.Graphics.DrawString(subHeading, currentSubHeadingFont, subHeadingBrush, drawPoint);
                    }
                    else
                    {
                        PointF drawPoint = new PointF(subHeadingPoint.X, subHeadingPoint.Y + 2f);
                        pe.Graphics.DrawString("</font>", currentSubHeadingFont, subHeadingBrush, drawPoint);
                    }
                }
                else
                {
                    // Zero, negative numbers and any other text are drawn at the computed point
                    // moved down 2 pixels.
                    PointF drawPoint = new PointF(subHeadingPoint.X, subHeadingPoint.Y + 2f);
                    pe.Graphics.DrawString(subHeading, currentSubHeadingFont, subHeadingBrush, drawPoint);
                }
            }

            // The icon is drawn last, over the text and sub-heading, at its own pixel size.
            if (pe != null && currentIcon != null)
            {
                PointF iconPoint = PointF.Empty;
                if (useIconTop)
                {
                    iconPoint.Y = iconTop;
                }
                else
                {
                    // All integer arithmetic. For example, Height 41 and a 16-pixel icon give 20 −
                    // 8 = 12.
                    iconPoint.Y = Height / 2 - currentIcon.Height / 2;
                }

                if (useIconLeft)
                {
                    iconPoint.X = iconLeft;
                }
                else
                {
                    iconPoint.X = Width / 2 - currentIcon.Width / 2;
                }

                pe.Graphics.DrawImage(currentIcon, new RectangleF(iconPoint.X, iconPoint.Y, currentIcon.Width, currentIcon.Height));
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Repaints before TextChanged handlers run, so they see the new text already drawn.
            Refresh();
            base.OnTextChanged(e);
        }

        /// <summary>
        /// This makes this button the single checked member of its group. Every sibling under the
        /// same Parent that is a cResultTabButtonPb with an equal GroupName, other than this one, is
        /// unchecked first. Then this button takes its down look and grows.
        /// </summary>
        private void CheckInGroup()
        {
            // With no Parent nothing is changed. When called from OnClick, the button then stays
            // unchecked and keeps its look.
            SuspendLayout();
            if (Parent == null)
            {
                return;
            }

            try
            {
                // Raised so that any Checked = true on this button while siblings are being
                // changed does not start a second pass.
                isUpdatingGroup = true;
                foreach (object item in Parent.Controls)
                {
                    cResultTabButtonPb other = item as cResultTabButtonPb;
                    // Siblings are told apart by reference, so buttons that share a Name still
                    // uncheck each other.
                    if (other != null && other.Checked && other.GroupName == GroupName && other != this)
                    {
                        // The sibling's setter takes the false branch, restoring its look and
                        // shrinking it back through RestoreAppearance.
                        other.Checked = false;
                    }
                }

                // The field is set directly, so the Checked setter and its CheckInGroup call are
                // not reached again.
                isChecked = true;
                base.ForeColor = downForeColor;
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
                // Grows only once per check. For example, Top 100, normalHeight 30, increaseTop 4
                // and increaseBottom 6 give Top 96 and Height 40, and RestoreAppearance later
                // reverses that.
                if (!isExpanded)
                {
                    Top -= increaseTop;
                    Height = normalHeight + increaseTop + increaseBottom;
                    Refresh();
                    isExpanded = true;
                }

                isUpdatingGroup = false;
            }
            catch
            {
                // Clears the flag when a step throws, so later Checked = true calls can update the
                // group again. Whatever was changed before the exception stays as it is.
                isUpdatingGroup = false;
            }
        }
    }
}
