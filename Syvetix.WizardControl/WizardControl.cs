/*
 * Hosts a factory's pages one at a time in panPage, with Back driven by a stack of pages already
 * left. Next asks the current page whether it may be left, then asks the factory for the page
 * after its PageId; Back pops the stack. ShowPage runs each page's hooks in a fixed order and
 * posts its delayed hook to the message loop, holding it until the window handle exists. Pages
 * call back into RefreshHeader, ApplyButtonSet and SetButtonEnabled, which ignore any page that is
 * not current.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Syvetix.WizardControl.WizardFactories;

namespace Syvetix.WizardControl
{
	/// <summary>
	/// Shows the pages of a factory one at a time with Back / Next / Finish / Cancel. Next on a
	/// page that has no next page, Finish and Cancel end the wizard through OnWizardQuit.
	/// </summary>
	public partial class WizardControl : UserControl
	{
		/// <summary>
		/// Switching looks moves the header between 140 and 35 pixels; panPage fills the rest, so
		/// it gains 105 pixels in the plain look.
		/// </summary>
		private const int LtmHeaderHeight = 140;
		private const int DpiHeaderHeight = 35;

		private DefaultPageCachingFactory factory;
		private readonly Stack<WizardPage> history = new Stack<WizardPage>();
		/// <summary>
		/// BeginInvoke needs a window handle, so a page shown before one exists waits here; only
		/// the latest such page is kept.
		/// </summary>
		private WizardPage pendingDelayedAction;
		private bool lookLikeDPI;
		private Color headerColor;
		private Color backColor;

		public event WizardQuitEventHandler OnWizardQuit;

		public WizardControl()
		{
			InitializeComponent();
			LookLikeLTM();
		}

		internal WizardPage CurrentPage { get; private set; }

		public void Init(DefaultPageCachingFactory factory)
		{
			this.factory = factory;
			history.Clear();
			ShowPage(factory.GetFirst(), NavigationDirection.Forward);
		}

		#region Looks

		public void LookLikeLTM()
		{
			LookLikeLTMWithDifferentColors(Color.FromArgb(231, 231, 239), Color.FromArgb(123, 123, 168), Color.FromArgb(123, 123, 168), null);
		}

		/// <summary>
		/// Tall coloured banner: the header fades from <paramref name="headerColor"/> into
		/// <paramref name="backColor"/>, the button bar takes <paramref name="backColor"/>, the
		/// separators <paramref name="lineColor"/>, and <paramref name="url"/> is linked at the
		/// bottom left.
		/// </summary>
		public void LookLikeLTMWithDifferentColors(Color backColor, Color headerColor, Color lineColor, string url)
		{
			lookLikeDPI = false;
			this.backColor = backColor;
			this.headerColor = headerColor;
			panHeader.Height = LtmHeaderHeight;
			labTitle.Font = new Font(Font.FontFamily, 14F, FontStyle.Bold);
			labTitle.ForeColor = Color.White;
			labDescription.Visible = true;
			panButtons.BackColor = backColor;
			lineTop.BackColor = lineBottom.BackColor = lineColor;
			llUrl.Text = url ?? "";
			llUrl.Visible = !string.IsNullOrEmpty(url);
			panHeader.Invalidate();
		}

		/// <summary>
		/// Plain look: a one-line title strip, 105 pixels shorter than the banner.
		/// </summary>
		public void LookLikeDPI()
		{
			lookLikeDPI = true;
			panHeader.Height = DpiHeaderHeight;
			labTitle.Font = new Font(Font.FontFamily, 10F, FontStyle.Bold);
			labTitle.ForeColor = SystemColors.ControlText;
			labDescription.Visible = false;
			panButtons.BackColor = SystemColors.Control;
			lineTop.BackColor = lineBottom.BackColor = SystemColors.ControlDark;
			llUrl.Visible = false;
			panHeader.Invalidate();
		}

		private void panHeader_Paint(object sender, PaintEventArgs e)
		{
			Rectangle r = panHeader.ClientRectangle;
			if (r.Width <= 0 || r.Height <= 0)
				return;
			if (lookLikeDPI)
			{
				e.Graphics.Clear(SystemColors.Window);
				return;
			}
			using (LinearGradientBrush brush = new LinearGradientBrush(r, headerColor, backColor, LinearGradientMode.Vertical))
				e.Graphics.FillRectangle(brush, r);
		}

		private void llUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start(llUrl.Text);
			}
			catch (Exception)
			{
				// No browser to open the link with.
			}
		}

		#endregion

		#region Navigation

		private void ShowPage(WizardPage page, NavigationDirection nd)
		{
			if (CurrentPage != null)
			{
				panPage.Controls.Remove(CurrentPage);
				CurrentPage.Wizard = null;
			}
			CurrentPage = page;
			page.Wizard = this;

			// Next and Finish are re-enabled on every page so a state turned off by the previous
			// page does not carry over. Back is off on the first page, when the stack is empty.
			bBack.Enabled = history.Count > 0;
			bNext.Enabled = true;
			bFinish.Enabled = true;
			ApplyButtonSet(page);

			// CurrentPage is already this page, so header and button calls made inside
			// WizSetupPage take effect before the page is added.
			page.WizSetupPage(nd);

			page.Dock = DockStyle.Fill;
			panPage.Controls.Add(page);
			page.Visible = true;
			RefreshHeader(page);

			page.WizPerformPageAction(nd);

			// The posted call runs only after ShowPage and the click that led here have returned.
			if (IsHandleCreated)
				BeginInvoke(new Action<WizardPage>(RunDelayedAction), page);
			else
				pendingDelayedAction = page;
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			if (pendingDelayedAction != null)
			{
				BeginInvoke(new Action<WizardPage>(RunDelayedAction), pendingDelayedAction);
				pendingDelayedAction = null;
			}
		}

		private void RunDelayedAction(WizardPage page)
		{
			// The user may already have moved on.
			if (page == CurrentPage)
				page.WizPerformDelayedAction();
		}

		private void bNext_Click(object sender, EventArgs e)
		{
			WizardPage page = CurrentPage;
			if (page == null || !page.WizLeavingPage(NavigationDirection.Forward))
				return;
			WizardPage next = factory.GetNext(page.PageId);
			// With no next page the wizard quits reporting Next; the page stays current and the
			// stack is unchanged.
			if (next == null)
			{
				Quit(WizardButton.Next);
				return;
			}
			history.Push(page);
			ShowPage(next, NavigationDirection.Forward);
		}

		private void bBack_Click(object sender, EventArgs e)
		{
			if (history.Count == 0 || !CurrentPage.WizLeavingPage(NavigationDirection.Back))
				return;
			// The popped page is not kept anywhere, so going forward again asks the factory, which
			// returns the cached instance when caching is on.
			ShowPage(history.Pop(), NavigationDirection.Back);
		}

		private void bFinish_Click(object sender, EventArgs e)
		{
			Quit(WizardButton.Finish);
		}

		private void bCancel_Click(object sender, EventArgs e)
		{
			Quit(WizardButton.Cancel);
		}

		/// <summary>
		/// Finish and Cancel reach here without calling WizLeavingPage, and the control itself
		/// resets and hides nothing.
		/// </summary>
		private void Quit(WizardButton lastbutton)
		{
			OnWizardQuit?.Invoke(this, lastbutton);
		}

		#endregion

		#region Page callbacks

		internal void RefreshHeader(WizardPage page)
		{
			if (page != CurrentPage)
				return;
			labTitle.Text = page.WizTitle;
			labDescription.Text = page.WizDescription;
		}

		internal void ApplyButtonSet(WizardPage page)
		{
			if (page != CurrentPage)
				return;
			// Only visibility changes here; whether Finish is enabled is set by ShowPage and
			// SetButtonEnabled.
			bFinish.Visible = page.DisplayButtons == WizardButtonSets.StandardButtonsWithFinish;
		}

		internal void SetButtonEnabled(WizardPage page, WizardButton button, bool enabled)
		{
			if (page != CurrentPage)
				return;
			// Save, Cancel and Quit match no case and change nothing.
			switch (button)
			{
				case WizardButton.Next:
					bNext.Enabled = enabled;
					break;
				case WizardButton.Back:
					bBack.Enabled = enabled;
					break;
				case WizardButton.Finish:
					bFinish.Enabled = enabled;
					break;
			}
		}

		#endregion
	}
}
