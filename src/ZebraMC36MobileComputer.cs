/*
 * Adapts the shared MobileComputer base to this device: it reports a keyboard, creates its scanner
 * and Bluetooth interface on first access, and keeps the home key off while it lives. The
 * constructor broadcasts the home-key intent with the key disabled. Dispose broadcasts it enabled
 * again, then disposes and clears whichever scanner and Bluetooth objects were created.
 */
using System;
using Android.Content;
using Alnotor.Barcoding;
using Alnotor.CompactForms;
namespace Alnotor.Warehouse.Compact.ZebraMC36
{
	public class ZebraMC36MobileComputer : MobileComputer
	{
		private BarcodeScanner scanner;
		private Bluetooth.BluetoothInterface bluetooth;
		protected Context context;
		#region HOMEKEY

		/// <summary>
		/// Inverts the argument into the extra: enable=true sends 0 and enable=false sends 1.
		/// Without a context nothing is broadcast.
		/// </summary>
		private void SetEnableHOMEKEY(bool enable)
		{
			if (context == null)
			{
                return;
			}
			int flag = enable ? 0 : 1;
			Intent intent = new Intent();
			intent.SetAction("com.symbol.intent.action.HOMEKEY_MODE");
			intent.PutExtra("enable", flag);
			context.SendBroadcast(intent);
		}
		#endregion HOMEKEY
		public ZebraMC36MobileComputer(Context context)
		{
            this.context = context;

            try
			{
				Log.Write("com.symbol.intent.action.HOMEKEY_MODE enable = 1", Log.LogType.Full);
				SetEnableHOMEKEY(false);
			}
			catch (Exception exc)
			{
				Log.Write("com.symbol.intent.action.HOMEKEY_MODE enable = 1", exc, Log.LogType.Full);
			}
		}

		public override bool HasKeyboard { get { return true; } }

		/// <summary>
		/// Created on first read and reused until Dispose clears it, so no scanner is connected
		/// until something asks for one.
		/// </summary>
		public override BarcodeScanner Scanner
		{
			get
			{
				if (scanner == null)
					scanner = new ZebraMC36Scanner();
				return scanner;
			}
		}

		public override Bluetooth.BluetoothInterface Bluetooth
		{
			get
			{
				if (bluetooth == null)
					bluetooth = new Alnotor.Warehouse.Compact.Bluetooth.BluetoothInterface();
				return bluetooth;
			}
		}

		public override void Dispose()
		{
			try
			{
				Log.Write("com.symbol.intent.action.HOMEKEY_MODE enable = 0", Log.LogType.Full);
				SetEnableHOMEKEY(true);
			}
			catch (Exception exc)
			{
				Log.Write("com.symbol.intent.action.HOMEKEY_MODE enable = 0", exc, Log.LogType.Full);
			}

			if (scanner != null)
			{
				scanner.Dispose();
				scanner = null;
			}
			if (bluetooth != null)
			{
				bluetooth.Dispose();
				bluetooth = null;
			}
		}
	}
}
