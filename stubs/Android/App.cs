// Stands in for the Android API (the host OS): Android.App, only what the module calls,
// plus what the host part needs to play the OS and the user (started activities, running services, the dialog shown).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;

namespace Android.App
{
	public enum Result { Canceled = 0 }

	public class Activity : Context
	{
		/// <summary>The intents this activity started, in order, for the host part to read.</summary>
		public List<Intent> StartedActivities { get; } = new List<Intent>();

		public bool IsFinishing { get; private set; }

		/// <summary>No other app runs here: the started activity ends at once and its result comes back canceled.</summary>
		public void StartActivityForResult(Intent intent, int requestCode)
		{
			StartedActivities.Add(intent);
			OnActivityResult(requestCode, Result.Canceled, null);
		}

		protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }

		public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e)
		{
			return false;
		}

		public virtual bool OnKeyUp(Keycode keyCode, KeyEvent e)
		{
			return false;
		}

		public void FinishAffinity()
		{
			IsFinishing = true;
		}
	}

	public class ActivityManager
	{
		/// <summary>The services running on the device; the host part marks a service running by adding it.</summary>
		public static List<RunningServiceInfo> RunningServices { get; } = new List<RunningServiceInfo>();

		internal ActivityManager() { }

		public IList<RunningServiceInfo> GetRunningServices(int maxNum)
		{
			return RunningServices.Take(maxNum).ToList();
		}

		public class RunningServiceInfo
		{
			public string Process { get; set; }
		}
	}

	public class AlertDialog
	{
		/// <summary>The dialog on the screen, where the host part finds it; null when none is shown.</summary>
		public static AlertDialog Shown { get; private set; }

		private readonly Dictionary<string, EventHandler> buttons = new Dictionary<string, EventHandler>();

		public string Title { get; private set; }

		public string Message { get; private set; }

		/// <summary>The user clicks the button with this text: the dialog closes and the button's handler runs.</summary>
		public void Click(string button)
		{
			Shown = null;
			buttons[button](this, EventArgs.Empty);
		}

		public class Builder
		{
			private readonly AlertDialog dialog = new AlertDialog();

			public Builder(Context context) { }

			public Builder SetTitle(string title)
			{
				dialog.Title = title;
				return this;
			}

			public Builder SetMessage(string message)
			{
				dialog.Message = message;
				return this;
			}

			public Builder SetPositiveButton(string text, EventHandler handler)
			{
				dialog.buttons[text] = handler;
				return this;
			}

			public Builder SetNegativeButton(string text, EventHandler handler)
			{
				dialog.buttons[text] = handler;
				return this;
			}

			public AlertDialog Show()
			{
				Shown = dialog;
				return dialog;
			}
		}
	}
}
