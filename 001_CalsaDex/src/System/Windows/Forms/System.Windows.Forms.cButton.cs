/*
 * Turns a PictureBox into an owner-drawn button with four looks: normal, hover, pressed and
 * disabled, each built from a fore color, font, background image and icon. The mouse overrides and
 * the keyboard handling in PreProcessMessage keep the isHovered, isDown, isKeyDown and
 * isRightClick flags, and copy the matching look into ForeColor, Font, Image and currentIcon.
 * OnPaint then draws the base image, then the text (shrunk to fit the width when enabled), then
 * currentIcon on top. OnMouseUp(null) doubles as a reset that reapplies the look for the present
 * state, and OnMouseDown, the keyboard path and OnLostFocus all rely on it. Left clicks, Enter and
 * Space go through the DialogResult handling and Click, while right clicks raise RightClick
 * instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace System.Windows.Forms
{
    /// <summary>
    /// Several PictureBox members are hidden with new so they can get their own designer attributes
    /// or setter logic. Hiding only takes effect through a cButton reference; code holding a
    /// PictureBox or Control reference reaches the base members and skips the look updates done
    /// here.
    /// </summary>
    public class cButton : PictureBox, IButtonControl
    {
        /// <summary>
        /// Has the same shape as EventHandler. OnClick raises it instead of the normal click
        /// handling when the press came from a non-left mouse button.
        /// </summary>
        public delegate void delRightClick(object sender, EventArgs e);

        /// <summary>
        /// Copied to the owning form by ApplyDialogResult on every left click or PerformClick,
        /// unless it is DialogResult.None.
        /// </summary>
        private DialogResult dialogResult;

        private Image hoverImage;

        private Image downImage;

        private Image normalImage;

        private Image disabledImage;

        /// <summary>
        /// One fore color per look. The mouse, key and Enabled handlers copy one of these into
        /// ForeColor, and OnPaint draws the text with ForeColor.
        /// </summary>
        private Color normalForeColor;

        private Color downForeColor;

        private Color hoverForeColor;

        private Color disabledForeColor;

        /// <summary>
        /// One font per look. A null font leaves the current Font in place for most state changes,
        /// though OnMouseLeave assigns normalFont as it is.
        /// </summary>
        private Font normalFont;

        private Font downFont;

        private Font hoverFont;

        private Font disabledFont;

        /// <summary>
        /// Set by every OnMouseMove and cleared by OnMouseLeave. Together with isDown and Enabled,
        /// it picks which look applies.
        /// </summary>
        private bool isHovered;

        /// <summary>
        /// True between a left press (mouse or Space) and the next OnMouseUp. OnPaint also reads it
        /// to shift the text.
        /// </summary>
        private bool isDown;

        private bool isDefault;

        /// <summary>
        /// Set on Space key down, and cleared by an Escape or Tab key up and by OnLostFocus. Key-up
        /// handling only runs while it is true, so a key up without a matching key down here does
        /// nothing.
        /// </summary>
        private bool isKeyDown;

        /// <summary>
        /// Set in OnMouseDown for any button other than left, and cleared by OnMouseUp. OnClick
        /// reads it to choose between RightClick and the normal click.
        /// </summary>
        private bool isRightClick;

        /// <summary>
        /// Pixel offsets added to the text position while isDown is true. The icon is not shifted.
        /// </summary>
        private int downShiftToRight;

        private int downShiftToBottom;

        /// <summary>
        /// Text offsets from the top-left corner. They are used only when the matching Use flag is
        /// true; otherwise the text is centered on that axis.
        /// </summary>
        private float textTop;

        private bool useTextTop;

        private float textLeft;

        private bool useTextLeft;

        /// <summary>
        /// The icon OnPaint actually draws. The four icon fields are only choices that the state
        /// handlers copy into it.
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
        /// The size the auto-shrink loop starts from. It is recaptured whenever Font.Size differs
        /// from lastFontSize.
        /// </summary>
        private float originalFontSize;

        /// <summary>
        /// The Font.Size OnPaint last left in place. If Font.Size no longer matches it, the font
        /// was changed from outside and becomes the new starting size.
        /// </summary>
        private float lastFontSize;

        private bool decreaseFontSize;

        /// <summary>
        /// A floor for the auto-shrink. When even this size is too wide, OnPaint uses it as is.
        /// </summary>
        private float minimumFontSize;

        /// <summary>
        /// Raised from OnClick only when isRightClick is set. DialogResult is not applied for these
        /// clicks.
        /// </summary>
        public event delRightClick RightClick;

        [Category("Appearance")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public float IconTop
        {
            get
            {
                return iconTop;
            }

            set
            {
                // Read only when UseIconTop is true. Refresh repaints at once so the change shows
                // without waiting for another event.
                iconTop = value;
                Refresh();
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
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

        [Category("Appearance")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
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

        [Category("Appearance")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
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

        [Category("Appearance")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Image HoverIcon
        {
            get
            {
                return hoverIcon;
            }

            set
            {
                hoverIcon = value;
                // The new icon takes effect at once only while hovered; otherwise it is stored and
                // picked up the next time the hover look is applied.
                if (isHovered)
                {
                    currentIcon = value;
                }

                Refresh();
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Image DownIcon
        {
            get
            {
                return downIcon;
            }

            set
            {
                downIcon = value;
                // Swaps the drawn icon only while pressed; otherwise it waits for the next press.
                if (isDown)
                {
                    currentIcon = value;
                }

                Refresh();
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Image NormalIcon
        {
            get
            {
                return normalIcon;
            }

            set
            {
                normalIcon = value;
                // The normal look is in effect only when the button is not hovered, not pressed
                // and enabled, so only then does the new icon replace the drawn one.
                if (!isHovered && !isDown && Enabled)
                {
                    currentIcon = value;
                }

                Refresh();
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Image DisabledIcon
        {
            get
            {
                return disabledIcon;
            }

            set
            {
                disabledIcon = value;
                // Swaps the drawn icon at once only while disabled; otherwise it is used the next
                // time Enabled or OnMouseUp applies the disabled look.
                if (!Enabled)
                {
                    currentIcon = value;
                }

                Refresh();
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public float TextTop
        {
            get
            {
                return textTop;
            }

            set
            {
                // When the OS major version is below 6, 3 is added to the stored value, so the
                // getter returns the adjusted number there: setting 10 reads back as 13.
                if (Environment.OSVersion.Version.Major < 6)
                {
                    textTop = value + 3f;
                    Refresh();
                }
                else
                {
                    textTop = value;
                    Refresh();
                }
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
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

        [Category("Appearance")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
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

        [Category("Appearance")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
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

        /// <summary>
        /// Matches the constructor's value of 1, so the designer treats 1 as not changed and leaves
        /// it out of generated code.
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        [DefaultValue(1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int DownShiftToRight
        {
            get
            {
                return downShiftToRight;
            }

            set
            {
                downShiftToRight = value;
                Refresh();
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DefaultValue(1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int DownShiftToBottom
        {
            get
            {
                return downShiftToBottom;
            }

            set
            {
                downShiftToBottom = value;
                Refresh();
            }
        }

        /// <summary>
        /// The hover image replaces the shown image at once only while hovered; otherwise it waits
        /// for the next mouse move.
        /// </summary>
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
                if (isHovered)
                {
                    Image = value;
                }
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
                if (isDown)
                {
                    Image = value;
                }
            }
        }

        [Category("Appearance")]
        public Image NormalImage
        {
            get
            {
                return normalImage;
            }

            // Shown at once only when no other look is active; otherwise it is kept for the next
            // return to the normal look.
            set
            {
                normalImage = value;
                if (!isHovered && !isDown && Enabled)
                {
                    Image = value;
                }
            }
        }

        [Category("Appearance")]
        public Image DisabledImage
        {
            get
            {
                return disabledImage;
            }

            // Only stored here, with no change to the shown image. It is applied later by the
            // Enabled setter or OnMouseUp when the button is disabled.
            set
            {
                disabledImage = value;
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
                // ForeColor is updated here so a change shows at once. While disabled, the
                // disabled color is kept instead, so setting this cannot override the disabled
                // look.
                normalForeColor = value;
                if (Enabled)
                {
                    ForeColor = value;
                }
                else
                {
                    ForeColor = disabledForeColor;
                }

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
        public override string Text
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
                // The look is rebuilt in a fixed order of priority: disabled first, then pressed,
                // then hovered, then normal. For example, a button that is pressed and hovered
                // when re-enabled gets the pressed look.
                base.Enabled = value;
                if (!Enabled)
                {
                    ForeColor = disabledForeColor;
                    if (disabledFont is object)
                    {
                        Font = disabledFont;
                    }

                    if (disabledImage is object)
                    {
                        base.Image = disabledImage;
                    }

                    if (disabledIcon is object)
                    {
                        currentIcon = disabledIcon;
                    }
                }
                else if (isDown)
                {
                    ForeColor = downForeColor;
                    if (downFont is object)
                    {
                        Font = downFont;
                    }

                    // The ReferenceEquals check skips assigning the image that is already shown.
                    if (downImage is object && !ReferenceEquals(Image, downImage))
                    {
                        Image = downImage;
                    }

                    if (downIcon is object && !ReferenceEquals(currentIcon, downIcon))
                    {
                        currentIcon = downIcon;
                    }
                }
                else if (isHovered)
                {
                    ForeColor = hoverForeColor;
                    if (hoverFont is object)
                    {
                        Font = hoverFont;
                    }

                    // When no hover image is set, the hover look falls back to the normal image,
                    // so an older down or disabled image does not stay on screen.
                    if (hoverImage is object)
                    {
                        Image = hoverImage;
                    }
                    else
                    {
                        Image = normalImage;
                    }

                    if (hoverIcon is object)
                    {
                        currentIcon = hoverIcon;
                    }
                    else
                    {
                        currentIcon = normalIcon;
                    }
                }
                else
                {
                    ForeColor = normalForeColor;
                    if (normalFont is object)
                    {
                        Font = normalFont;
                    }

                    if (normalImage is object)
                    {
                        Image = normalImage;
                    }

                    if (normalIcon is object)
                    {
                        currentIcon = normalIcon;
                    }
                }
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

            // Writes base.Font directly whatever the current state, so a hovered or pressed button
            // shows the normal font until the next state change.
            set
            {
                normalFont = value;
                base.Font = normalFont;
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

        /// <summary>
        /// Hidden from the designer because the shown image is driven by the four state image
        /// properties; the state handlers assign it.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        /// <summary>
        /// Read only in OnPaint, and only outside design mode, so the designer always shows the
        /// text at its unchanged font size.
        /// </summary>
        [Description("if this property is true then the control will resize the font to accomondate the content by default it's value is set to true")]
        public bool DecreaseFontSizeAccordingToContent
        {
            get
            {
                return decreaseFontSize;
            }

            set
            {
                decreaseFontSize = value;
            }
        }

        [Description("Minimum font size beyond which font will not reduce when DecreaseFontSizeAccordingToContent is true. This should be less then the main font size. it is upto the user to check this. Unit of this font is same as the unit of main font.")]
        public float MinimumFontSize
        {
            get
            {
                return minimumFontSize;
            }

            // Values below 1 are raised to 1, so setting 0.5 stores 1. This matches the shrink
            // loop, which stops once a size reaches 1 or less.
            set
            {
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

        /// <summary>
        /// Part of IButtonControl. It is only stored here and is applied through ApplyDialogResult.
        /// </summary>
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
        /// IButtonControl member that records whether the form treats this button as its default.
        /// </summary>
        public void NotifyDefault(bool value)
        {
            isDefault = value;
        }

        /// <summary>
        /// Calls base.OnClick directly, which bypasses this class's OnClick and its right-click
        /// branch. A programmatic click therefore always behaves as a left click. The dialog result
        /// is applied here because the override that normally applies it is skipped.
        /// </summary>
        public void PerformClick()
        {
            ApplyDialogResult();
            base.OnClick(EventArgs.Empty);
        }

        private void ApplyDialogResult()
        {
            // Assigning Form.DialogResult on a form shown with ShowDialog closes that form. None
            // is skipped so clicking does not reset a result set elsewhere.
            Form form = FindForm();
            if (form is object && dialogResult != Forms.DialogResult.None)
            {
                form.DialogResult = dialogResult;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Runs on every move inside the control and reapplies the look each time. If the
            // button was pressed and the pointer left and came back, the pressed look returns
            // because isDown survives OnMouseLeave.
            isHovered = true;
            if (isDown)
            {
                ForeColor = downForeColor;
                if (downFont is object)
                {
                    Font = downFont;
                }

                if (downImage is object && !ReferenceEquals(Image, downImage))
                {
                    Image = downImage;
                }

                if (downIcon is object && !ReferenceEquals(currentIcon, downIcon))
                {
                    currentIcon = downIcon;
                }
            }
            else
            {
                ForeColor = hoverForeColor;
                if (hoverFont is object)
                {
                    Font = hoverFont;
                }

                if (hoverImage is object)
                {
                    Image = hoverImage;
                }
                else
                {
                    Image = normalImage;
                }

                if (hoverIcon is object)
                {
                    currentIcon = hoverIcon;
                }
                else
                {
                    currentIcon = normalIcon;
                }
            }

            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Switches to the normal look even while pressed. isDown is left set, so OnMouseMove
            // restores the pressed look if the pointer comes back before release.
            isHovered = false;
            Font = normalFont;
            ForeColor = normalForeColor;
            Image = normalImage;
            currentIcon = normalIcon;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A null argument means a keyboard press coming from PreProcessMessage, which is
            // always handled as a left press.
            if (e is object)
            {
                if (e.Button != Forms.MouseButtons.Left)
                    isRightClick = true;
            }

            if (!isRightClick)
            {
                // OnMouseUp(null) first clears isDown and isRightClick and reapplies the hover or
                // normal look. The down look below is then applied on top, and any down font,
                // image or icon left null keeps the value just set.
                Focus();
                OnMouseUp(null);
                isDown = true;
                ForeColor = downForeColor;
                if (downFont is object)
                {
                    Font = downFont;
                }

                if (downImage is object)
                {
                    Image = downImage;
                }

                if (downIcon is object)
                {
                    currentIcon = downIcon;
                }
            }

            // Synthetic keyboard calls pass null, so base.OnMouseDown and the MouseDown event only
            // run for real mouse input.
            if (e is object)
            {
                base.OnMouseDown(e);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Clearing both flags first means every call, including the null reset calls from
            // other methods, leaves the button not pressed, and the look is rebuilt from Enabled
            // and isHovered.
            isDown = false;
            isRightClick = false;
            if (Enabled)
            {
                if (isHovered)
                {
                    ForeColor = hoverForeColor;
                    if (hoverFont is object)
                    {
                        Font = hoverFont;
                    }

                    if (hoverImage is object)
                    {
                        Image = hoverImage;
                    }
                    else
                    {
                        Image = normalImage;
                    }

                    if (hoverIcon is object)
                    {
                        currentIcon = hoverIcon;
                    }
                    else
                    {
                        currentIcon = normalIcon;
                    }
                }
                else
                {
                    ForeColor = normalForeColor;
                    if (normalFont is object)
                    {
                        Font = normalFont;
                    }

                    Image = normalImage;
                    currentIcon = normalIcon;
                }
            }
            else
            {
                // For the disabled look, a missing disabled image or icon falls back to the normal
                // one.
                ForeColor = disabledForeColor;
                if (disabledFont is object)
                {
                    Font = disabledFont;
                }

                if (disabledImage is object)
                {
                    Image = disabledImage;
                }
                else
                {
                    Image = normalImage;
                }

                if (disabledIcon is object)
                {
                    currentIcon = disabledIcon;
                }
                else
                {
                    currentIcon = normalIcon;
                }
            }

            // The base MouseUp event is raised only for real mouse input, not for the reset calls
            // that pass null.
            if (e is object)
            {
                base.OnMouseUp(e);
            }
        }

        /// <summary>
        /// Space works as a true press: key down shows the pressed look, and key up restores the
        /// look and clicks. Enter clicks at once on key down. Space and Enter messages are
        /// reported as handled; other keys go on to the base class.
        /// </summary>
        public override bool PreProcessMessage(ref Message msg)
        {
            bool v;
            if (msg.Msg == 257) // Key Up
            {
                // isKeyDown ties a key up to a Space press seen here. Without a matching key down,
                // the key up only goes on to the base class.
                if (isKeyDown)
                {
                    if ((int)msg.WParam == 32)// Space Key
                    {
                        // The pressed look is cleared before the click, so handlers run with the
                        // button already drawn as released.
                        OnMouseUp(null);
                        PerformClick();
                    }
                    else if ((int)msg.WParam == 27 || (int)msg.WParam == 9)// Escape or Tab
                    {
                        // Escape or Tab cancels a held Space press: the look resets and no click
                        // is raised.
                        isKeyDown = false;
                        OnMouseUp(null);
                    }
                }

                v = (int)msg.WParam == 32 || base.PreProcessMessage(ref msg);
            }
            else if (msg.Msg == 256) // Key Down
            {
                if ((int)msg.WParam == 32)// Space Key
                {
                    // OnMouseDown(null) gives the keyboard press the same pressed look as a left
                    // mouse press, without raising MouseDown.
                    isKeyDown = true;
                    OnMouseDown(null);
                }
                else if ((int)msg.WParam == 13)// Return Key
                {
                    PerformClick();
                }

                v = (int)msg.WParam == 32 || (int)msg.WParam == 13 || base.PreProcessMessage(ref msg);
            }
            else
            {
                v = base.PreProcessMessage(ref msg);
            }

            return v;
        }

        protected override void OnLostFocus(EventArgs e)
        {
            // Drops a held Space press when focus moves away, so the button does not stay drawn as
            // pressed or click on a later Space key up.
            isKeyDown = false;
            OnMouseUp(null);
            base.OnLostFocus(e);
        }

        public cButton()
        {
            isHovered = false;
            isDown = false;
            isDefault = false;
            isKeyDown = false;
            isRightClick = false;
            // Text and icon are drawn over the image in OnPaint. Together with the style flags
            // below, double buffering lets each repaint be shown as one finished frame.
            downShiftToRight = 1;
            downShiftToBottom = 1;
            originalFontSize = 0f;
            lastFontSize = 0f;
            decreaseFontSize = true;
            minimumFontSize = 7f;
            DoubleBuffered = true;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // The hint is set before base.OnPaint, so it already applies when the text is drawn
            // further down.
            pe.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            base.OnPaint(pe);
            // Nothing is measured or drawn for empty text, so the font shrink also does not run
            // then.
            if (!string.IsNullOrEmpty(Text) && pe is object && Font is object)
            {
                var _SolidBrush = new SolidBrush(ForeColor);
                SizeF sizef = pe.Graphics.MeasureString(Text, Font);
                var _PointF = default(PointF);
                if (!DesignMode && decreaseFontSize)
                {
                    // The space available for the text is the control width, minus the left offset
                    // when a fixed text position is used.
                    float actualWidth = this.Width;
                    if (useTextLeft)
                    {
                        actualWidth -= textLeft;
                    }

                    var f = new Font(Font.FontFamily, minimumFontSize, Font.Style, Font.Unit);
                    sizef = pe.Graphics.MeasureString(Text, f);
                    // When the text fits at the minimum size, the loop below searches downward
                    // from the original size; otherwise the minimum font is used as is and the
                    // text may still overflow.
                    if (sizef.Width <= actualWidth)
                    {
                        sizef = pe.Graphics.MeasureString(Text, Font);
                        // If Font.Size differs from lastFontSize, someone else set the font, so
                        // its size becomes the new starting point. If it matches, the loop
                        // restarts from the earlier original size rather than from the size it
                        // shrank to.
                        if (Font.Size != lastFontSize)
                        {
                            originalFontSize = Font.Size;
                        }

                        float size = originalFontSize;
                        // Steps down 1 unit at a time and keeps the first size that fits. For
                        // example, an original size of 12 and text measuring 130 wide in a
                        // 100-wide area try 11, 10 and so on until the measured width is 100 or
                        // less. Assigning Font here changes the control's real Font.
                        while (sizef.Width > actualWidth)
                        {
                            size -= 1f;
                            if (size <= 1f)
                            {
                                break;
                            }

                            Font = new Font(Font.FontFamily, size, Font.Style, Font.Unit);
                            sizef = pe.Graphics.MeasureString(Text, Font);
                        }
                    }
                    else
                    {
                        Font = f;
                    }

                    // Records the size left in place so the next paint can tell its own changes
                    // from outside ones.
                    lastFontSize = Font.Size;
                }

                if (useTextTop)
                {
                    _PointF.Y = textTop;
                }
                else
                {
                    // The control height is halved with integer division before the float text
                    // height is subtracted. With a height of 31 and text 15 high, Y is 15 - 7.5 =
                    // 7.5.
                    _PointF.Y = unchecked(this.Height / 2) - unchecked(sizef.Height / 2f);
                }

                if (useTextLeft)
                {
                    _PointF.X = textLeft;
                }
                else
                {
                    _PointF.X = unchecked(this.Width / 2) - unchecked(sizef.Width / 2f);
                }

                // With the default shifts of 1, pressed text moves one pixel right and one pixel
                // down.
                if (isDown)
                {
                    _PointF.X += downShiftToRight;
                    _PointF.Y += downShiftToBottom;
                }

                pe.Graphics.DrawString(Text, Font, _SolidBrush, _PointF);
            }

            // The icon is drawn last, so it appears above both the background image and the text.
            if (pe is object && currentIcon is object)
            {
                PointF point = default(PointF);
                if (useIconTop)
                {
                    point.Y = iconTop;
                }
                else
                {
                    // All integer math here, so odd sizes round down. A 31-high control with a
                    // 16-high icon gives Y = 15 - 8 = 7.
                    point.Y = unchecked(this.Height / 2 - currentIcon.Height / 2);
                }

                if (useIconLeft)
                {
                    point.X = iconLeft;
                }
                else
                {
                    point.X = unchecked(this.Width / 2 - currentIcon.Width / 2);
                }

                pe.Graphics.DrawImage(currentIcon, new RectangleF(point.X, point.Y, currentIcon.Width, currentIcon.Height));
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Repaints at once so the new text is measured, and shrunk if needed, before
            // TextChanged handlers run.
            Refresh();
            base.OnTextChanged(e);
        }

        protected override void OnClick(EventArgs e)
        {
            // isRightClick is set in OnMouseDown for non-left buttons and cleared in OnMouseUp, so
            // it only routes here when Click is raised before that reset.
            if (isRightClick)
            {
                if (RightClick is object)
                    RightClick(this, e);
            }
            else
            {
                ApplyDialogResult();
                base.OnClick(e);
            }
        }
    }
}
