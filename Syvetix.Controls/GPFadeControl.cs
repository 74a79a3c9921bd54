/*
 * Paints a user control's background as a linear gradient picked from its state: the normal
 * colours, or one of three ThreeColorGradient sets for mouse-over, selected, or both. Mouse enter
 * and leave update mouseOver, and a click updates isSelected. Every property setter invalidates,
 * so the next paint shows the change. In progress-bar mode, Value and Maximum set PercentToHide,
 * which shortens the filled rectangle. The borders are drawn over the fill, and the optional text
 * is drawn last in OnPaint.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Syvetix.Controls
{
	/// <summary>
	/// Panel painted with a colour fade in the Dynamics GP look. It can be a selectable,
	/// highlightable tile or, with UseAsProgressBar, a progress bar whose fade covers
	/// Value / Maximum of its width.
	/// </summary>
	public class GPFadeControl : UserControl
	{
		private ThreeColorGradient mograd = new ThreeColorGradient();
		private ThreeColorGradient selgrad = new ThreeColorGradient();
		private ThreeColorGradient selmograd = new ThreeColorGradient();
		private Color normalBackTop = Color.White;
		/// <summary>
		/// Left Empty, the fade has only two colours, because the middle colour is used only when
		/// it is not Empty.
		/// </summary>
		private Color normalBackMiddle = Color.Empty;
		private Color normalBackBottom = SystemColors.Control;
		private Color topborder = Color.Black;
		private Color botborder = Color.Black;
		private Color fadeColor = SystemColors.ControlText;
		private string fadeText = "";
		private ContentAlignment fadeTextAlign = ContentAlignment.MiddleLeft;
		/// <summary>
		/// Only the size is kept here; the family comes from the control's Font on each paint.
		/// </summary>
		private float fontSize = 12F;
		/// <summary>
		/// Also decides which side a progress fade shrinks: Vertical shortens the height, and every
		/// other mode shortens the width.
		/// </summary>
		private LinearGradientMode gradientMode = LinearGradientMode.Vertical;
		private bool allowBorder = true;
		private bool isSelected;
		private bool useAsProgressBar;
		private bool mouseOver;
		private decimal value;
		private decimal maximum;
		/// <summary>
		/// Kept within 0..100 by the PercentToHide setter.
		/// </summary>
		private decimal percentToHide;

		public GPFadeControl()
		{
			// The gradient spans ClientRectangle, so ResizeRedraw repaints it at every new size.
			// Double buffering keeps the frequent hover repaints from flickering.
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
		}

		#region Behaviour

		public bool AllowBorder { get { return allowBorder; } set { allowBorder = value; Invalidate(); } }
		public bool AllowHighlight { get; set; } = true;
		public bool AllowSelection { get; set; } = true;
		public bool AllowMultiSelection { get; set; }

		public bool IsSelected
		{
			get { return isSelected; }
			set { isSelected = value; Invalidate(); }
		}

		public bool UseAsProgressBar
		{
			get { return useAsProgressBar; }
			// Turning this off leaves PercentToHide at its last computed value, because
			// UpdateProgress only recalculates while it is on.
			set { useAsProgressBar = value; UpdateProgress(); }
		}

		public decimal Value
		{
			get { return value; }
			set { this.value = value; UpdateProgress(); }
		}

		public decimal Maximum
		{
			get { return maximum; }
			set { maximum = value; UpdateProgress(); }
		}

		/// <summary>
		/// Percentage of the width, from the right, left unpainted. A progress bar sets it from
		/// Value and Maximum.
		/// </summary>
		public decimal PercentToHide
		{
			get { return percentToHide; }
			// 150 becomes 100 and -5 becomes 0.
			set { percentToHide = Math.Max(0, Math.Min(100, value)); Invalidate(); }
		}

		public void Increment(int step)
		{
			// Goes through the Value setter, so the fade updates. Value is not capped at Maximum,
			// but a Value of 120 with a Maximum of 100 gives -20, which is clamped to 0.
			Value += step;
		}

		private void UpdateProgress()
		{
			// With Value 25 and Maximum 200, this gives 100 - 12.5 = 87.5, so 12.5% is painted. A
			// Maximum of 0 or less hides everything instead of dividing by zero.
			if (useAsProgressBar)
				PercentToHide = maximum <= 0 ? 100 : 100 - value * 100 / maximum;
			Invalidate();
		}

		#endregion

		#region Colours and text

		public Color NormalBackTop { get { return normalBackTop; } set { normalBackTop = value; Invalidate(); } }
		public Color NormalBackMiddle { get { return normalBackMiddle; } set { normalBackMiddle = value; Invalidate(); } }
		public Color NormalBackBottom { get { return normalBackBottom; } set { normalBackBottom = value; Invalidate(); } }

		/// <summary>
		/// Mouse-over fade.
		/// </summary>
		public ThreeColorGradient Mograd { get { return mograd; } set { mograd = value ?? new ThreeColorGradient(); Invalidate(); } }
		/// <summary>
		/// Selected fade.
		/// </summary>
		public ThreeColorGradient Selgrad { get { return selgrad; } set { selgrad = value ?? new ThreeColorGradient(); Invalidate(); } }
		/// <summary>
		/// Selected and mouse-over fade.
		/// </summary>
		public ThreeColorGradient Selmograd { get { return selmograd; } set { selmograd = value ?? new ThreeColorGradient(); Invalidate(); } }

		public Color HighlightedTopColor { get { return mograd.Top; } set { mograd.Top = value; Invalidate(); } }
		public Color HighlightedMiddleColor { get { return mograd.Middle; } set { mograd.Middle = value; Invalidate(); } }
		public Color HighlightedBottomColor { get { return mograd.Bottom; } set { mograd.Bottom = value; Invalidate(); } }
		public Color SelectedTopColor { get { return selgrad.Top; } set { selgrad.Top = value; Invalidate(); } }
		public Color SelectedMiddleColor { get { return selgrad.Middle; } set { selgrad.Middle = value; Invalidate(); } }
		public Color SelectedBottomColor { get { return selgrad.Bottom; } set { selgrad.Bottom = value; Invalidate(); } }

		public Color Topborder { get { return topborder; } set { topborder = value; Invalidate(); } }
		public Color Botborder { get { return botborder; } set { botborder = value; Invalidate(); } }

		public LinearGradientMode GradientMode { get { return gradientMode; } set { gradientMode = value; Invalidate(); } }

		public string FadeText { get { return fadeText; } set { fadeText = value ?? ""; Invalidate(); } }
		public Color FadeColor { get { return fadeColor; } set { fadeColor = value; Invalidate(); } }
		public ContentAlignment FadeTextAlign { get { return fadeTextAlign; } set { fadeTextAlign = value; Invalidate(); } }
		public float FontSize { get { return fontSize; } set { fontSize = value; Invalidate(); } }

		#endregion

		#region Mouse

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			mouseOver = true;
			Invalidate();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			// Moving onto a child control still counts as over this control.
			mouseOver = ClientRectangle.Contains(PointToClient(MousePosition));
			Invalidate();
		}

		protected override void OnClick(EventArgs e)
		{
			// In single selection, siblings whose AllowSelection is false keep their state, and
			// this control is set to selected even if it already was.
			if (AllowSelection)
			{
				if (AllowMultiSelection)
					IsSelected = !IsSelected;
				else
				{
					if (Parent != null)
						foreach (Control sibling in Parent.Controls)
							if (sibling != this && sibling is GPFadeControl fade && fade.AllowSelection)
								fade.IsSelected = false;
					IsSelected = true;
				}
			}
			// Raised after the selection change, so Click handlers read the new IsSelected.
			base.OnClick(e);
		}

		#endregion

		#region Painting

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			Rectangle r = ClientRectangle;
			if (r.Width <= 0 || r.Height <= 0)
				return;

			Rectangle fade = r;
			if (percentToHide > 0)
			{
				// Vertical keeps the top part, so a 40-pixel-high control with 25% hidden fills 30
				// pixels.
				if (gradientMode == LinearGradientMode.Vertical)
					fade.Height = (int)Math.Round(r.Height * (100 - percentToHide) / 100);
				else
					fade.Width = (int)Math.Round(r.Width * (100 - percentToHide) / 100);
			}
			// The rounded size can reach 0, and then nothing is filled, though the border is still
			// drawn.
			if (fade.Width > 0 && fade.Height > 0)
			{
				Color top, middle, bottom;
				float topFade;
				ThreeColorGradient state = CurrentGradient();
				if (state == null)
				{
					// The normal colours always place their middle colour halfway.
					top = normalBackTop; middle = normalBackMiddle; bottom = normalBackBottom; topFade = 0.5F;
				}
				else
				{
					top = state.Top; middle = state.Middle; bottom = state.Bottom; topFade = state.TopFade;
				}
				// The brush spans the whole control so a partly hidden fade keeps its colours.
				using (LinearGradientBrush brush = new LinearGradientBrush(r, top, bottom, gradientMode))
				{
					if (!middle.IsEmpty)
					{
						// Keeps the middle position strictly between the end positions 0 and 1.
						float at = Math.Max(0.01F, Math.Min(0.99F, topFade));
						brush.InterpolationColors = new ColorBlend
						{
							Colors = new[] { top, middle, bottom },
							Positions = new[] { 0F, at, 1F }
						};
					}
					e.Graphics.FillRectangle(brush, fade);
				}
			}

			if (allowBorder)
			{
				using (Pen topPen = new Pen(topborder))
				using (Pen botPen = new Pen(botborder))
				{
					// Top and left edges take topborder, and bottom and right take botborder. The
					// -1 keeps every line inside the client area.
					e.Graphics.DrawLine(topPen, 0, 0, r.Width - 1, 0);
					e.Graphics.DrawLine(topPen, 0, 0, 0, r.Height - 1);
					e.Graphics.DrawLine(botPen, 0, r.Height - 1, r.Width - 1, r.Height - 1);
					e.Graphics.DrawLine(botPen, r.Width - 1, 0, r.Width - 1, r.Height - 1);
				}
			}
		}

		private ThreeColorGradient CurrentGradient()
		{
			// Selected and hovered wins over selected alone, which wins over hovered alone. Hover
			// counts only when AllowHighlight is set, and null means the normal colours.
			bool highlighted = mouseOver && AllowHighlight;
			if (isSelected && highlighted)
				return selmograd;
			if (isSelected)
				return selgrad;
			if (highlighted)
				return mograd;
			return null;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (fadeText.Length == 0)
				return;
			// A new font is made and disposed on each paint.
			using (Font font = new Font(Font.FontFamily, fontSize))
				TextRenderer.DrawText(e.Graphics, fadeText, font, ClientRectangle, fadeColor, TextFlags(fadeTextAlign));
		}

		private static TextFormatFlags TextFlags(ContentAlignment align)
		{
			// Long text is cut off with an ellipsis on one line. The default case covers
			// MiddleLeft and any other value.
			TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
			switch (align)
			{
				case ContentAlignment.TopLeft: return flags | TextFormatFlags.Top | TextFormatFlags.Left;
				case ContentAlignment.TopCenter: return flags | TextFormatFlags.Top | TextFormatFlags.HorizontalCenter;
				case ContentAlignment.TopRight: return flags | TextFormatFlags.Top | TextFormatFlags.Right;
				case ContentAlignment.MiddleCenter: return flags | TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter;
				case ContentAlignment.MiddleRight: return flags | TextFormatFlags.VerticalCenter | TextFormatFlags.Right;
				case ContentAlignment.BottomLeft: return flags | TextFormatFlags.Bottom | TextFormatFlags.Left;
				case ContentAlignment.BottomCenter: return flags | TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
				case ContentAlignment.BottomRight: return flags | TextFormatFlags.Bottom | TextFormatFlags.Right;
				default: return flags | TextFormatFlags.VerticalCenter | TextFormatFlags.Left;
			}
		}

		#endregion
	}
}
