// Stands in for Zebra's Com.Symbol.Scanning SDK (the MC36's built-in imager, a device): the scanner and its reads.
// The host part puts a label in front of the imager (Scanner.Label); a read on an enabled scanner decodes it.
using System;
using System.Collections.Generic;

namespace Com.Symbol.Scanning
{
	public class BarcodeManager
	{
		private static readonly Scanner device = new Scanner();

		public BarcodeManager()
		{
			Connections++;
		}

		/// <summary>The managers connected to the device's scanner service and not yet released.</summary>
		public static int Connections { get; private set; }

		public enum DeviceIdentifier { Default }

		public enum ScannerResults { Success }

		/// <summary>The device's one imager, the same each time.</summary>
		public Scanner GetDevice(DeviceIdentifier deviceIdentifier)
		{
			return device;
		}

		/// <summary>Releases the manager's connection to the scanner service.</summary>
		public void Dispose()
		{
			Connections--;
		}
	}

	public class Scanner
	{
		private ScanDataCollection.ScanData label;
		private bool reading;

		internal Scanner() { }

		public event EventHandler<DataEventArgs> Data;

		public bool IsEnable { get; private set; }

		/// <summary>Another app holds the imager, so enabling it fails; set by the host part.</summary>
		public bool HeldByAnotherApp { get; set; }

		public ScannerConfig Config { get; set; } = new ScannerConfig();

		/// <summary>The label in front of the imager, put there by the host part; a pending read decodes it as it arrives.</summary>
		public ScanDataCollection.ScanData Label
		{
			get { return label; }
			set
			{
				label = value;
				if (reading)
					Decode();
			}
		}

		public void Enable()
		{
			// The real EMDK enable() reports failure with ScannerException; this stub throws
			// InvalidOperationException instead.
			if (HeldByAnotherApp)
				throw new InvalidOperationException("The scanner is in use by another application.");
			IsEnable = true;
		}

		public void Disable()
		{
			IsEnable = false;
			reading = false;
		}

		/// <summary>Starts a read: the label in front is decoded now, else when one is put there, until CancelRead.</summary>
		public void Read()
		{
			// The real EMDK read() throws ScannerException when the scanner is not enabled; this
			// stub throws InvalidOperationException.
			if (!IsEnable)
				throw new InvalidOperationException("The scanner is not enabled.");
			reading = true;
			Decode();
		}

		public void CancelRead()
		{
			reading = false;
		}

		private void Decode()
		{
			if (label == null)
				return;
			reading = false;
			// Raised at once on the caller's thread; the real EMDK delivers scan data on a
			// background thread.
			if (Data != null)
				Data(this, new DataEventArgs(new ScanDataCollection(label)));
		}

		public class DataEventArgs : EventArgs
		{
			public DataEventArgs(ScanDataCollection p0)
			{
				P0 = p0;
			}

			public ScanDataCollection P0 { get; }
		}
	}

	public class ScanDataCollection
	{
		internal ScanDataCollection(ScanData data)
		{
			DataList = new List<ScanData> { data };
		}

		/// <summary>
		/// Always Success in this stub; the real collection reports the read's actual result.
		/// </summary>
		public BarcodeManager.ScannerResults Result { get { return BarcodeManager.ScannerResults.Success; } }

		public IList<ScanData> DataList { get; }

		public class ScanData
		{
			public ScanData(string data, LabelType labelType)
			{
				Data = data;
				LabelType = labelType;
			}

			public string Data { get; }

			public LabelType LabelType { get; }
		}

		public class LabelType
		{
			public static readonly LabelType
				Ean13 = new LabelType(),
				Ean128 = new LabelType(),
				Gs1Databar = new LabelType(),
				Gs1DatabarExp = new LabelType(),
				Gs1DatabarLim = new LabelType();

			private LabelType() { }
		}
	}
}
