/*
 * A PictureBox that acts as an image-based radio button. It swaps its displayed image, fore color
 * and font among normal, hover, down and disabled sets as the mouse, keyboard, focus and Enabled
 * state change. It draws its Text centered on top and can shrink the font until the text fits the
 * width. Selecting a button by left click, Space, Enter or Checked = true runs
 * SetRadioButtonGroup, which unchecks every sibling cRadioButton with the same GroupName, resets
 * their look and height, and shows this one in the down look at DownHeight. While checked, the
 * mouse and focus handlers keep the down look instead of tracking hover, and a press with any
 * button other than the left raises RightClick instead of selecting.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Permissions;


namespace System.Windows.Forms
{
	/// <summary>
	/// Implementing IButtonControl gives a form the DialogResult, NotifyDefault and PerformClick
	/// members to call on this control.
	/// </summary>
	public class cRadioButton : PictureBox, IButtonControl
	{
      #region Fields
      private DialogResult m_dialogResult;
      private Image _hoverImage;
      private Image _downImage;
      private Image _normalImage;
      private Image _disabledImage;
      /// <summary>
      /// The look is chosen from these flags: pressed wins over hover, hover over normal, and the
      /// Enabled setter lets disabled override both.
      /// </summary>
      private bool m_isMouseOver;
      private bool m_isMouseDown;
      private bool m_isButtonDefault;
      /// <summary>
      /// Set by a Space key-down, so a later Space, Escape or Tab key-up is acted on only after a
      /// Space press that began on this button.
      /// </summary>
      private bool m_ifKeyDown;
      /// <summary>
      /// Compared with == against siblings' names, so buttons that all leave GroupName null form
      /// one group.
      /// </summary>
      private string m_group;
      /// <summary>
      /// Backing value of Checked; while true, the mouse handlers keep or skip the down look
      /// instead of tracking hover.
      /// </summary>
      private bool m_selectedToggle;
      /// <summary>
      /// True only while SetRadioButtonGroup runs; a Checked = true that arrives then only stores
      /// the value and does not start a second pass.
      /// </summary>
      private bool m_groupFlag;
      private Color _normalForeColor;
      private Color _downForeColor;
      private Color _hoverForeColor;
      private Color _disabledForeColor;
      private Font _normalFont;
      private Font _downFont;
      private Font _hoverFont;
      private Font _disabledFont;
      /// <summary>
      /// Applied only by SetRadioButtonGroup; siblings receive the selecting button's
      /// normal_Height, not their own.
      /// </summary>
      private int normal_Height;
      private int down_Height;
      /// <summary>
      /// Set by any non-left press and cleared at mouse up; while set, OnClick raises RightClick
      /// instead of selecting.
      /// </summary>
      private bool m_allowRightClick;
      /// <summary>
      /// Size the shrink loop counts down from: the last font size that was set from outside the
      /// shrink code.
      /// </summary>
      private float m_currentFontSize;
      /// <summary>
      /// Size left by the previous shrink; if Font.Size differs from it at paint time, the font was
      /// changed elsewhere in between.
      /// </summary>
      private float m_defFontSize;
      private bool m_autoShrink;
      private float m_minFontSize;
      #endregion

      #region Constructor
      public cRadioButton()
      {
         m_isMouseOver = false;
         m_isMouseDown = false;
         m_isButtonDefault = false;
         m_ifKeyDown = false;
         m_selectedToggle = false;
         m_groupFlag = false;
         m_allowRightClick = false;
         m_currentFontSize = 0.0f;
         m_defFontSize = 0.0f;
         m_autoShrink = true;
         m_minFontSize = 7;

         // Both heights start at the control's height at construction, so selection changes no
         // heights until NormalHeight or DownHeight is set.
         normal_Height = this.Height;
         down_Height = this.Height;
         // Double buffering keeps repaints smooth, since every state change swaps the image and
         // redraws the text.
         this.DoubleBuffered = true;
         this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
      }
      #endregion
      #region Events
      /// <summary>
      /// Raised from OnClick, with the click's EventArgs, when the press that led to the click was
      /// not a left press.
      /// </summary>
      public event delRightClick RightClick;
      #endregion

      #region Property
      //Image Property
      #region HoverImage

      [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
      Category("Appearance")]
      public Image HoverImage
      {
         get
         {
            return _hoverImage;
         }
         set
         {
            _hoverImage = value;
            // The new image is shown at once only while the pointer is over the button; otherwise
            // it waits for the next mouse move.
            if (m_isMouseOver == true)
               base.Image = value;
            Refresh();
         }
      }

      #endregion
      #region DownImage

      [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
      Category("Appearance")]
      public Image DownImage
      {
         get
         {
            return _downImage;
         }
         set
         {
            _downImage = value;
            // Shown at once only while a press is in progress.
            if (m_isMouseDown == true)
               base.Image = value;
            Refresh();
         }
      }

      #endregion
      #region NormalImage

      [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
      Category("Appearance"),
      Browsable(true)]
      public Image NormalImage
      {
         get
         {
            return _normalImage;
         }
         set
         {
            _normalImage = value;
            // Shown at once only in the resting, enabled state.
            if (m_isMouseOver == false && m_isMouseDown == false && Enabled == true)
               base.Image = value;
            Refresh();
         }
      }

      #endregion
      #region DisabledImage

      [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
      Category("Appearance"),
      Browsable(true)]
      public Image DisabledImage
      {
         get
         {
            return _disabledImage;
         }
         set
         {
            _disabledImage = value;
            // Shown at once only if the button is already disabled.
            if (Enabled == false)
               base.Image = value;
            Refresh();
         }
      }

      #endregion
      //governing Text Properties
      #region Text

      [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
      Category("Appearance"),
      Browsable(true)]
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

      #endregion
      #region NormalForeColor

      [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
      Category("Appearance"),
      Browsable(true)]
      public Color NormalForeColor
      {
         get
         {
            return _normalForeColor;
         }
         set
         {
            _normalForeColor = value;
            // Written to base.ForeColor whatever the state, so setting it while hovering or
            // pressed shows the normal color until the next state change.
            base.ForeColor = value;
            Refresh();
         }
      }

      #endregion
      #region DownForeColor

      [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
      Category("Appearance"),
      Browsable(true)]
      public Color DownForeColor
      {
         get
         {
            return _downForeColor;
         }
         set
         {
            // Only stored; the down, hover and disabled colors take effect at the next state
            // change that applies them.
            _downForeColor = value;
            Refresh();
         }
      }

      #endregion
      #region HoverForeColor

      [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
      Category("Appearance"),
      Browsable(true)]
      public Color HoverForeColor
      {
         get
         {
            return _hoverForeColor;
         }
         set
         {
            _hoverForeColor = value;
            Refresh();
         }
      }

      #endregion
      #region DisabledForeColor

      [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
      Category("Appearance"),
      Browsable(true)]
      public Color DisabledForeColor
      {
         get
         {
            return _disabledForeColor;
         }
         set
         {
            _disabledForeColor = value;
            Refresh();
         }
      }

		#endregion
		#region Font

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Category("Appearance"),
		Browsable(true)]
		public override Font Font
		{
			get
			{
				return base.Font;
			}
			set
			{
				base.Font = value;
				// A Font assignment replaces NormalFont, except when it applies the down, hover or
				// disabled font.
				if (value != _downFont && value != _hoverFont && value != _disabledFont)
					NormalFont = base.Font;
				Refresh();
			}
		}

		#endregion
		//Font Property
		#region NormalFont

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Category("Appearance"),
		Browsable(true)]
		public Font NormalFont
		{
			get
			{
				return _normalFont;
			}
			set
			{
				// Only stored; the current Font switches to it on mouse leave, mouse up, re-enable
				// or a sibling's selection.
				_normalFont = value;
				Refresh();
			}
		}

		#endregion
		#region DownFont

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Category("Appearance"),
		Browsable(true)]
		public Font DownFont
      {
        get
        {
          return _downFont;
        }
        set
        {
          _downFont = value;
          Refresh();
        }
      }

		#endregion
		#region HoverFont

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Category("Appearance"),
		Browsable(true)]
		public Font HoverFont
		{
			get
			{
				return _hoverFont;
			}
			set
			{
				_hoverFont = value;
				Refresh();
			}
		}

		#endregion
		#region DisabledFont

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Category("Appearance"),
		Browsable(true)]
		public Font DisabledFont
		{
			get
			{
				return _disabledFont;
			}
			set
			{
				_disabledFont = value;
				Refresh();
			}
		}

		#endregion
		//Size management Property
		#region NormalHeight

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Browsable(true),
		Category("Appearance")]
		public int NormalHeight
		{
			get
			{
				return normal_Height;
			}
			set
			{
				// Takes effect at the next group selection; the control is not resized here.
				normal_Height = value;
			}
		}

		#endregion
		#region DownHeight

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Browsable(true),
		Category("Appearance")]
		public int DownHeight
		{
			get
			{
				return down_Height;
			}
			set
			{
				down_Height = value;
			}
		}

		#endregion
		//Behavior Property
		#region Enabled

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Browsable(true),
		Category("Appearance")]
		public new bool Enabled
		{
			get
			{
            return base.Enabled;
			}
			set
			{
            // This property hides Control.Enabled, so code that sets Enabled through a Control or
            // PictureBox reference changes base.Enabled without the look changes below.
            base.Enabled = value;
				if (Enabled == false)
				{
					// Disabling clears the pointer flags, so the next time Enabled is set to true
					// the normal look is chosen, not a stale hover or pressed one.
					m_isMouseDown = false;
					m_isMouseOver = false;

					base.ForeColor = _disabledForeColor;
					if (_disabledFont != null)
						Font = _disabledFont;
					if (_disabledImage != null)
						base.Image = _disabledImage;
				} // end of if 'Enabled == false'
				else
				{
					if (m_isMouseDown == true)
					{
						base.ForeColor = _downForeColor;
						if (_downFont != null)
							Font = _downFont;
						if (_downImage != null && Image != _downImage)
							base.Image = _downImage;
					} // end of if 'm_isMouseDown == true'
					else if (m_isMouseOver == true)
					{
						base.ForeColor = _hoverForeColor;
						if (_hoverFont != null)
							Font = _hoverFont;
						if (_hoverImage != null)
							base.Image = _hoverImage;
						else
							Image = _normalImage;
					} // end of else if 'm_isMouseOver == true'
					else
					{
						base.ForeColor = _normalForeColor;
						if (_normalFont != null)
							Font = _normalFont;
						if (_normalImage != null)
							base.Image = _normalImage;
					} // end of else if 'm_isMouseDown == false && m_isMouseOver == false'
				} // end of else if 'Enable == false'
			} // end of set accessor
        } // end of property Enabled
        #endregion

        #region Image

        /// <summary>
        /// Hidden from the designer and from serialization, so the shown image comes from the state
        /// image properties rather than being saved on its own.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)]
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
        #endregion
        #region BackgroundImageLayout

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)]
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
        #endregion
        #region BackgroundImage

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)]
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
        #endregion
        #region WaitOnload

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)]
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

      #endregion
      //Radio Button management Property
      #region GroupName

      [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
      Browsable(true),
      Category("Design")]
      public string GroupName
      {
         get
         {
            return m_group;
         }
         set
         {
            // Changing the name does not regroup anything; it counts at the next selection.
            m_group = value;
         }
      }

      #endregion
      #region Checked

      [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
      Browsable(true),
      Category("Appearance")]
      public bool Checked
      {
         get
         {
            return m_selectedToggle;
         }
         set
         {
            // With no Parent, SetRadioButtonGroup does nothing, so Checked = true then only stores
            // the flag, with no down look and no sibling unchecking.
            m_selectedToggle = value;
            if (m_selectedToggle == true)
            {
               if (m_groupFlag == false)
                  SetRadioButtonGroup();
            }
            else
            {
               // Unchecking clears only the pressed flag; the look is reset by the newly selected
               // sibling's SetRadioButtonGroup, not here.
               m_isMouseDown = false;
            }
         }
      }

      #endregion
      //Hidden Property
      #region SizeMode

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

		#endregion
		#region BorderStyle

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

		#endregion
		#region IButtonControl interface implementation members
		#region DialogResult

		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		public DialogResult DialogResult
		{
			[SecurityPermission(SecurityAction.LinkDemand, Flags =SecurityPermissionFlag.UnmanagedCode)]
			get
			{
				return m_dialogResult;
			}
			[SecurityPermission(SecurityAction.LinkDemand, Flags =SecurityPermissionFlag.UnmanagedCode)]
			set
			{
				m_dialogResult = value;
			}
		}

		#endregion
		#region NotifyDefault

		public void NotifyDefault(bool value)
		{
			m_isButtonDefault = value;
		}

		#endregion
		#region PerformClick

		public void PerformClick()
		{
			// This calls the OnClick override. A programmatic click, Space or Enter, selects the
			// button in its group and raises Click.
			OnClick(EventArgs.Empty);
		}

		public void ApplyResources()
		{
			Refresh();
		}

		#endregion
		#endregion
		#endregion
		#region Font Increase and Decrease

		#region DecreaseFontSizeAccordingToContent

		[Description("if this property is true then the control will resize the font to accomondate the content by default it's value is set to true")]
		public bool DecreaseFontSizeAccordingToContent
		{
			get
			{
				return m_autoShrink;
			}
			set
			{

				m_autoShrink = value;
			}

		}

		#endregion
		[Description("Minimum font size beyond which font will not reduce when DecreaseFontSizeAccordingToContent is true. This should be less then the main font size. it is upto the user to check this. Unit of this font is same as the unit of main font.")]
		#region MinimumFontSize

		public float MinimumFontSize
		{
			get
			{
				return m_minFontSize;
			}
			set
			{
				// Values below 1 are clamped, so 0.5 becomes 1; there is no check against the
				// current Font size.
				if (value < 1)
					m_minFontSize = 1;
				else
					m_minFontSize = value;
			}
		}

		#endregion
		#endregion
		#region Overridden Methods
		#region OnClick

		protected override void OnClick(EventArgs e)
		{
			// A click that follows a non-left press raises RightClick and skips both selection and
			// the base Click event.
			if (m_allowRightClick == false)
			{
				// An already checked button skips regrouping but still raises Click.
				if (m_selectedToggle == false)
					SetRadioButtonGroup();

				base.OnClick(e);
			}
			else
			{
				if (RightClick != null)
					RightClick(this, e);
			}
		}

		#endregion
		#region OnMouseMove

		protected override void OnMouseMove(MouseEventArgs e)
		{

			// Unchecked: marks hover and shows the down look if a press is in progress, else the
			// hover look. Checked: the down look is reapplied on every move.
			if (m_selectedToggle == false)
			{
				m_isMouseOver = true;
				if (m_isMouseDown == true)
				{
					base.ForeColor = _downForeColor;
					if (_downFont != null)
						Font = _downFont;
					// The image is compared first so the same image is not reassigned on every
					// move.
					if (_downImage != null && Image != _downImage)
						base.Image = _downImage;
				}
				else
				{
					base.ForeColor = _hoverForeColor;
					if (_hoverFont != null)
						Font = _hoverFont;
					if (_hoverImage != null)
						base.Image = _hoverImage;
					else
						Image = _normalImage;
				}
			}

			else
			{
				base.ForeColor = _downForeColor;
				if (_downFont != null)
					Font = _downFont;
				if (_downImage != null && Image != _downImage)
					base.Image = _downImage;
			}


			base.OnMouseMove(e);
		}

		#endregion
		#region OnMouseLeave

		protected override void OnMouseLeave(EventArgs e)
		{

			if (m_selectedToggle == false)
			{
				// Restores the normal font, color and image directly, without the null checks used
				// elsewhere; m_isMouseDown is left as it is.
				m_isMouseOver = false;
				Font = _normalFont;
				ForeColor = _normalForeColor;
				Image = _normalImage;
			}
			else
			{
				base.ForeColor = _downForeColor;
				if (_downFont != null)
					Font = _downFont;
				if (_downImage != null && Image != _downImage)
					base.Image = _downImage;
			}


			base.OnMouseLeave(e);
		}

		#endregion
		#region OnMouseDown

		protected override void OnMouseDown(MouseEventArgs e)
		{

			// e is null when Space key-down calls this; the button test is then skipped and the
			// right-press flag keeps its value.
			if (e != null)
			{
				if (e.Button != MouseButtons.Left)
					m_allowRightClick = true;
			}

			// A checked button skips the rest, including the base MouseDown event.
			if (m_selectedToggle == false)
			{
				if (m_allowRightClick == false)
				{

					base.ForeColor = _downForeColor;
					if (_downFont != null)
						Font = _downFont;
					if (_downImage != null)
						base.Image = _downImage;

					// Asks for focus so the keyboard handling and OnLostFocus apply to this button
					// after a mouse press.
					Focus();
					m_isMouseDown = true;

					Refresh();
				}

				base.OnMouseDown(e);
			}
		}

		#endregion
		#region OnMouseUp

		protected override void OnMouseUp(MouseEventArgs e)
		{
			// Cleared whatever the checked state, since a right press on a checked button also
			// sets it.
			m_allowRightClick = false;
			// A checked button keeps its down look, and the base MouseUp event is not raised for
			// it.
			if (m_selectedToggle == false)
			{
				m_isMouseDown = false;
				// Picks the disabled, hover or normal look from the current flags; when called
				// with null from the keyboard or focus paths, MouseUp handlers receive null args.
				if (Enabled == false)
				{
					if (_disabledImage != null)
					{
						if (Image != _disabledImage)
							Image = _disabledImage;
					}
					base.ForeColor = _disabledForeColor;
					if (_disabledFont != null)
						Font = _disabledFont;
				}
				else
				{
					if (m_isMouseOver == true)
					{
						if (_hoverImage != null)
						{
							if (Image != _hoverImage)
								Image = _hoverImage;
						}
						base.ForeColor = _hoverForeColor;
						if (_hoverFont != null)
							Font = _hoverFont;
					}
					else
					{
						if (Image != _normalImage)
							Image = _normalImage;
						base.ForeColor = _normalForeColor;
						if (_normalFont != null)
							Font = _normalFont;
					}
				}

				Refresh();

				base.OnMouseUp(e);
			}
		}

		#endregion
		#region PreProcessMessage

		public override bool PreProcessMessage(ref Message msg)
		{

			//if keypress 
			if (msg.Msg == 0x101)
			{
				// Key-up (the existing comment's "keypress"): after a Space key-down here, Space
				// up releases the pressed look and then clicks, selecting the button; Escape or
				// Tab up releases the look without a click.
				if (m_ifKeyDown == true)
				{
					if (msg.WParam == (System.IntPtr)Keys.Space)
					{
						OnMouseUp(null);
						PerformClick();
					}
					else if (msg.WParam == (System.IntPtr)Keys.Escape || msg.WParam == (System.IntPtr)Keys.Tab)
					{
						m_ifKeyDown = false;
						OnMouseUp(null);
					}
				}
				// Space is consumed on both key-down and key-up, so it is not processed any
				// further.
				if (msg.WParam == (System.IntPtr)Keys.Space)
					return true;
			}

			//if keydown
			else if (msg.Msg == 0x100)
			{
				// Space key-down shows the pressed look through OnMouseDown(null); Enter clicks at
				// once on key-down, with no pressed look.
				if (msg.WParam == (System.IntPtr)Keys.Space)
				{
					m_ifKeyDown = true;
					OnMouseDown(null);
				}
				else if (msg.WParam == (System.IntPtr)Keys.Return)
				{
					PerformClick();
				}
				if (msg.WParam == (System.IntPtr)Keys.Space || msg.WParam == (System.IntPtr)Keys.Return)
					return true;
			}

			// All other keys and messages go through normal processing.
			return base.PreProcessMessage(ref msg);
		}

		#endregion
		#region OnLostFocus

		protected override void OnLostFocus(EventArgs e)
		{
			// Losing focus during a Space press cancels it and drops the pressed look; a checked
			// button keeps its down look.
			if (m_selectedToggle == false)
			{
				m_ifKeyDown = false;
				OnMouseUp(null);
			}
			base.OnLostFocus(e);
		}

		#endregion
		#region OnPaint

		protected override void OnPaint(PaintEventArgs pe)
		{
			// Set before any drawing so the text drawn below uses ClearType grid fitting.
			pe.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
			base.OnPaint(pe);

			if (!string.IsNullOrEmpty(Text) && pe != null && Font != null)
			{
				SolidBrush brush = new SolidBrush(ForeColor);
				SizeF textSize = pe.Graphics.MeasureString(Text, Font);

				// Shrinking never runs in the designer, so the design-time font size stays as set.
				if (!DesignMode)
				{
					if (DecreaseFontSizeAccordingToContent)
					{
						float origWidth = this.Width;

						// A trial font at the minimum size picks the path: if even that is wider
						// than the control, the minimum font is applied directly.
						Font font = new Font(Font.FontFamily, m_minFontSize, Font.Style, Font.Unit);
						textSize = pe.Graphics.MeasureString(Text, font);

						if (textSize.Width <= origWidth)
						{
							textSize = pe.Graphics.MeasureString(Text, Font);
							// A size that differs from the last shrink result means the font was
							// set from outside, so that size becomes the new starting point.
							if (Font.Size != m_defFontSize)
								m_currentFontSize = Font.Size;

							// Example: Font 12, minimum 7, Width 100, text 130 wide at 12. Size 7
							// fits, so the loop tries 11 (118), 10 (107) and 9 (96), then stops at
							// 9. m_defFontSize becomes 9, so the next paint keeps 12 as the
							// starting size.
							for (float currentFontSize = m_currentFontSize - 1; textSize.Width > origWidth; currentFontSize--)
							{
								// Size 1 is a hard floor: the loop ends there even if the text is
								// still too wide.
								if (currentFontSize <= 1)
									break;

								// Assigning base.Font bypasses this class's Font setter, so a
								// shrunken font never replaces NormalFont.
								base.Font = new Font(Font.FontFamily, currentFontSize, Font.Style, Font.Unit);
								textSize = pe.Graphics.MeasureString(Text, base.Font);
							}
						}
						else
						{
							base.Font = font;
						}
						// Recorded so the next paint can tell a size set by shrinking from one set
						// from outside.
						m_defFontSize = Font.Size;
					}
				}
				if (Image != null)
				{
					// Text is centered. Width / 2 and Height / 2 are integer divisions, so Width
					// 101 gives 50 before half the measured text width is subtracted.
					PointF point = new PointF(Width / 2 - textSize.Width / 2, Height / 2 - textSize.Height / 2);
					pe.Graphics.DrawString(Text, Font, brush, point);
				}
				else
				{
					PointF midPoint = new PointF(Width / 2 - textSize.Width / 2, Height / 2 - textSize.Height / 2);
					pe.Graphics.DrawString(Text, Font, brush, midPoint);
				}
			}
		}

		#endregion
		#region OnTextChanged

		protected override void OnTextChanged(EventArgs e)
		{
			// Repaints before raising the event, so the new text is measured and fitted right
			// away.
			Refresh();
			base.OnTextChanged(e);
		}

		#endregion
		#endregion

		#region Delegates And Constants

		#region delRightClick

		/// <summary>
		/// Signature of the RightClick event.
		/// </summary>
		public delegate void delRightClick(object sender, EventArgs e);

		#endregion

		#endregion
		#region Set Group Radio Button

		/// <summary>
		/// Set the radio buttons in the same group as selected/unselected
		/// </summary>
		private void SetRadioButtonGroup()
		{
			// With no parent, nothing changes: neither the siblings nor this button's look or
			// checked state.
			if (Parent != null)
			{
				object obj;
				cRadioButton tgrButton;
				try
				{
					// Marks the pass as in progress for the Checked setter.
					m_groupFlag = true;
					// Only direct children of the same parent are checked, so buttons in other
					// containers are unaffected even when their GroupName matches.
					foreach (Control ctrl in Parent.Controls)
					{
						obj = ctrl;

						if (obj is cRadioButton)
						{
							tgrButton = (cRadioButton)obj;
							if (tgrButton.GroupName == GroupName && tgrButton != this)
							{
								tgrButton.Checked = false;
								// Disabled siblings keep their current look, but every matching
								// sibling has its height reset.
								if (tgrButton.Enabled == true)
								{
									tgrButton.Image = tgrButton.NormalImage;
									// Siblings get this button's normal font and color, not their
									// own; through the sibling's Font setter that font also
									// becomes the sibling's NormalFont unless it equals one of its
									// state fonts.
									tgrButton.Font = _normalFont;
									tgrButton.ForeColor = _normalForeColor;
								}
								tgrButton.Height = normal_Height;
							}
						}
					}

					// This button is marked selected and given the down look only after all
					// siblings are cleared.
					m_selectedToggle = true;
					base.ForeColor = _downForeColor;
					if (_downFont != null)
						Font = _downFont;
					if (_downImage != null)
						Image = _downImage;

					Height = down_Height;

					m_groupFlag = false;
				}
				catch
				{
					// Any exception ends the pass and clears the flag so later selections can
					// still run; changes already made to siblings stay.
					m_groupFlag = false;
				}
			}
		}
		#endregion
	}
}
