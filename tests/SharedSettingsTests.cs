/*
 * Tests how ScanConfig's shared preferences, written as XML by WritePrefs, are turned into imager
 * decoder settings each time the scanner connects, and how barcode types are switched, backed up,
 * restored and reset. Keys missing from the file take the code's defaults, so rewriting the file
 * and reconnecting can switch a type back on. When the ScanConfig package is missing or a value is
 * not a number, an error is logged under LoadSharedSettings. Keys read before a bad value are
 * kept.
 */
using System.IO;
using System.Reflection;
using Alnotor.Barcoding;
using Com.Symbol.Scanning;
using Xunit;

namespace Alnotor.Warehouse.Compact.ZebraMC36.Tests
{
	public class SharedSettingsTests : DeviceTest
	{
		private const string Ean8Off = "<boolean name=\"EAN8\" value=\"false\" />";

		[Fact]
		public void ConnectingLoadsScanConfigPreferencesOntoTheImager()
		{
			WritePrefs(Ean8Off + "<boolean name=\"Codabar\" value=\"true\" /><string name=\"code128_length2\">40</string>" +
				"<string name=\"i2of5_check_dig\">1</string><string name=\"supplemental_mode\">3</string>" +
				"<string name=\"msi_check_dig\">1</string><string name=\"msi_check_dig_scheme\">1</string><string name=\"bookland_format\">1</string>");
			BarcodeScanner scanner = TakeScanner();

			Assert.False(Decoders.Ean8.Enabled);
			Assert.True(Decoders.CodabarObject.Enabled);
			Assert.Equal(40, Decoders.Code128Object.Length2);
			// Preference strings map to enum members, e.g. i2of5_check_dig "1" gives
			// VerifyCheckDigit.One and supplemental_mode "3" gives Smart.
			Assert.Equal(ScannerConfig.VerifyCheckDigit.One, Decoders.I2Of5Object.VerifyCheckDigit);
			Assert.Equal(ScannerConfig.SupplementalMode.Smart, Decoders.UpcEanParamsObject.SupplementalMode);
			// msi_check_dig "1" yields CheckDigit.Two, while the default with no file is
			// CheckDigit.One.
			Assert.Equal(ScannerConfig.CheckDigit.Two, Decoders.Msi.CheckDigits);
			Assert.Equal(ScannerConfig.CheckDigitScheme.Mod1010, Decoders.Msi.Checkdigitscheme);
			Assert.Equal(ScannerConfig.BooklandFormat.Isbn13, Decoders.UpcEanParamsObject.BooklandFormat);
			// EAN13 is absent from the file yet enabled, coming from the code's defaults.
			Assert.True(Decoders.Ean13.Enabled);

			WritePrefs("<string name=\"code128_length2\">20</string>");
			scanner.DisconnectFromDecoder();
			scanner.ConnectToDecoder();
			Assert.Equal(20, Decoders.Code128Object.Length2);
			// The rewritten file no longer holds EAN8, so the reconnect returns it to its enabled
			// default.
			Assert.True(Decoders.Ean8.Enabled);
		}

		[Fact]
		public void NoPreferencesFileGivesTheDefaultsOfTheCode()
		{
			TakeScanner();

			Assert.True(Decoders.Upce1Object.Enabled);
			Assert.False(Decoders.CodabarObject.Enabled);
			Assert.Equal(55, Decoders.Code128Object.Length2);
			Assert.Equal(14, Decoders.I2Of5Object.Length1);
			Assert.Equal(ScannerConfig.Preamble.SysChar, Decoders.UpcaObject.Preamble);
			Assert.Equal(ScannerConfig.VerifyCheckDigit.One, Decoders.Code11Object.VerifyCheckDigit);
			Assert.Equal(ScannerConfig.CouponReport.Both, Decoders.UpcEanParamsObject.CouponReport);
			Assert.Equal(ScannerConfig.CheckDigit.One, Decoders.Msi.CheckDigits);
			Assert.Equal(ScannerConfig.CheckDigitScheme.Mod1110, Decoders.Msi.Checkdigitscheme);
			Assert.Equal("UTF-8", Imager.Config.ScanParamsObject.Encoding);
		}

