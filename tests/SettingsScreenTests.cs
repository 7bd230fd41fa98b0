/*
 * Tests the settings screen and pause/resume behaviour on a simulated device. A paused scanner
 * delivers no codes. Resuming reconnects it whether or not a process named com.symbol.scanconfig
 * is listed as running, so freshly written preferences apply and the L1 trigger reads again.
 * Showing settings starts the ScanConfig activity and then asks whether to close the app, and only
 * the "Да" answer finishes the form.
 */
using System.IO;
using System.Text.RegularExpressions;
using Alnotor.Barcoding;
using Android.App;
using Android.Content;
using Android.Views;
using Xunit;
using LabelType = Com.Symbol.Scanning.ScanDataCollection.LabelType;

namespace Alnotor.Warehouse.Compact.ZebraMC36.Tests
{
	public class SettingsScreenTests : DeviceTest
	{
		[Fact]
		public void ResumeWhileScanConfigRunsReconnectsAndTheTriggerReadsAgain()
		{
			BarcodeScanner scanner = TakeScanner();
			scanner.TurnOn();
			scanner.OnPause();
			Assert.False(Imager.IsEnable);
			// The imager is enabled and read directly here, yet no code reaches Codes while the
			// scanner is paused.
			Imager.Enable();
			PutLabel(LabelType.Ean13, "4601234567893");
			Imager.Read();
			Assert.Empty(Codes);

			WritePrefs("<boolean name=\"EAN8\" value=\"false\" />");
			// Lists the ScanConfig process as running, the case in which resume must still
			// reconnect and pick up the EAN8 preference just written.
			ActivityManager.RunningServices.Add(new ActivityManager.RunningServiceInfo { Process = "com.symbol.scanconfig" });
			scanner.OnResume();

			Assert.False(Decoders.Ean8.Enabled);
			Press(Keycode.ButtonL1);
			Assert.Equal(new[] { "4601234567893" }, Codes);
		}

		[Fact]
		public void ResumeWithoutScanConfigServiceReconnectsToo()
		{
			BarcodeScanner scanner = TakeScanner();
			scanner.TurnOn();
			scanner.OnPause();
			ActivityManager.RunningServices.Add(new ActivityManager.RunningServiceInfo { Process = "com.other" });

			scanner.OnResume();

			PutLabel(LabelType.Ean13, "4601234567893");
			Press(Keycode.ButtonL1);
			Assert.Equal(new[] { "4601234567893" }, Codes);
		}

		[Fact]
		public void SettingsScreenThenYesEndsTheApp()
		{
			BarcodeScanner scanner = TakeScanner();
			Assert.True(scanner.IsSettingsAvailable);

			scanner.ShowSettings();

			// The test expects two recorded starts, and every one of them must target the
			// ScanConfig class.
			Assert.Equal(2, Form.StartedActivities.Count);
			Assert.All(Form.StartedActivities, i => Assert.Equal("com.symbol.scanconfig.ScanConfig", i.Component.ClassName));
			Assert.Equal("Для вступления настроек сканера в силу необходимо перезапустить приложение.\r\nЗакрыть Mobile SMARTS?",
				AlertDialog.Shown.Message);
			AlertDialog.Shown.Click("Да");
			Assert.True(Form.IsFinishing);
		}

		[Fact]
		public void SettingsScreenThenNoKeepsTheApp()
		{
			TakeScanner().ShowSettings();

			AlertDialog.Shown.Click("Нет");

			Assert.False(Form.IsFinishing);
		}

		[Fact]
		public void SettingsWithoutScanConfigAreLoggedAndOtherResultsIgnored()
		{
			BarcodeScanner scanner = TakeScanner();
			Directory.Delete(ScanConfigFolder, true);

			scanner.ShowSettings();
			// An unrelated activity result with request code 7, which must not raise the restart
			// dialog.
			Form.StartActivityForResult(new Intent(), 7);

			// The single recorded start is the one from the line above, so ShowSettings started
			// nothing once the ScanConfig folder was gone.
			Assert.Single(Form.StartedActivities);
			Assert.Single(Regex.Matches(LogOutput.ToString(), "Ошибка отображения настроек сканера."));
			Assert.Null(AlertDialog.Shown);
		}
	}
}
