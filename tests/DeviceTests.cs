/*
 * Tests drive the MC36 device as the app would, through the DeviceTest base. Each test takes the
 * scanner, places labels in front of the stub imager and presses keys on forms. It then checks the
 * codes the app received, the broadcasts the form sent, the scanner-service connection count and
 * the log.
 */
using System.Linq;
using Alnotor.Barcoding;
using Alnotor.CompactForms;
using Android.Views;
using Com.Symbol.Scanning;
using Xunit;
using LabelType = Com.Symbol.Scanning.ScanDataCollection.LabelType;

namespace Alnotor.Warehouse.Compact.ZebraMC36.Tests
{
	public class DeviceTests : DeviceTest
	{
		[Fact]
		public void DeviceLocksTheHomeKeyAndReleasesItWithTheScanner()
		{
			// The count is read before the scanner is taken, so the later equality shows that
			// every manager the device opened was released.
			int connections = BarcodeManager.Connections;
			BarcodeScanner scanner = TakeScanner();
			Assert.True(Device.HasKeyboard);
			Assert.Same(scanner, Device.Scanner);
			Assert.Same(Device.Bluetooth, Device.Bluetooth);

			Device.Dispose();

			Assert.All(Form.SentBroadcasts, i => Assert.Equal("com.symbol.intent.action.HOMEKEY_MODE", i.Action));
			// Exactly two home-key broadcasts are expected, with enable 1 and then 0. The -1
			// default makes a broadcast that lacks the extra fail.
			Assert.Equal(new[] { 1, 0 }, Form.SentBroadcasts.Select(i => i.GetIntExtra("enable", -1)));
			Assert.False(Imager.IsEnable);
			Assert.Equal(connections, BarcodeManager.Connections);
			// The imager is enabled and read directly, so the stub raises Data for the label.
			// Codes stays empty only if the disposed device no longer listens to Data.
			Imager.Enable();
			PutLabel(LabelType.Ean13, "4601234567893");
			Imager.Read();
			Assert.Empty(Codes);
		}

		[Fact]
		public void DeviceWithoutContextSendsNothingAndDoesNotFail()
		{
			new ZebraMC36MobileComputer(null).Dispose();

			// Log.Write prints the exception's type name, such as "NullReferenceException", so
			// this catches any logged failure.
			Assert.DoesNotContain("Exception", LogOutput.ToString());
		}

		[Fact]
		public void TriggerOnAnyFormReadsTheLabelAndTurnsTheScannerOff()
		{
			BarcodeScanner scanner = TakeScanner();
			// another app takes the imager
			Imager.Disable();
			// With the imager held, the stub's Enable throws; TurnOn must absorb that and leave
			// IsTurnedOn false.
			Imager.HeldByAnotherApp = true;
			scanner.TurnOn();
			Assert.False(scanner.IsTurnedOn);
			Imager.HeldByAnotherApp = false;
			scanner.TurnOn();
			PutLabel(LabelType.Ean13, "4601234567893");

			// A new form is used instead of Form, and R1 instead of L1. This shows that the static
			// key events carry any form's trigger to the scanner.
			new CompactForm().OnKeyDown(Keycode.ButtonR1, new KeyEvent());

			Assert.Equal(new[] { "4601234567893" }, Codes);
			Assert.False(scanner.IsTurnedOn);
			// The label is still in front, but the scanner turned off after its read, so this
			// press adds no second code.
			Press(Keycode.ButtonL1);
			Assert.Single(Codes);
		}

		[Fact]
		public void RepeatOtherKeysAndReleasedTriggerReadNothing()
		{
			BarcodeScanner scanner = TakeScanner();
			scanner.TurnOn();
			PutLabel(LabelType.Ean13, "4601234567893");
			// A repeat count of 1, a non-trigger key, and an L2 press with no label should all
			// read nothing. The label placed after the L2 key up stays unread, so that release
			// must end the read.
			Form.OnKeyDown(Keycode.ButtonL1, new KeyEvent(1));
			Press(Keycode.Enter);
			Imager.Label = null;
			Press(Keycode.ButtonL2);
			PutLabel(LabelType.Ean13, "4601234567893");
			Assert.Empty(Codes);

			Form.OnKeyDown(Keycode.ButtonL2, new KeyEvent());
			Assert.Single(Codes);
		}

		[Fact]
		public void Gs1LabelsReachTheAppFormattedAndOthersAsRead()
		{
			BarcodeScanner scanner = TakeScanner();
			// Trace: "]C10104601234567893]C110ABC" loses its leading id, and the inner "]C1"
			// becomes "~". A bare "]C1" and an EAN-13 label come back exactly as read.
			foreach (var label in new[] {
				(LabelType.Ean128, "]C10104601234567893]C110ABC"), (LabelType.Gs1DatabarExp, "]C101\u001D10X"),
				(LabelType.Ean128, "]C1"), (LabelType.Ean13, "]C1460") })
			{
				scanner.TurnOn();
				PutLabel(label.Item1, label.Item2);
				Press(Keycode.ButtonL1);
			}

			Assert.Equal(new[] { "0104601234567893~10ABC", "01~10X", "]C1", "]C1460" }, Codes);
		}

		[Fact]
		public void Ean128FormatDropsOnlyTheLeadingSymbologyId()
		{
			Assert.Equal("01~10~21X", Ean128.Format("]C101]C110\u001D21X"));
			// Without a leading id, nothing is stripped, so the inner "]C1" becomes "~".
			Assert.Equal("01~10", Ean128.Format("01]C110"));
			Assert.Equal("", Ean128.Format(""));
			Assert.Equal("", Ean128.Format(null));
		}
	}
}
