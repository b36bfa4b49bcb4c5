/*
 * Makes a PictureBox act as a button whose face is painted from horizontal sprite strips, with an
 * optional icon and text drawn on top. Colors, fonts, images and icons change as the pointer moves
 * over it, presses, releases or leaves it. The mouse overrides, OnLostFocus and the Enabled setter
 * share the flags isMouseOver, isMouseDown and isOtherButtonDown and the mouseState value, and
 * copy ForeColor, Font, Image and currentIcon from the per-state fields, mostly falling back to
 * the normal values when a state value is Color.Empty or null. OnPaint then uses mouseState as a
 * frame index into the strips, places or centers the icon and text, and can shrink the font until
 * the text fits the width. A press with a non-left button sends the following click to RightClick
 * instead of Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace System.Windows.Forms
{
    /// <summary>
    /// Implements IButtonControl, so it can be used where a form expects a button control;
    /// DialogResult and NotifyDefault store their values in fields.
    /// </summary>
    public class cMultiResButton : PictureBox, IButtonControl
    {
        private DialogResult dialogResult;

        /// <summary>
        /// Raised by OnClick in place of Click when the press before the click used a mouse button
        /// other than the left one.
        /// </summary>
        public event delRightClick RightClick;

        #region PUBLIC PROPERTIES
        #region IMAGE PROPERTIES

        #region FULLSIZE IMAGES

        /// <summary>
        /// Returns the left part image of this Button
        /// </summary>
        public Image LeftImage
        {
            // A strip of equal-width frames side by side: three frames, or four when
            // ImageContainsDisableImage is true. OnPaint draws one frame of it at the left edge,
            // at the frame's own width and the strip's full height.
            get
            {
                return leftImage;
            }
            set
            {
                leftImage = value;
            }
        }

        /// <summary>
        /// Returns the middle part image of this Button
        /// </summary>
        public Image MiddleImage
        {
            // Same frame layout as LeftImage. OnPaint crops the current frame out and draws it
            // across the span between the two ends, or across the whole width when ThreePartImage
            // is false.
            get
            {
                return middleImage;
            }
            set
            {
                middleImage = value;
            }
        }

        /// <summary>
        /// Returns the right part image of this Button
        /// </summary>
        public Image RightImage
        {
            // Same frame layout as LeftImage. OnPaint draws the current frame flush against the
            // right edge of the control.
            get
            {
                return rightImage;
            }
            set
            {
                rightImage = value;
            }
        }

        /// <summary>
        /// When true, each strip is divided by 4 instead of 3 and frame 3 is shown while disabled;
        /// when false, the disabled state reuses frame 0. Example: a 120-pixel strip gives 40-pixel
        /// frames with this false and 30-pixel frames with it true.
        /// </summary>
        public bool ImageContainsDisableImage
        {
            get
            {
                return imageContainsDisableImage;
            }
            set
            {
                imageContainsDisableImage = value;
            }
        }
        #endregion

        #region RESIZEABLE IMAGES
        /// <summary>
        /// Read only by OnPaint and this setter does not refresh, so a change shows at the next
        /// repaint. When false, OnPaint clears to BackColor and draws only the middle strip's frame
        /// over the full width.
        /// </summary>
        [System.ComponentModel.Description("whether the button image is in three parts or not. if yes then specify all the three images in left,middle and right. else specify image in middle image")]
        public bool ThreePartImage
        {
            get
            {
                return threePartImage;
            }
            set
            {
                threePartImage = value;
            }
        }
        #endregion
        #endregion

        #region ICON
        /// <summary>
        /// position the top coordinate of the Icon Displayed on this button 
        /// (UseIconTop Property should be set (This Property has only effect when UseIconTop is true)
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category("Appearance")]
        public float IconTop
        {
            get
            {
                return iconTop;
            }
            set
            {
                // Refresh repaints at once. Every icon and text layout setter calls it, so a new
                // position shows right away.
                iconTop = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// specify whether to specify the IconTop Property or not. 
        /// If value is false control will automatically calculate the IconTop.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Appearance")]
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
                this.Refresh();
            }
        }

        /// <summary>
        /// position the left coordinate of the Icon Displayed on this button 
        /// (UseIconLeft Property should be set (This Property has only effect when UseIconLeft is true)
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Appearance")]
        public float IconLeft
        {
            get
            {
                return iconLeft;
            }
            set
            {
                iconLeft = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// specify whether to specify the IconLeft Property or not. 
        /// If value is false control will automatically calculate the IconLeft.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Appearance")]
        public bool UseIconLeft
        {
            get
            {
                return useIconLeft;
            }
            set
            {
                useIconLeft = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// Icon to be displayed when button MouseState is Hover
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Appearance")]
        public Image HoverIcon
        {
            get
            {
                return hoverIcon;
            }
            set
            {
                // The live icon changes only while the pointer is over the control; otherwise
                // OnMouseMove picks up the new hover icon at the next move.
                hoverIcon = value;
                if (isMouseOver)
                {
                    currentIcon = value;
                }
                this.Refresh();
            }
        }

        /// <summary>
        /// Icon to be displayed when the button MouseState is Down
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Image DownIcon
        {
            get
            {
                return downIcon;
            }
            set
            {
                // The live icon changes only while the left button is held; otherwise the next
                // press picks it up.
                downIcon = value;
                if (isMouseDown)
                {
                    currentIcon = value;
                }
                this.Refresh();
            }
        }

        /// <summary>
        /// Icon to be displayed when the button MouseState is normal
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Appearance")]
        public Image NormalIcon
        {
            get
            {
                return normalIcon;
            }
            set
            {
                // The live icon changes only when the control is idle and enabled. In any other
                // state the icon stays until OnMouseUp or OnMouseLeave assigns normalIcon.
                normalIcon = value;
                if (!isMouseOver && !isMouseDown && Enabled)
                {
                    currentIcon = value;
                }
                this.Refresh();
            }
        }

        /// <summary>
        /// Icon to be displayed when the control is disabled
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Appearance")]
        public Image DisabledIcon
        {
            get
            {
                return disabledIcon;
            }
            set
            {
                // The live icon changes only while disabled. The Enabled setter and OnMouseUp
                // apply it later otherwise.
                disabledIcon = value;
                if (!Enabled)
                {
                    currentIcon = value;
                }
                this.Refresh();
            }
        }

        #endregion

        #region TEXT

        /// <summary>
        /// position the top coordinate of the text displayed on this button 
        /// (UseTextTop Property should be set (This Property has only effect when UseTextTop is true)
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public float TextTop
        {
            get
            {
                return textTop;
            }
            set
            {
                // On an OS whose major version is below 6, the value is stored as 3 more than
                // assigned, and the getter returns the adjusted value. Example: assigning 10
                // stores 10 on major version 6 or later and 13 otherwise, so reading it back and
                // assigning it again there gives 16.
                if (Environment.OSVersion.Version.Major >= 6)
                {
                    textTop = value;
                    this.Refresh();
                }
                else
                {
                    textTop = value + 3;
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// specify whether to specify the TextTop Property or not. 
        /// If value is false control will automatically calculate the TextTop.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category("Appearance")]
        public bool UseTextTop
        {
            get
            {
                return useTextTop;
            }
            set
            {
                useTextTop = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// position the left coordinate of the text displayed on this button 
        /// (UseTextLeft Property should be set (This Property has only effect when UseTextLeft is true)
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public float TextLeft
        {
            get
            {
                return textLeft;
            }
            set
            {
                // When UseTextLeft is true, OnPaint also subtracts this value from the width
                // available for font fitting. Example: Width 120 and TextLeft 20 leave 100 pixels.
                textLeft = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// specify whether to specify the TextLeft Property or not. 
        /// If value is false control will automatically calculate the TextLeft.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category("Appearance")]
        public bool UseTextLeft
        {
            get
            {
                return useTextLeft;
            }
            set
            {
                useTextLeft = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// number of pixels to be shifted to right when mouse is down
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.DefaultValue(1)]
        public int DownShiftToRight
        {
            get
            {
                return downShiftToRight;
            }
            set
            {
                // Added to the text position in OnPaint only while isMouseDown is true; the icon
                // is not shifted. The constructor starts both shifts at 0.
                downShiftToRight = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// number of pixels to be shifted to bottom when mouse is down
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.DefaultValue(1)]
        public int DownShiftToBottom
        {
            get
            {
                return downShiftToBottom;
            }
            set
            {
                // Vertical counterpart of DownShiftToRight; applied to the text only, in the same
                // isMouseDown check in OnPaint.
                downShiftToBottom = value;
                this.Refresh();
            }
        }
        #endregion

        #region PictureBoxEquivalents


        #region HIDDEN PROPERTIES

        /// <summary>
        /// image shown when the mouse hovers over the button
        /// </summary>
        [System.ComponentModel.Category("Appearance")]
        private Image HoverImage
        {
            get
            {
                return hoverImage;
            }
            set
            {
                // Swaps the displayed PictureBox image only while hovered; otherwise the value
                // waits in hoverImage for OnMouseMove or OnMouseUp.
                hoverImage = value;
                if (isMouseOver)
                {
                    Image = value;
                }
            }
        }
        /// <summary>
        /// image shown when the mouse is down on the button
        /// </summary>
        [System.ComponentModel.Category("Appearance")]
        private Image DownImage
        {
            get
            {
                return downImage;
            }
            set
            {
                // Swaps the displayed image only while pressed; otherwise OnMouseDown applies it
                // at the next left press.
                downImage = value;
                if (isMouseDown)
                {
                    Image = value;
                }
            }
        }
        /// <summary>
        /// image shown in the normal state
        /// </summary>
        [System.ComponentModel.Category("Appearance")]
        private Image NormalImage
        {
            get
            {
                return normalImage;
            }
            set
            {
                // Swaps the displayed image only when idle and enabled. It is also the fallback
                // image used by the hover, release, leave and disabled paths.
                normalImage = value;
                if (!isMouseOver && !isMouseDown && Enabled)
                {
                    Image = value;
                }
            }
        }

        /// <summary>
        /// image shown when the button is disabled
        /// </summary>
        [System.ComponentModel.Category("Appearance")]
        private Image DisabledImage
        {
            get
            {
                return disabledImage;
            }
            set
            {
                // Stored only; the Enabled setter and OnMouseUp show it when the control is
                // disabled.
                disabledImage = value;
            }
        }
        #endregion

        #region VISIBLE PROPERTIES

        /// <summary>
        /// Specify the fore color which should be applied when Mouse State is Normal
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Appearance")]
        public Color NormalForeColor
        {
            get
            {
                return normalForeColor;
            }
            set
            {
                // While enabled, the color is applied at once even if the control is hovered or
                // pressed, and it stays until the next mouse event reapplies that state's color.
                // While disabled, the disabled color is reapplied instead, or this color when none
                // is set.
                normalForeColor = value;
                if (Enabled)
                {
                    base.ForeColor = value;
                }
                else
                {
                    // Color.Empty means the color is unset for every per-state color in this
                    // class, and the fallback is normalForeColor.
                    if (!disabledForeColor.IsEmpty)
                        base.ForeColor = disabledForeColor;
                    else
                        base.ForeColor = normalForeColor;
                }
                this.Refresh();
            }
        }

        /// <summary>
        /// Specify the fore color which should be applied when Mouse State is down
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category("Appearance")]
        public Color DownForeColor
        {
            get
            {
                return downForeColor;
            }
            set
            {
                // Stored only; the next press, or a move while pressed, applies it to ForeColor.
                downForeColor = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// Specify the fore color which should be applied when Mouse State is Hover
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Appearance")]
        public Color HoverForeColor
        {
            get
            {
                return hoverForeColor;
            }
            set
            {
                // Stored only; the next mouse move or release over the control applies it to
                // ForeColor.
                hoverForeColor = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// Specify the fore color which should be applied when The control is Disabled
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category("Appearance")]
        public Color DisabledForeColor
        {
            get
            {
                return disabledForeColor;
            }
            set
            {
                // Stored only; it is applied when Enabled is set to false or OnMouseUp runs while
                // disabled.
                disabledForeColor = value;
                this.Refresh();
            }
        }
        /// <summary>
        /// Gets a Value indicating the text associated with this control.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category("Appearance")]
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

        /// <summary>
        /// Specify whether the button should be enabled or not. Property Browsable.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category("Appearance")]
        public bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            // Declared without override, so this hides the inherited Enabled. The state styling
            // below runs only when the setter is reached through this type; setting Enabled
            // through a Control reference changes base.Enabled alone.
            set
            {
                base.Enabled = value;

                if (!Enabled)
                {
                    //when disabling control explicitly sets the fore color to normal
                    //to prevent DisabledForeColor to be hidden when text color of this control
                    //is inherited from its parent

                    if (!disabledForeColor.IsEmpty)
                        base.ForeColor = disabledForeColor;
                    else
                        base.ForeColor = normalForeColor;

                    // A null disabledFont falls back to normalFont. If that is null too, Font is
                    // assigned null and the base Font property resolves it.
                    if (disabledFont != null)
                    {
                        Font = disabledFont;
                    }
                    else
                    {
                        Font = normalFont;
                    }

                    // The displayed image changes only if a disabled image exists; otherwise the
                    // image from the previous state stays.
                    if (disabledImage != null)
                        base.Image = disabledImage;

                    // OnPaint reads this to pick frame 3 of the strips, or frame 0 when
                    // ImageContainsDisableImage is false.
                    mouseState = MouseState.Disabled;
                    if (disabledIcon != null)
                    {
                        currentIcon = disabledIcon;
                    }
                }
                else
                {
                    // Re-enabling restores the look by priority: pressed first, then hovered, then
                    // normal. Each of the first two branches returns, so only one set of values is
                    // applied.
                    if (isMouseDown)
                    {
                        if (!downForeColor.IsEmpty)
                            base.ForeColor = downForeColor;
                        else
                            base.ForeColor = normalForeColor;

                        if (downFont != null)
                        {
                            Font = downFont;
                        }
                        else
                        {
                            Font = normalFont;
                        }

                        if (downImage != null && Image != downImage)
                            Image = downImage;

                        mouseState = MouseState.Down;
                        if (downIcon != null && currentIcon != downIcon)
                        {
                            currentIcon = downIcon;
                        }
                        return;
                    }
                    if (isMouseOver)
                    {
                        if (!hoverForeColor.IsEmpty)
                            base.ForeColor = hoverForeColor;
                        else
                            base.ForeColor = normalForeColor;

                        if (hoverFont != null)
                        {
                            Font = hoverFont;
                        }
                        else
                        {
                            Font = normalFont;
                        }

                        if (hoverImage != null)
                            Image = hoverImage;
                        else
                            Image = normalImage;

                        mouseState = MouseState.Hover;
                        if (hoverIcon != null)
                        {
                            currentIcon = hoverIcon;
                        }
                        else
                            currentIcon = normalIcon;
                        return;
                    }

                    // In the idle case the normal color is assigned even when it is Color.Empty,
                    // unlike the other states, which test for Empty first.
                    base.ForeColor = normalForeColor;

                    if (normalFont != null)
                    {
                        Font = normalFont;
                    }

                    if (normalImage != null)
                        Image = normalImage;

                    mouseState = MouseState.Normal;
                    if (normalIcon != null)
                    {
                        currentIcon = normalIcon;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the font of the text displayed by the control
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Browsable(true)]
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                // Overridden only to attach the designer attributes; every state change in this
                // class writes this property, and OnPaint may replace it with a resized font.
                base.Font = value;
            }
        }

        /// <summary>
        /// Specify the Normal font i.e. used when MouseState is Normal
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Appearance")]
        public Font NormalFont
        {
            get
            {
                return normalFont;
            }
            set
            {
                // Applies to the displayed font at once, whatever the current state. It is also
                // the fallback for the down, hover and disabled fonts when those are null.
                normalFont = value;
                base.Font = normalFont;
                this.Refresh();
            }
        }

        /// <summary>
        /// Specify the Down font i.e. used when MouseState is down
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Browsable(true)]
        public Font DownFont
        {
            get
            {
                return downFont;
            }
            set
            {
                downFont = value;
                // Stored only; OnMouseDown and OnMouseMove while pressed apply it.
                this.Refresh();
            }
        }

        /// <summary>
        /// Specify the Hover font i.e. used when MouseState is Hover
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category("Appearance")]
        public Font HoverFont
        {
            get
            {
                return hoverFont;
            }
            set
            {
                hoverFont = value;
                // Stored only; OnMouseMove and OnMouseUp over the control apply it.
                this.Refresh();
            }
        }

        /// <summary>
        /// Specify the Disabled font i.e. used when control is disabled
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Appearance")]
        public Font DisabledFont
        {
            get
            {
                return disabledFont;
            }
            set
            {
                disabledFont = value;
                // Stored only; the Enabled setter and OnMouseUp while disabled apply it.
                this.Refresh();
            }
        }
        #endregion

        #region FUll HIDDEN PROPERTIES
        /// <summary>
        /// hidden for internal purpose.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Image Image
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

        /// <summary>
        /// hidden for internal purpose.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ImageLayout BackgroundImageLayout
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

        /// <summary>
        /// hidden for internal purpose.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Image BackgroundImage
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
        #endregion

        #region FONT SIZING

        /// <summary>
        /// if this property is true then the control will resize the font 
        /// to accomondate the content by default it's value is set to true
        /// </summary>
        [System.ComponentModel.Description("if this property is true then the control will resize the font to accomondate the content by default it's value is set to true")]
        public bool DecreaseFontSizeAccordingToContent
        {
            get
            {
                return decreaseFontSizeAccordingToContent;
            }
            set
            {
                // No refresh here. OnPaint checks this flag at each paint and never fits fonts in
                // design mode.
                decreaseFontSizeAccordingToContent = value;
            }
        }

        /// <summary>
        /// This specifies the font size beyond which font will not reduce when DecreaseFontSizeAccordingToContent is true.
        /// This should be less then the main font size. it is upto the user to check this.
        /// Unit of this font is same as the unit of main font.
        /// </summary>
        [System.ComponentModel.Description("Minimum font size beyond which font will not reduce when DecreaseFontSizeAccordingToContent is true. This should be less then the main font size. it is upto the user to check this. Unit of this font is same as the unit of main font.")]
        public float MinimumFontSize
        {
            get
            {
                return minimumFontSize;
            }
            set
            {
                // Values below 1 are clamped to 1, so 0.5 or -3 becomes 1. OnPaint first measures
                // the text at this size, and if it is still too wide the font is set straight to
                // this size.
                if (value < 1)
                    minimumFontSize = 1;
                else
                    minimumFontSize = value;
            }
        }


        #endregion
        #endregion

        #endregion

        /// <summary>
        /// Hidden from the designer and from serialization, and forwards to the PictureBox value.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool WaitOnLoad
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

        /// <summary>
        /// Forwards to the PictureBox size mode. This only affects how the base control draws Image
        /// beneath the strip layers.
        /// </summary>
        public System.Windows.Forms.PictureBoxSizeMode SizeMode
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

        public System.Windows.Forms.BorderStyle BorderStyle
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
        /// Backing value for IButtonControl.DialogResult, stored in dialogResult.
        /// </summary>
        public System.Windows.Forms.DialogResult DialogResult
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
        /// Part of IButtonControl; records in isDefault whether the form treats this control as its
        /// default button.
        /// </summary>
        public void NotifyDefault(bool value)
        {
            isDefault = value;
        }

        /// <summary>
        /// Calls base.OnClick directly, skipping this class's OnClick, so Click is raised even when
        /// isOtherButtonDown is set, and RightClick is never raised from here.
        /// </summary>
        public void PerformClick()
        {
            base.OnClick(EventArgs.Empty);
        }

        /// <summary>
        /// Goes through this class's Enabled setter, so the state colors, fonts, image and icon are
        /// reapplied.
        /// </summary>
        public void SetButtonStatus(bool status)
        {
            Enabled = status;
        }

        /// <summary>
        /// Uses the font in every state; clearing the last fitted size makes the next paint fit
        /// from this font's size.
        /// </summary>
        public void SetButtonFont(Font font)
        {
            lastFittedFontSize = 0f;
            // The chained assignment runs the setters right to left: DisabledFont, HoverFont and
            // DownFont first, and NormalFont last. That last one sets the displayed font, and each
            // of the four setters calls Refresh.
            NormalFont = DownFont = HoverFont = DisabledFont = font;
        }

        /// <summary>
        /// This class does not list ISupportInitialize itself, so the cast reaches the inherited
        /// PictureBox implementation and not these public methods.
        /// </summary>
        public void BeginInit()
        {
            ((ISupportInitialize)this).BeginInit();
        }

        /// <summary>
        /// Forwards to the inherited ISupportInitialize.EndInit, as BeginInit does.
        /// </summary>
        public void EndInit()
        {
            ((ISupportInitialize)this).EndInit();
        }


        #region PRIVATE MEMBERS
        #region PICTUREBOX EQUIVALENT MEMBERS
        /// <summary>
        /// These reach the PictureBox Image, which base.OnPaint draws beneath the strips. Only the
        /// private image properties assign them.
        /// </summary>
        Image hoverImage;
        Image downImage;
        Image normalImage;
        Image disabledImage;
        #endregion

        #region TEXT SIZE COLOR and FONT
        Color normalForeColor;
        Color downForeColor;
        Color hoverForeColor;
        Color disabledForeColor;

        Font normalFont;
        Font downFont;
        Font hoverFont;
        Font disabledFont;
        #endregion

        #region FOR INTERNAL LOGIC
        /// <summary>
        /// Set by OnMouseMove and cleared only by OnMouseLeave; it decides between the hover look
        /// and the normal look on release and on re-enable.
        /// </summary>
        bool isMouseOver;
        /// <summary>
        /// Set by a left press and cleared by every OnMouseUp call, including the internal ones
        /// from OnMouseDown and OnLostFocus.
        /// </summary>
        bool isMouseDown;
        bool isDefault;
        /// <summary>
        /// Set by a non-left press and cleared by OnMouseUp. While it is set, a press does not show
        /// the pressed look and OnClick raises RightClick.
        /// </summary>
        bool isOtherButtonDown;

        int downShiftToRight;

        int downShiftToBottom;
        #endregion

        #region LOCATION and SIZE OF TEXT and ICON
        float textTop;
        bool useTextTop;

        float textLeft;
        bool useTextLeft;


        /// <summary>
        /// The icon OnPaint draws; when it is null, no icon is drawn.
        /// </summary>
        Image currentIcon;
        #endregion
        #endregion

        Image disabledIcon;
        Image downIcon;

        Image hoverIcon;
        Image normalIcon;

        float iconLeft;
        float iconTop;

        bool useIconLeft;
        bool useIconTop;

        /// <summary>
        /// The size font fitting steps down from. It is recaptured whenever Font.Size no longer
        /// equals lastFittedFontSize, for example after a state change assigns another font.
        /// </summary>
        float originalFontSize;
        /// <summary>
        /// The size left by the last fit. Zero means no fit yet, so the next paint takes the
        /// current font size as the baseline.
        /// </summary>
        float lastFittedFontSize;
        bool decreaseFontSizeAccordingToContent;
        float minimumFontSize;

        Image leftImage;
        Image middleImage;
        Image rightImage;

        bool imageContainsDisableImage;
        /// <summary>
        /// Its numeric value is the frame index into the strips: Normal 0, Down 1, Hover 2,
        /// Disabled 3.
        /// </summary>
        MouseState mouseState;
        bool threePartImage;

        /// <summary>
        /// Starts with all mouse flags clear, no press shift, font fitting on with a floor of 7,
        /// three frames per strip, three-part drawing and the normal state. It turns on double
        /// buffering so the background, strip, icon and text layers are composed in a buffer before
        /// reaching the screen.
        /// </summary>
        public cMultiResButton()
        {
            isMouseOver = false;
            isMouseDown = false;
            isDefault = false;
            isOtherButtonDown = false;

            downShiftToRight = 0;
            downShiftToBottom = 0;

            originalFontSize = 0f;
            lastFittedFontSize = 0f;

            decreaseFontSizeAccordingToContent = true;
            minimumFontSize = 7;

            imageContainsDisableImage = false;
            mouseState = MouseState.Normal;

            threePartImage = true;


            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Copies the source into a new Bitmap, clones the rectangle c from it in the same pixel
        /// format, and disposes the intermediate copy. The clone is returned and the caller owns
        /// and disposes it. Example: a 90-pixel strip with 3 frames and Hover (index 2) asks for x
        /// 60, width 30.
        /// </summary>
        private static Image CropImage(Image b, Rectangle c)
        {
            Bitmap d = new Bitmap(b);
            Bitmap e = d.Clone(c, d.PixelFormat); 
            d.Dispose();
            Image img = e;

            return img;
        }
        /// <summary>
        /// Paints in layers: the base PictureBox content, then the strip frame for mouseState, then
        /// currentIcon, then Text in ForeColor. The three-part mode draws the left frame, fills the
        /// middle span and places the right frame at the edge; the single mode clears to BackColor
        /// and fills the whole width with the middle frame. At runtime the text can be refitted by
        /// shrinking Font, and the result is kept in lastFittedFontSize so later paints reuse it.
        /// The text is shifted by the down offsets while pressed.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            // Grid-fitted ClearType hinting is applied to the text drawn later in this method.
            pe.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            // The base paints the background and the PictureBox Image first, so the strip frames
            // drawn next cover them.
            base.OnPaint(pe);
            if (threePartImage)
            {
                // The face is drawn only when all three strips are set; if any is null, only the
                // base content, icon and text appear.
                if ((leftImage != null && middleImage != null && rightImage != null))
                {
                    ImageAttributes imageAttributes = new ImageAttributes();
                    imageAttributes.SetWrapMode(System.Drawing.Drawing2D.WrapMode.Tile);

                    // The frame count per strip: 3 normally, 4 when a disabled frame is included.
                    int Divider = 3;
                    if (imageContainsDisableImage)
                        Divider = 4;
                    // Example: a 100-pixel strip divided by 3 gives 33-pixel frames, and the last
                    // column is never drawn.
                    int leftImageWidth = leftImage.Width / Divider;//maybe image is not divided to equal number of parts and some extra part is left 
                    int rightImageWidth = rightImage.Width / Divider;
                    int middleImageWidth = middleImage.Width / Divider;

                    // Width left for the middle part. Example: Width 120 with 10-pixel end frames
                    // leaves 100.
                    int distanceBetweenRightSideAndMiddleImageToFillWithImage = (this.Width - (leftImageWidth + rightImageWidth));

                    int index = (int)mouseState;
                    // Without a disabled frame, the Disabled state (3) would point past the last
                    // frame, so frame 0 is used instead.
                    if (mouseState == MouseState.Disabled && imageContainsDisableImage == false)
                        index = 0;
                    // Source x offsets of the current frame. Example: Hover (2) with 10-pixel left
                    // frames starts at x 20.
                    int leftSideLeftPosition = index * leftImageWidth;
                    int middleLeftPosition = ((index) * middleImageWidth);
                    int rightSideLeftPosition = (index) * rightImageWidth;

                    // Only the current middle frame is copied out, and it is disposed once drawn.
                    Image middleImageCropared = CropImage(middleImage, new Rectangle(middleLeftPosition, 0, middleImageWidth, middleImage.Height));



                    // The ends are drawn at their frame width and full strip height without
                    // vertical scaling, and the right end starts at left width plus middle span,
                    // flush with the right edge.
                    pe.Graphics.DrawImage(leftImage, new Rectangle(0, 0, leftImageWidth, leftImage.Height), leftSideLeftPosition, 0, leftImageWidth, leftImage.Height, GraphicsUnit.Pixel);
                    // The middle frame is drawn into the span between the ends with a tiling wrap
                    // mode.
                    pe.Graphics.DrawImage(middleImageCropared, new Rectangle(leftImageWidth, 0, distanceBetweenRightSideAndMiddleImageToFillWithImage, middleImage.Height), middleLeftPosition, 0, middleImageWidth, middleImage.Height, GraphicsUnit.Pixel, imageAttributes);
                    pe.Graphics.DrawImage(rightImage, new Rectangle(leftImageWidth + distanceBetweenRightSideAndMiddleImageToFillWithImage, 0, rightImageWidth, rightImage.Height), rightSideLeftPosition, 0, rightImageWidth, rightImage.Height, GraphicsUnit.Pixel);
                    middleImageCropared.Dispose();
                }
            }
            else
            {
                if (middleImage != null)
                {
                    // Clearing erases what base.OnPaint drew, including the PictureBox Image, so
                    // in this mode only the middle frame, icon and text show.
                    pe.Graphics.Clear(BackColor);

                    ImageAttributes imageAttributes = new ImageAttributes();
                    imageAttributes.SetWrapMode(System.Drawing.Drawing2D.WrapMode.Tile);

                    int Divider = 3;
                    if (imageContainsDisableImage)
                        Divider = 4;
                    // With no end caps, the middle frame covers the full control width.
                    int distanceBetweenRightSideAndMiddleImageToFillWithImage = this.Width;
                    int middleImageWidth = middleImage.Width / Divider;

                    // Uses the same frame selection as the three-part path, including frame 0 for
                    // Disabled without a disabled frame.
                    int index = (int)mouseState;
                    if (mouseState == MouseState.Disabled && imageContainsDisableImage == false)
                        index = 0;
                    int middleLeftPosition = ((index) * middleImageWidth);

                    Image middleImageCropared = CropImage(middleImage, new Rectangle(middleLeftPosition, 0, middleImageWidth, middleImage.Height));
                    pe.Graphics.DrawImage(middleImageCropared, new Rectangle(0, 0, distanceBetweenRightSideAndMiddleImageToFillWithImage, middleImage.Height), middleLeftPosition, 0, middleImageWidth, middleImage.Height, GraphicsUnit.Pixel, imageAttributes);
                    middleImageCropared.Dispose();

                }
            }

            // The icon is drawn at its own pixel size, after the face and before the text, so text
            // overlaps it.
            if (pe != null && currentIcon != null)
            {
                //draws the icon at the user defined location, otherwise centered
                PointF IconLocation = new PointF();

                if (useIconTop)
                {
                    IconLocation.Y = iconTop;
                }
                else
                {
                    // Integer division when centering. Example: Height 25 and a 16-pixel icon give
                    // 12 - 8 = 4.
                    IconLocation.Y = (this.Height/2) - (currentIcon.Height/2);
                }

                if (useIconLeft)
                {
                    IconLocation.X = iconLeft;
                }
                else
                {
                    IconLocation.X = (this.Width / 2) - (currentIcon.Width / 2);
                }

                pe.Graphics.DrawImage(currentIcon, new RectangleF(IconLocation.X, IconLocation.Y, (float)currentIcon.Width, (float)currentIcon.Height));
            }


            // The text is skipped when it is null or empty or when no font is available.
            if (!string.IsNullOrEmpty(Text) && pe != null && Font != null)
            {
                //draws the text at the user defined location, otherwise centered
                SolidBrush textBrush = new SolidBrush(ForeColor);
                // This measurement is used for centering unless fitting below replaces it.
                SizeF sizeOfStringInCurrentFont = pe.Graphics.MeasureString(Text, Font);
                {
                    PointF textLocation = new PointF();

                    // Fitting runs only at runtime; in the designer the text is measured and
                    // placed at the current font.
                    if (!DesignMode)
                    {

                        if (decreaseFontSizeAccordingToContent)
                        {
                            // The width the text must fit: the full control width, less TextLeft
                            // when the text position is fixed.
                            float MaxWidth = this.Width;
                            if (useTextLeft)
                            {
                                MaxWidth = MaxWidth - textLeft;
                            }

                            // A probe font at the minimum size decides between stepping down and
                            // jumping straight to the minimum.
                            Font fontOfStringWithResizedUserDefinedSize = new Font(Font.FontFamily, minimumFontSize, Font.Style, Font.Unit);

                            sizeOfStringInCurrentFont = pe.Graphics.MeasureString(Text, fontOfStringWithResizedUserDefinedSize);
                            // If the text fits at the minimum size, the loop below looks for the
                            // largest size that fits by whole steps.
                            if (sizeOfStringInCurrentFont.Width <= MaxWidth)
                            {
                                sizeOfStringInCurrentFont = pe.Graphics.MeasureString(Text, Font);

                                // A font size that differs from the last fitted one means another
                                // code path set the font, so that size becomes the new baseline.
                                if (Font.Size != lastFittedFontSize)
                                {
                                    originalFontSize = Font.Size;
                                }
                                // Example: baseline 12, limit 100, and text widths of 130 at 12,
                                // 118 at 11, 105 at 10 and 95 at 9. The loop ends with a size-9
                                // font.
                                float newFontSize = originalFontSize;
                                // The loop runs only while the text measured at the current font
                                // overflows; a font that already fits is kept as it is.
                                while (sizeOfStringInCurrentFont.Width > MaxWidth)
                                {
                                    newFontSize -= 1;
                                    // Stepping stops before reaching 1, so the font never goes
                                    // below 2 through this loop.
                                    if (newFontSize <= 1)
                                    {
                                        break;
                                    }

                                    Font = new Font(Font.FontFamily, newFontSize, Font.Style, Font.Unit);
                                    sizeOfStringInCurrentFont = pe.Graphics.MeasureString(Text, Font);
                                }

                            }
                            else
                            {
                                // The text is too wide even at the minimum, so the probe font is
                                // used and the text may still overflow.
                                Font = fontOfStringWithResizedUserDefinedSize;
                            }
                            // Recording the result lets the next paint recognise its own font and
                            // keep the same baseline.
                            lastFittedFontSize = Font.Size;
                        }
                    }
                    if (useTextTop)
                    {
                        textLocation.Y = textTop;
                    }
                    else
                    {
                        // Centered from the last measurement. Example: Height 31 gives 15 by
                        // integer division, and text 14.5 high gives 15 - 7.25 = 7.75.
                        textLocation.Y = (this.Height) / 2 - sizeOfStringInCurrentFont.Height / 2;

                    }
                    if (useTextLeft)
                    {
                        textLocation.X = textLeft;
                    }
                    else
                    {
                        // Example: Width 100 and text 40 wide give X 30, and a down shift of 1
                        // moves it to 31.
                        textLocation.X = (this.Width) / 2 - sizeOfStringInCurrentFont.Width / 2;
                    }

                    //to apply mouse state shift on the text
                    if (isMouseDown)
                    {
                        textLocation.X = textLocation.X + downShiftToRight;
                        textLocation.Y = textLocation.Y + downShiftToBottom;
                    }


                    // ForeColor here is whatever the last state handler assigned.
                    pe.Graphics.DrawString(Text, Font, textBrush, textLocation);
                }
            }
        }

        /// <summary>
        /// Marks the pointer as over the control and applies the pressed look if the left button is
        /// held, otherwise the hover look. The image, font and icon fall back to the normal values
        /// when the hover or down values are null. The handler runs on every move, so it also
        /// restores hover styling after a release.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            isMouseOver = true;

            if (isMouseDown)
            {
                if (!downForeColor.IsEmpty)
                    base.ForeColor = downForeColor;
                else
                    base.ForeColor = normalForeColor;

                if (downFont != null)
                {
                    Font = downFont;
                }
                else
                {
                    Font = normalFont;
                }

                // The image and icon are only reassigned when they differ, to avoid setting the
                // same value again on every move.
                if (downImage != null && Image != downImage)
                    Image = downImage;

                mouseState = MouseState.Down;
                if (downIcon != null && currentIcon != downIcon)
                {
                    currentIcon = downIcon;
                }

            }
            else
            {
                if (!hoverForeColor.IsEmpty)
                    base.ForeColor = hoverForeColor;
                else
                    base.ForeColor = normalForeColor;

                if (hoverFont != null)
                {
                    Font = hoverFont;
                }
                else
                {
                    Font = normalFont;
                }

                // With no hover image, the normal image is shown, which may be null and leave no
                // PictureBox image.
                if (hoverImage != null)
                    Image = hoverImage;
                else
                    Image = normalImage;

                mouseState = MouseState.Hover;
                if (hoverIcon != null)
                {
                    currentIcon = hoverIcon;
                }
                else
                    currentIcon = normalIcon;
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// A non-left press only sets isOtherButtonDown and raises MouseDown. A left press first
        /// resets through OnMouseUp(null), then marks the control pressed and applies the down
        /// color, font, image and icon. While isOtherButtonDown is still set from an earlier
        /// non-left press, a left press gets no pressed styling.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e != null)
            {
                if (e.Button != System.Windows.Forms.MouseButtons.Left)
                {
                    isOtherButtonDown = true;
                }
            }

            if (!isOtherButtonDown)
            {
                // Resets the flags and state styling without raising MouseUp, because a null
                // argument skips the base handler.
                OnMouseUp(null);
                
                // Set after the reset, since OnMouseUp clears isMouseDown.
                isMouseDown = true;

                if (!downForeColor.IsEmpty)
                    base.ForeColor = downForeColor;
                else
                    base.ForeColor = normalForeColor;

                if (downFont != null)
                {
                    Font = downFont;
                }
                else
                {
                    Font = normalFont;
                }

                if (downImage != null)
                    Image = downImage;

                mouseState = MouseState.Down;
                if (downIcon != null)
                {
                    currentIcon = downIcon;
                }

            }


            base.OnMouseDown(e);
        }

        /// <summary>
        /// Clears both press flags, then restores the look by state: disabled styling if not
        /// enabled, hover styling if the pointer is over the control, otherwise normal. It is also
        /// called with null from OnMouseDown and OnLostFocus to drop the pressed look without
        /// raising MouseUp.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            isMouseDown = false;
            isOtherButtonDown = false;
            
            if (Enabled)
            {

                if (isMouseOver)
                {
                    if (!hoverForeColor.IsEmpty)
                        base.ForeColor = hoverForeColor;
                    else
                        base.ForeColor = normalForeColor;

                    if (hoverFont != null)
                    {
                        Font = hoverFont;
                    }
                    else
                    {
                        Font = normalFont;
                    }

                    if (hoverImage != null)
                        Image = hoverImage;
                    else
                        Image = normalImage;

                    mouseState = MouseState.Hover;
                    if (hoverIcon != null)
                    {
                        currentIcon = hoverIcon;
                    }
                    else
                        currentIcon = normalIcon;
                }
                else
                {

                    // Here the image and icon are set to the normal values even when those are
                    // null, which leaves no image or icon.
                    base.ForeColor = normalForeColor;

                    if (normalFont != null)
                    {
                        Font = normalFont;
                    }

                    Image = normalImage;

                    mouseState = MouseState.Normal;
                    currentIcon = normalIcon;

                }

            }
            else
            {
                // Disabled styling falls back to the normal color, font, image and icon when the
                // disabled values are unset.
                if(!disabledForeColor.IsEmpty)
                base.ForeColor = disabledForeColor;
                else
                    base.ForeColor = normalForeColor;

                if (disabledFont != null)
                {
                    Font = disabledFont;
                }
                else
                {
                    Font = normalFont;
                }

                if (disabledImage != null)
                    Image = disabledImage;
                else
                    Image = normalImage;

                mouseState = MouseState.Disabled;
                if (disabledIcon != null)
                {
                    currentIcon = disabledIcon;
                }
                else
                {
						currentIcon = normalIcon;
                }
            }
            // The base handler runs only for a real release; the argument is null when this is
            // called internally from OnMouseDown or OnLostFocus.
            if (e != null)
                base.OnMouseUp(e);
        }

        /// <summary>
        /// Resets to the normal look and the Normal state, and clears isMouseOver without checking
        /// Enabled or isMouseDown. The normal font, color, image and icon are assigned directly
        /// even when null or Empty.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            isMouseOver = false;
            Font = normalFont;
            ForeColor = normalForeColor;
            Image = normalImage;
            mouseState = MouseState.Normal;
            currentIcon = normalIcon;

            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Repaints before raising TextChanged so the new text, and any refitted font, shows at
        /// once.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            this.Refresh();
            base.OnTextChanged(e);
        }

        /// <summary>
        /// Passes the click to the base, raising Click, only when the last press used the left
        /// button. After a non-left press it raises RightClick instead, if anything is subscribed.
        /// </summary>
        protected override void OnClick(System.EventArgs e)
        {
            if (!isOtherButtonDown)
            {
                    base.OnClick(e);
                    
                return;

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
        /// Losing focus runs the release logic with a null argument, so the pressed look is dropped
        /// without a MouseUp event.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            OnMouseUp(null);
            base.OnLostFocus(e);
        }

        /// <summary>
        /// Signature of the RightClick event, matching EventHandler.
        /// </summary>
        public delegate void delRightClick(object sender, EventArgs e);

        /// <summary>
        /// The numeric values are the frame positions OnPaint reads from each strip, so their order
        /// must match the order of the frames in the images.
        /// </summary>
        private enum MouseState
        {
            Normal = 0,
            Down = 1,
            Hover = 2,
            Disabled = 3
        }
    }
}
