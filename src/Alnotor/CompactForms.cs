using System;
using Android.App;
using Android.Content;
using Android.Views;

namespace Alnotor.CompactForms
{
	/// <summary>
	/// Экран приложения. Нажатия клавиш на любой форме передаются в глобальные события клавиш.
	/// </summary>
	public class CompactForm : Activity
	{
		public static event EventHandler<View.KeyEventArgs> GlobalKeyDown;

		public static event EventHandler<View.KeyEventArgs> GlobalKeyUp;

		public event EventHandler<ActivityResultEventArgs> OnActivityResultEvent;

		protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);
			if (OnActivityResultEvent != null)
				OnActivityResultEvent(this, new ActivityResultEventArgs(requestCode));
		}

		public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
		{
			return RaiseKeyEvent(GlobalKeyDown, keyCode, e) || base.OnKeyDown(keyCode, e);
		}

		public override bool OnKeyUp(Keycode keyCode, KeyEvent e)
		{
			return RaiseKeyEvent(GlobalKeyUp, keyCode, e) || base.OnKeyUp(keyCode, e);
		}

		private bool RaiseKeyEvent(EventHandler<View.KeyEventArgs> handler, Keycode keyCode, KeyEvent e)
		{
			View.KeyEventArgs args = new View.KeyEventArgs(false, keyCode, e);
			if (handler != null)
				handler(this, args);
			return args.Handled;
		}
	}

	public class ActivityResultEventArgs : EventArgs
	{
		public ActivityResultEventArgs(int requestCode)
		{
			RequestCode = requestCode;
		}

		public int RequestCode { get; private set; }
	}

	public static class FormStack
	{
		/// <summary>
		/// Форма на вершине стека; её задаёт приложение.
		/// </summary>
		public static CompactForm OwnerForm { get; set; }
	}

	public enum MessageBoxButtons
	{
		YesNo
	}

	public enum DialogResult
	{
		Yes,
		No
	}

	public static class MessageBox
	{
		/// <summary>
		/// Показывает вопрос с кнопками "Да" и "Нет"; нажатие передаёт ответ в result.
		/// </summary>
		public static void Show(Context context, string text, string caption, MessageBoxButtons buttons, Action<DialogResult> result)
		{
			new AlertDialog.Builder(context)
				.SetTitle(caption)
				.SetMessage(text)
				.SetPositiveButton("Да", (sender, e) => result(DialogResult.Yes))
				.SetNegativeButton("Нет", (sender, e) => result(DialogResult.No))
				.Show();
		}
	}

	public static class MainApp
	{
		public static Context Context { get { return Alnotor.Common.Context; } }

		/// <summary>
		/// Завершает приложение, закрывая его формы; своих документов у этой программы нет.
		/// </summary>
		public static void EndAppCloseDocuments()
		{
			FormStack.OwnerForm.FinishAffinity();
		}
	}
}
