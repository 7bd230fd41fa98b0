using System;
using Alnotor.Barcoding;

namespace Alnotor.Warehouse.Compact
{
	/// <summary>
	/// Мобильный компьютер: даёт приложению свой сканер и интерфейс Bluetooth.
	/// </summary>
	public abstract class MobileComputer : IDisposable
	{
		public abstract bool HasKeyboard { get; }

		public abstract BarcodeScanner Scanner { get; }

		public abstract Bluetooth.BluetoothInterface Bluetooth { get; }

		public abstract void Dispose();
	}
}

namespace Alnotor.Warehouse.Compact.Bluetooth
{
	public class BluetoothInterface : IDisposable
	{
		public void Dispose()
		{
		}
	}
}