		[Fact]
		public void ScanConfigNotInstalledIsLoggedAndLeavesTheConfigUntouched()
		{
			Directory.Delete(ScanConfigFolder, true);
			// Clears the static ScanConfig context through reflection so the next connect cannot
			// reuse one cached by an earlier test.
			typeof(ZebraMC36Scanner).Assembly.GetType("Alnotor.Warehouse.Compact.ZebraMC36.ZebraMC36SharedScannerSettings")
				.GetField("_scannerConfigCtx", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);

			TakeScanner();

			Assert.Contains("LoadSharedSettings: NameNotFoundException", LogOutput.ToString());
			// EAN13 stays off here, unlike its enabled default, showing the config was not loaded.
			Assert.False(Decoders.Ean13.Enabled);
		}

		[Fact]
		public void ValueThatIsNotANumberIsLoggedAndKeysBeforeItStay()
		{
			WritePrefs(Ean8Off + "<string name=\"code128_length2\">40</string><string name=\"code39_length1\">abc</string>" +
				"<string name=\"code39_length2\">30</string>");
			TakeScanner();

			Assert.Contains("LoadSharedSettings: FormatException", LogOutput.ToString());
			Assert.False(Decoders.Ean8.Enabled);
			Assert.Equal(40, Decoders.Code128Object.Length2);
			// code39_length2 comes after the bad "abc" value and is never applied, so it stays 0,
			// while code128_length2, read before it, keeps 40.
			Assert.Equal(0, Decoders.Code39Object.Length2);
		}

		[Fact]
		public void EnableDisableTypesOnTheImager()
		{
			BarcodeScanner scanner = TakeScanner();

			scanner.EnableBarcodeType(BarcodeType.UPCE1, true);
			// Passing true leaves UPCE1 as the only enabled type.
			Assert.Equal(new[] { BarcodeType.UPCE1 }, EnabledTypes(scanner));
			scanner.EnableBarcodeType(BarcodeType.TLC39, false);
			scanner.EnableBarcodeType(BarcodeType.QrCode, false);
			// Passing false adds each type beside those already enabled, giving three types.
			Assert.Equal(new[] { BarcodeType.QrCode, BarcodeType.TLC39, BarcodeType.UPCE1 }, EnabledTypes(scanner));
			scanner.DisableBarcodeType(BarcodeType.UPCE1);
			scanner.DisableBarcodeType(BarcodeType.TLC39);
			Assert.Equal(new[] { BarcodeType.QrCode }, EnabledTypes(scanner));
		}

		[Fact]
		public void RestoreBringsBackEveryTypeAsBackedUp()
		{
			BarcodeScanner scanner = TakeScanner();
			BarcodeType[] before = EnabledTypes(scanner);

			scanner.BackupSymbologySettings();
			scanner.EnableBarcodeType(BarcodeType.QrCode, true);
			scanner.RestoreSymbologySettings();

			// The restored list matches the backed-up one exactly, so QrCode, enabled after the
			// backup, is gone again.
			Assert.Equal(before, EnabledTypes(scanner));
		}

		[Fact]
		public void DefaultTypesAreReloadedFromScanConfig()
		{
			BarcodeScanner scanner = TakeScanner();
			scanner.EnableBarcodeType(BarcodeType.QrCode, true);
			WritePrefs(Ean8Off);

			scanner.EnableDefaultBarcodeTypes();

			Assert.True(Decoders.Ean13.Enabled);
			Assert.False(Decoders.Ean8.Enabled);
			// Reloading the defaults applies the file (EAN13 on, EAN8 off) but does not switch off
			// QrCode, which was enabled earlier.
			Assert.True(Decoders.QrCodeObject.Enabled);
		}
	}
}
