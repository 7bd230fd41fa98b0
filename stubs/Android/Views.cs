// Stands in for the Android API (the host OS): Android.Views, the keys and key events the module reads.
using System;

namespace Android.Views
{
	public enum Keycode
	{
		Enter = 66,
		ButtonL1 = 102,
		ButtonR1 = 103,
		ButtonL2 = 104,
	}

	public class KeyEvent
	{
		public KeyEvent(int repeatCount = 0)
		{
			RepeatCount = repeatCount;
		}

		public int RepeatCount { get; }
	}

	public class View
	{
		public class KeyEventArgs : EventArgs
		{
			public KeyEventArgs(bool handled, Keycode keyCode, KeyEvent e)
			{
				Handled = handled;
				KeyCode = keyCode;
				Event = e;
			}

			public bool Handled { get; set; }

			public Keycode KeyCode { get; }

			public KeyEvent Event { get; }
		}
	}
}
