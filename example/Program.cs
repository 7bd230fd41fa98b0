// The host app's part: sets up the stand-in device, opens a form, creates the MC36 device and prints each scanned code.
// Each input line "LABELTYPE DATA" turns the scanner on, puts that label in front of the imager, and presses and releases L1.
using System;
using Alnotor.CompactForms;
using Alnotor.Warehouse.Compact.ZebraMC36;
using Android.Content;
using Android.Views;
using Com.Symbol.Scanning;

Context.DataFolder = args[0];
CompactForm form = new CompactForm();
Alnotor.Common.Context = form;
FormStack.OwnerForm = form;

ZebraMC36MobileComputer device = new ZebraMC36MobileComputer(Alnotor.Common.Context);
device.Scanner.Scan += Console.WriteLine;
Scanner imager = new BarcodeManager().GetDevice(BarcodeManager.DeviceIdentifier.Default);

string line;
while ((line = Console.ReadLine()) != null)
{
	string[] label = line.Split(' ', 2);
	device.Scanner.TurnOn();
	imager.Label = new ScanDataCollection.ScanData(label[1],
		(ScanDataCollection.LabelType) typeof(ScanDataCollection.LabelType).GetField(label[0]).GetValue(null));
	form.OnKeyDown(Keycode.ButtonL1, new KeyEvent());
	form.OnKeyUp(Keycode.ButtonL1, new KeyEvent());
}
device.Dispose();
