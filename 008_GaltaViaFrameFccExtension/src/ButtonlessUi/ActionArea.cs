/*
 * A WinForms strip that turns two supplied action sources into buttons. Standard actions become
 * right-aligned buttons plus an optional square help button, and application-specific actions
 * become left-aligned buttons. Initialize swaps the sources, resubscribes to their change events
 * and rebuilds both sides, while each change event rebuilds only its own side; every rebuild ends
 * in LayoutButtons, which positions the buttons and then hides those that would collide. Each
 * button carries its meaning in Tag, which the click handlers read back to invoke the matching
 * action. Calls arriving off the UI thread are re-run on it through Invoke.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Fdt.Dtm.Functions;
using Fdt.Dtm.Ui;
using GaltaVia.FrameFccExtension.ButtonlessUi.Icons;
using GaltaVia.FrameFccExtension.ButtonlessUi.Texts;

namespace GaltaVia.FrameFccExtension.ButtonlessUi
{
	public class ActionArea : UserControl
	{
		/// <summary>
		/// Tag values for standard buttons; Apply and Close exist only on screen, and the click
		/// handler maps them back onto the Ok and Cancel actions.
		/// </summary>
		private enum StandardButtonType : int
		{
			Ok,
			Apply,
			Cancel,
			Close,
			Help
		}

		/// <summary>
		/// Kept in left-to-right order, so index 0 is the leftmost button; UpdateVisibleAndTabIndex
		/// relies on this when it reads _standardButtons[0].Left.
		/// </summary>
		private readonly System.Collections.Generic.List<Button> _standardButtons;
		private readonly System.Collections.Generic.List<Button> _customButtons;
		/// <summary>
		/// Null exactly when no Help action is present; PrepareHelpButton treats null versus
		/// non-null as the hidden/shown state.
		/// </summary>
		private Control _helpButton;
		private IStandardActions _standardActions;
		private IApplicationSpecificActions _customActions;
		private IContainer components;

		public ActionArea()
		{
			_standardButtons = new System.Collections.Generic.List<Button>();
			_customButtons = new System.Collections.Generic.List<Button>();
			InitializeComponent();
		}

		/// <summary>
		/// May be called again to switch sources; a null argument leaves that side with no buttons.
		/// </summary>
		public void Initialize(IStandardActions standardActions, IApplicationSpecificActions customActions)
		{
			if (InvokeRequired)
			{
				Invoke(new System.Action(() => Initialize(standardActions, customActions)));
				return;
			}
			
			// Must run while the fields still hold the old sources, otherwise the old sources keep
			// a subscription and keep triggering rebuilds of this control.
			UnregisterEvents();

			_standardActions = standardActions;
			_customActions = customActions;
			RegisterEvents();

			UpdateStandardActions();
			UpdateCustomActions();
			LayoutButtons();
		}

		protected override void OnResize(System.EventArgs e)
		{
			base.OnResize(e);
			UpdateVisibleAndTabIndex();
		}

		private static void SetButton(Control button, string text, bool enabled, object tag)
		{
			button.Text = text;
			button.Enabled = enabled;
			button.Tag = tag;
		}

		private void RegisterEvents()
		{
			if (_standardActions != null)
			{
				_standardActions.StandardActionItemSetChanged += HandleStandardActionItemSetChanged;
			}
			if (_customActions != null)
			{
				_customActions.ApplicationSpecificActionItemSetChanged += HandleApplicationSpecificActionItemSetChanged;
			}
		}

		private void UnregisterEvents()
		{
			if (_standardActions != null)
			{
				_standardActions.StandardActionItemSetChanged -= HandleStandardActionItemSetChanged;
			}
			if (_customActions != null)
			{
				_customActions.ApplicationSpecificActionItemSetChanged -= HandleApplicationSpecificActionItemSetChanged;
			}
		}

		/// <summary>
		/// Chooses the standard buttons from which items exist: Ok and Cancel give Ok, Cancel and
		/// Apply; only Cancel gives Close; only Ok gives Apply; neither gives none. Help is decided
		/// separately.
		/// </summary>
		private void UpdateStandardActions()
		{
			if (_standardActions == null || _standardActions.ActionItemSet == null)
			{
				PrepareButtons(_standardButtons, 0, true);
				PrepareHelpButton(false);
				return;
			}

			var actionItems = _standardActions.ActionItemSet;

			var okActionItem = actionItems.FirstOrDefault(a => a.ActionId == StandardActionId.Ok);
			var cancelActionItem = actionItems.FirstOrDefault(a => a.ActionId == StandardActionId.Cancel);
			if (cancelActionItem != null)
			{
				if (okActionItem != null)
				{
					PrepareButtons(_standardButtons, 3, true);
					// Ok is enabled only when both items are enabled, because clicking it invokes
					// Ok and then Cancel.
					SetButton(_standardButtons[0], StandardButtonTexts.Ok, okActionItem.Enabled && cancelActionItem.Enabled, StandardButtonType.Ok);
					SetButton(_standardButtons[1], StandardButtonTexts.Cancel, cancelActionItem.Enabled, StandardButtonType.Cancel);
					SetButton(_standardButtons[2], StandardButtonTexts.Apply, okActionItem.Enabled, StandardButtonType.Apply);
				}
				else
				{
					PrepareButtons(_standardButtons, 1, true);
					SetButton(_standardButtons[0], StandardButtonTexts.Close, cancelActionItem.Enabled, StandardButtonType.Close);
				}
			}
			else
			{
				if (okActionItem != null)
				{
					PrepareButtons(_standardButtons, 1, true);
					SetButton(_standardButtons[0], StandardButtonTexts.Apply, okActionItem.Enabled, StandardButtonType.Apply);
				}
				else
				{
					PrepareButtons(_standardButtons, 0, true);
				}
			}

			var helpActionItem = actionItems.FirstOrDefault(a => a.ActionId == StandardActionId.Help);
			if (helpActionItem != null)
			{
				PrepareHelpButton(true);
				// PrepareHelpButton(true) has just guaranteed that _helpButton is non-null.
				_helpButton.Enabled = helpActionItem.Enabled;
			}
			else
			{
				PrepareHelpButton(false);
			}
		}

		/// <summary>
		/// Creates one button per item in list order and stores the item's ActionId in Tag, which
		/// HandleCustomButtonClick casts back to int. A null item set counts as empty.
		/// </summary>
		private void UpdateCustomActions()
		{
			if (_customActions == null)
			{
				PrepareButtons(_customButtons, 0, false);
				return;
			}

			var customActionItems = _customActions.ApplicationSpecificActionItemSet;
			var customActionItemCount = 0;
			if (customActionItems != null)
			{
				customActionItemCount = customActionItems.Count;
			}

			PrepareButtons(_customButtons, customActionItemCount, false);

			for (var index = 0; index < customActionItemCount; index++)
			{
				var customButton = _customButtons[index];
				var customActionItem = customActionItems[index];

				SetButton(customButton, customActionItem.Label, customActionItem.Enabled, customActionItem.ActionId);
			}
		}

		/// <summary>
		/// Resizes the list to expectedCount and reuses existing buttons, so a rebuild only
		/// rewrites their text, state and tag. For example, with 5 buttons and an expectedCount of
		/// 2, the buttons at indexes 2 to 4 leave Controls and are disposed, and RemoveRange(2, 3)
		/// drops them from the list.
		/// </summary>
		private void PrepareButtons(System.Collections.Generic.List<Button> buttons, int expectedCount, bool isStandardButton)
		{
			var currentCount = buttons.Count;
			if (currentCount < expectedCount)
			{
				for (var i = currentCount; i < expectedCount; i++)
				{
					Button button = CreateNewButton(isStandardButton);
					buttons.Add(button);
					Controls.Add(button);
				}
			}
			else if (currentCount > expectedCount)
			{
				for (var i = expectedCount; i < currentCount; i++)
				{
					var button = buttons[i];
					Controls.Remove(button);
					button.Dispose();
				}
				buttons.RemoveRange(expectedCount, (currentCount - expectedCount));
			}
		}

		private void PrepareHelpButton(bool show)
		{
			// Returns early when the existence of the button already matches the request, so
			// repeated updates do not recreate it.
			if ((_helpButton != null) == show)
			{
				return;
			}

			if (show)
			{
				var button = new Button();
				button.Size = new Size(28, 28);
				// Centres the button vertically; with Height 40 it gives Top = (40 - 28) / 2 = 6.
				button.Top = (Height - button.Height) / 2;
				button.Anchor = AnchorStyles.Right;
				button.Image = ActionAreaIcons.Help;
				button.Cursor = Cursors.Hand;
				button.TabStop = false;
				button.Tag = StandardButtonType.Help;
				button.Click += HandleStandardButtonClick;
				Controls.Add(button);
				_helpButton = button;
			}
			else
			{
				Controls.Remove(_helpButton);
				_helpButton.Dispose();
				_helpButton = null;
			}
		}

		private Button CreateNewButton(bool isStandardButton)
		{
			var button = new Button();
			// Right anchoring keeps standard buttons attached to the right edge when the control
			// is resized, which is why OnResize only needs to recompute visibility.
			button.Anchor = isStandardButton ? AnchorStyles.Right : AnchorStyles.Left;
			button.Size = new Size(100, 28);
			if (isStandardButton)
			{
				button.Click += HandleStandardButtonClick;
			}
			else
			{
				button.Click += HandleCustomButtonClick;
			}
			return button;
		}

		private void LayoutButtons()
		{
			LayoutStandardButtons();
			LayoutCustomButtons();
			UpdateVisibleAndTabIndex();
		}

		/// <summary>
		/// Places buttons from the right edge leftwards with 10-pixel gaps: the help button first,
		/// then the standard buttons from last to first. With Width 500 and a help button, the help
		/// button gets Left 462, and Apply, Cancel and Ok get Left 352, 242 and 132.
		/// </summary>
		private void LayoutStandardButtons()
		{
			var left = Width - 10;

			if (_helpButton != null)
			{
				_helpButton.Top = (Height - _helpButton.Height) / 2;
				_helpButton.Left = left - _helpButton.Width;
				left = _helpButton.Left - 10;
			}

			for (var index = _standardButtons.Count - 1; index >= 0; index--)
			{
				var button = _standardButtons[index];

				button.Top = (Height - button.Height) / 2;
				button.Left = left - button.Width;
				left = button.Left - 10;
			}
		}

		private void LayoutCustomButtons()
		{
			// Custom buttons run from x = 10 with 10-pixel gaps, giving Left values of 10, 120,
			// 230 and so on.
			var left = 10;
			foreach (var button in _customButtons)
			{
				button.Top = (Height - button.Height) / 2;
				button.Left = left;
				left = button.Right + 10;
			}
		}

		/// <summary>
		/// Shows a custom button only if its right edge is at least 30 pixels left of the leftmost
		/// right-side button. Shows a standard or help button only if its Left is beyond the
		/// 10-pixel margin. Tab order runs through the visible custom buttons, then the standard
		/// buttons, then help. For example, with Width 700 and three standard buttons, Ok sits at
		/// 370 and the limit is 340, so custom buttons at 10, 120 and 230 are shown and one at 340
		/// is hidden.
		/// </summary>
		private void UpdateVisibleAndTabIndex()
		{
			var tabIndex = 1;

			var right = Width;
			if (_helpButton != null)
			{
				right = _helpButton.Left;
			}
			if (_standardButtons.Count > 0)
			{
				// Standard buttons sit left of the help button, so when any exist they set the
				// limit instead.
				right = _standardButtons[0].Left;
			}
			right -= 30;

			foreach (var button in _customButtons)
			{
				button.Visible = (button.Right <= right);

				button.TabStop = button.Visible;
				if (button.Visible)
				{
					button.TabIndex = tabIndex++;
				}
			}

			var left = 10;
			foreach (var button in _standardButtons)
			{
				button.Visible = (button.Left > left);

				button.TabStop = button.Visible;
				if (button.Visible)
				{
					button.TabIndex = tabIndex++;
				}
			}

			if (_helpButton != null)
			{
				_helpButton.Visible = (_helpButton.Left > left);

				_helpButton.TabStop = _helpButton.Visible;
				if (_helpButton.Visible)
				{
					_helpButton.TabIndex = tabIndex;
				}
			}
		}

		/// <summary>
		/// The passed set is ignored and the source is re-read; the other event handler does the
		/// same.
		/// </summary>
		private void HandleApplicationSpecificActionItemSetChanged(Fdt.FdtList<ApplicationSpecificActionItem> newActionItemSet)
		{
			if (InvokeRequired)
			{
				Invoke(new System.Action(() => HandleApplicationSpecificActionItemSetChanged(newActionItemSet)));
				return;
			}
			UpdateCustomActions();
			LayoutButtons();
		}

		private void HandleStandardActionItemSetChanged(Fdt.FdtList<StandardActionItem> newActionItemSet)
		{
			if (InvokeRequired)
			{
				Invoke(new System.Action(() => HandleStandardActionItemSetChanged(newActionItemSet)));
				return;
			}

			UpdateStandardActions();
			LayoutButtons();
		}

		/// <summary>
		/// Tag holds the int ActionId written by UpdateCustomActions.
		/// </summary>
		private void HandleCustomButtonClick(object sender, System.EventArgs e)
		{
			if (_customActions == null)
			{
				return;
			}

			var actionId = (int)((Button)sender).Tag;
			_customActions.InvokeApplicationSpecificAction(actionId);
		}

		private void HandleStandardButtonClick(object sender, System.EventArgs e)
		{
			if (_standardActions == null)
			{
				return;
			}

			// Both Apply and Ok invoke the Ok action, but Ok then also invokes Cancel, and Close
			// maps to Cancel.
			var buttonType = (StandardButtonType)((Button)sender).Tag;
			switch (buttonType)
			{
				case StandardButtonType.Apply:
					_standardActions.InvokeStandardAction(StandardActionId.Ok);
					break;
				case StandardButtonType.Ok:
					_standardActions.InvokeStandardAction(StandardActionId.Ok);
					_standardActions.InvokeStandardAction(StandardActionId.Cancel);
					break;
				case StandardButtonType.Cancel:
					_standardActions.InvokeStandardAction(StandardActionId.Cancel);
					break;
				case StandardButtonType.Close:
					_standardActions.InvokeStandardAction(StandardActionId.Cancel);
					break;
				case StandardButtonType.Help:
					_standardActions.InvokeStandardAction(StandardActionId.Help);
					break;
				default:
					return;
			}
		}

		/// <summary>
		/// Unsubscribes and drops the sources so that they no longer hold or call into this
		/// disposed control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			UnregisterEvents();
			_standardActions = null;
			_customActions = null;
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ActionArea
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "ActionArea";
			this.ResumeLayout(false);
		}
	}
}
