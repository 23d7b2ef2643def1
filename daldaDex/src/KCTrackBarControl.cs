/*
 * Extends the DevExpress track bar with Windows touch input, optional throttled value
 * notifications and click-to-position dragging. It also registers a custom repository item, view
 * info and skin painter chain so DevExpress creates this control. Mouse and touch presses and
 * releases run the same handlers. With DelayUpdates on, a timer started at press raises
 * TrackBarValueChanged every TrackbarUpdateInterval while the value differs, and release raises a
 * final change. With it off, changes are raised from OnEditValueChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Timers;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using daldaDex.Shared;
using Point = System.Drawing.Point;
using Timer = System.Timers.Timer;

namespace daldaDex
{
	#region TrackBar stuff

	internal class KCTrackBarControl : TrackBarControl
	{
		/// <summary>
		/// SynchronizingObject is set to the control, so Elapsed runs on the control's UI thread.
		/// </summary>
		private readonly Timer timer;

		public KCTrackBarControl()
		{
			timer = new Timer
			{
				AutoReset = true,
				SynchronizingObject = this
			};
			timer.Elapsed += (sender, args) =>
			{
				// Fires only when the value differs from the last reported one. With
				// RepeatLastValue set, LastValue keeps the press value, so every tick fires while
				// the value differs from it.
				if (DelayUpdates && !Global.FEqual(Value, LastValue))
				{
					TrackBarValueChanged?.Invoke();
					if (RepeatLastValue == false)
						LastValue = Value;
				}
			};
		}

		public Action TrackBarMouseDown;
		public Action TrackBarMouseUp;
		public Action TrackBarValueChanged;

		/// <summary>
		/// The value at press or the last reported value. Comparing against it with Global.FEqual
		/// suppresses duplicate notifications.
		/// </summary>
		private float LastValue { get; set; }

		public bool DelayUpdates { private get; set; }
		public bool RepeatLastValue { private get; set; }

		/// <summary>
		/// Copied into the timer interval at each press when DelayUpdates is set, so it must be
		/// positive there, because the timer rejects an interval of zero or less.
		/// </summary>
		public int TrackbarUpdateInterval { get; set; }

		/// <summary>
		/// Registers the editor before the first instance is created.
		/// </summary>
		static KCTrackBarControl()
		{
			RepositoryItemKCTrackBar.Register();
		}

		public override string EditorTypeName
		{
			get { return "KCTrackBarControl"; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemKCTrackBar Properties
		{
			get { return base.Properties as RepositoryItemKCTrackBar; }
		}

		protected override void OnLoaded()
		{
			base.OnLoaded();
			try
			{
				// Registers the window to receive WM_TOUCH. A false return and a missing API are
				// both only logged.
				if (!NativeMethods.RegisterTouchWindow(Handle, 0))
				{
					LogHelper.SendError("ERROR: Could not register window for multi-touch");
				}
			}
			catch (Exception ex)
			{
				LogHelper.SendError("ERROR: RegisterTouchWindow API not available");
				LogHelper.SendError(ex.ToString());
			}
		}

		private void HandleMouseDown()
		{
			TrackBarMouseDown?.Invoke();
			if (DelayUpdates)
			{
				timer.Interval = TrackbarUpdateInterval;
				timer.Start();
			}
			// Stores the starting value that the timer and the release compare against.
			LastValue = Value;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			HandleMouseDown();
			base.OnMouseDown(e);
		}

		private void HandleMouseUp()
		{
			// The release check raises one last change to cover movement since the last timer
			// tick.
			timer.Stop();
			if (DelayUpdates && !Global.FEqual(Value, LastValue))
			{
				TrackBarValueChanged?.Invoke();
			}
			TrackBarMouseUp?.Invoke();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			HandleMouseUp();
			base.OnMouseUp(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			// Make TrackBarControl behave like a ScrollBarControl
			if (ViewInfo.PressedInfo.HitTest != EditHitTest.Thumb && e.Button == MouseButtons.Left)
			{
				Value = ViewInfo.ValueFromPoint(ViewInfo.ControlToClient(e.Location));
				ShowValue();
			}
		}

		private void OnTouchDown(TouchEventArgs e)
		{
			HandleMouseDown();
		}

		private void OnTouchUp(TouchEventArgs e)
		{
			HandleMouseUp();
		}

		private void OnTouchMove(TouchEventArgs e)
		{
		}

		/// <summary>
		/// A non-null Tag suppresses the notification. LastValue changes only when a notification
		/// is raised.
		/// </summary>
		protected override void OnEditValueChanged()
		{
			if (Tag == null &&
				!DelayUpdates &&
				!Global.FEqual(Value, LastValue))
			{
				TrackBarValueChanged?.Invoke();
				LastValue = Value;
			}
			base.OnEditValueChanged();
		}

		[PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
		protected override void WndProc(ref Message m)
		{
			bool handled;
			switch (m.Msg)
			{
				case NativeMethods.WM_TOUCH:
					handled = DecodeTouch(ref m);
					break;

				default:
					handled = false;
					break;
			}
			base.WndProc(ref m);
			if (handled)
			{
				m.Result = new IntPtr(1);
			}
		}

		private bool DecodeTouch(ref Message m)
		{
			// The low word of WParam is the number of touch points in this message.
			var numInputs = NativeMethods.LoWord((int)m.WParam);

			var inputs = new NativeMethods.TOUCHINPUT[numInputs];

			var cbSize = Marshal.SizeOf(new NativeMethods.TOUCHINPUT());
			if (!NativeMethods.GetTouchInputInfo(m.LParam, numInputs, inputs, cbSize))
				return false;

			var handled = false;

			for (var i = 0; i < numInputs; i++)
			{
				var touchInput = inputs[i];

				if ((touchInput.dwFlags & NativeMethods.TOUCHEVENTF_DOWN) != 0
					|| (touchInput.dwFlags & NativeMethods.TOUCHEVENTF_UP) != 0
					|| (touchInput.dwFlags & NativeMethods.TOUCHEVENTF_MOVE) != 0)
				{
					// TOUCHINPUT sizes and coordinates are in hundredths of a screen pixel. For
					// example, x = 123456 becomes screen pixel 1234 and is then converted to
					// client coordinates.
					var te = new TouchEventArgs
					{
						ContactY = touchInput.cyContact/100,
						ContactX = touchInput.cxContact/100,
						Id = touchInput.dwID,
					};

					var pt = this.PointToClient(new Point(touchInput.x / 100, touchInput.y / 100));
					te.LocationX = pt.X;
					te.LocationY = pt.Y;

					te.Time = touchInput.dwTime;
					te.Mask = touchInput.dwMask;
					te.Flags = touchInput.dwFlags;

					// A point carrying several flags is dispatched once, in the order down, then
					// up, then move.
					if ((touchInput.dwFlags & NativeMethods.TOUCHEVENTF_DOWN) != 0)
					{
						OnTouchDown(te);
					}
					else if ((touchInput.dwFlags & NativeMethods.TOUCHEVENTF_UP) != 0)
					{
						OnTouchUp(te);
					}
					else if ((touchInput.dwFlags & NativeMethods.TOUCHEVENTF_MOVE) != 0)
					{
						OnTouchMove(te);
					}

					handled = true;
				}
			}

			// The touch input handle is closed after its data has been copied into inputs.
			NativeMethods.CloseTouchInputHandle(m.LParam);
			return handled;
		}
	}

	public class KCTrackBarSkinInfoCalculator : TrackBarSkinInfoCalculator
	{
		public KCTrackBarSkinInfoCalculator(TrackBarViewInfo viewInfo, SkinTrackBarObjectPainter trackPainter)
			: base(viewInfo, trackPainter)
		{
		}

		protected override Size ScaleSkinThumbSize(Size sz)
		{
			return base.ScaleSkinThumbSize(sz);
		}
	}

	public class KCSkinTrackBarObjectPainter : SkinTrackBarObjectPainter
	{
		public KCSkinTrackBarObjectPainter(ISkinProvider provider)
			: base(provider)
		{
		}

		protected override TrackBarInfoCalculator GetCalculator(TrackBarViewInfo viewInfo)
		{
			return new KCTrackBarSkinInfoCalculator(viewInfo, this);
		}
	}

	public class KCTrackBarViewInfo : TrackBarViewInfo
	{
		public KCTrackBarViewInfo(RepositoryItem item) : base(item)
		{
		}

		public override TrackBarObjectPainter GetTrackPainter()
		{
			// Skinned styles get the custom painter, whose calculator is the subclass above. Other
			// styles keep the default painter.
			if (LookAndFeel.ActiveStyle == ActiveLookAndFeelStyle.Skin)
				return new KCSkinTrackBarObjectPainter(LookAndFeel.ActiveLookAndFeel);
			return base.GetTrackPainter();
		}

		protected override bool IsTouchMode
		{
			// Touch mode is on when the global touch setting or the developer trackbar flag is
			// set.
			get { return WindowsFormsSettings.TouchUIMode == TouchUIMode.True || DeveloperHelper.Instance.TrackbarTouchMode; }
		}
	}

	[DesignerCategory("")]
	[UserRepositoryItem("Register")]
	public class RepositoryItemKCTrackBar : RepositoryItemTrackBar
	{
		internal const string EditorName = "KCTrackBarControl";

		static RepositoryItemKCTrackBar()
		{
			Register();
		}

		public static void Register()
		{
			// Links the editor name to this control, repository item, view info and painter so
			// DevExpress can create the editor by name.
			EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, typeof(KCTrackBarControl),
				typeof(RepositoryItemKCTrackBar), typeof(KCTrackBarViewInfo), new TrackBarPainter(), true, null));
		}

		public override string EditorTypeName
		{
			get { return EditorName; }
		}

		public RepositoryItemKCTrackBar()
		{
		}
	}
	#endregion
}
