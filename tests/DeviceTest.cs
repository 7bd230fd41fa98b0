using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Alnotor.Barcoding;
using Alnotor.CompactForms;
using Android.App;
using Android.Content;
using Android.Views;
using Com.Symbol.Scanning;
using Xunit;

// The device, the forms and the settings cache are static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Alnotor.Warehouse.Compact.ZebraMC36.Tests
{
	/// <summary>
	/// The host app's part for a test: one device data folder for the whole run with ScanConfig installed and no preferences file,
	/// a form on top, the MC36 device, the codes the app gets and the log.
	/// </summary>
	public abstract class DeviceTest : IDisposable
	{
		/// <summary>
		/// The data folder is this folder's parent, so ScanConfig's files sit inside it under the
		/// package name, as on the device.
		/// </summary>
		protected static readonly string ScanConfigFolder =
			Path.Combine(Path.GetTempPath(), "alnotor-mc36-tests", "com.symbol.scanconfig");
		private static readonly string PrefsFile =
			Path.Combine(ScanConfigFolder, "shared_prefs", "com.symbol.scanconfig_preferences.xml");

		protected readonly CompactForm Form = new CompactForm();
		protected readonly Scanner Imager = new BarcodeManager().GetDevice(BarcodeManager.DeviceIdentifier.Default);
		protected readonly List<string> Codes = new List<string>();
		protected readonly StringWriter LogOutput = new StringWriter();
		protected readonly ZebraMC36MobileComputer Device;

		protected DeviceTest()
		{
			Context.DataFolder = Path.GetDirectoryName(ScanConfigFolder);
			// Recreated each test because some tests delete the whole ScanConfig folder.
			Directory.CreateDirectory(Path.GetDirectoryName(PrefsFile));
			// No preferences file, so a connecting scanner starts from the code's defaults unless
			// a test writes one.
			File.Delete(PrefsFile);
			// The imager is one static device for every test, so its config, label and owner are
			// reset here.
			Imager.Config = new ScannerConfig();
			Imager.Label = null;
			Imager.HeldByAnotherApp = false;
			ActivityManager.RunningServices.Clear();
			// The module logs to stderr; each test captures its own copy to search.
			Console.SetError(LogOutput);
			// Both are set before the device is built, because its broadcasts are expected on this
			// form.
			Alnotor.Common.Context = Form;
			FormStack.OwnerForm = Form;
			Device = new ZebraMC36MobileComputer(Form);
		}

		public void Dispose()
		{
			Device.Dispose();
		}

		/// <summary>The app takes the device's scanner (which connects it) and listens to its codes.</summary>
		protected BarcodeScanner TakeScanner()
		{
			Device.Scanner.Scan += Codes.Add;
			return Device.Scanner;
		}

		protected static void WritePrefs(string entries)
		{
			File.WriteAllText(PrefsFile, "<?xml version='1.0' encoding='utf-8' standalone='yes' ?>\n<map>" + entries + "</map>");
		}

		protected ScannerConfig.DecoderParams Decoders
		{
			get { return Imager.Config.DecoderParamsObject; }
		}

		/// <summary>The types on in the imager's config, read through the scanner's own mapping.</summary>
		protected BarcodeType[] EnabledTypes(BarcodeScanner scanner)
		{
			// The private mapping is called so the test reads each type through the scanner's own
			// mapping, not a copy of it.
			MethodInfo get = typeof(ZebraMC36Scanner).GetMethod("GetSymbologyEnabled", BindingFlags.NonPublic | BindingFlags.Instance);
			return Enum.GetValues<BarcodeType>().Where(t => (bool) get.Invoke(scanner, new object[] { Decoders, t })).ToArray();
		}

		protected void PutLabel(ScanDataCollection.LabelType type, string data)
		{
			Imager.Label = new ScanDataCollection.ScanData(data, type);
		}

		/// <summary>
		/// A press is a down then an up, with a repeat count of 0.
		/// </summary>
		protected void Press(Keycode key)
		{
			Form.OnKeyDown(key, new KeyEvent());
			Form.OnKeyUp(key, new KeyEvent());
		}
	}
}
