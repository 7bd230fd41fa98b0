/*
 * Drives the device's barcode scanner through the Symbol scanning API and passes decoded text to
 * the BarcodeScanner base through OnScan. Connecting gets the device from a BarcodeManager, hooks
 * its Data event and loads the shared symbology settings. Disconnecting unhooks and disables it,
 * and pause and resume disconnect and reconnect while remembering whether scanning was on.
 * Scanning depends on an on flag: a trigger press starts a read only while the flag is set, and
 * every Data event clears it before the result is handled. Symbology changes edit the config's
 * decoder params through one BarcodeType mapping. They are written back only when the set of
 * enabled types differs from the last set applied.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Views;
using Alnotor.Barcoding;
using Alnotor.CompactForms;
using Com.Symbol.Scanning;
using Orientation = Android.Content.Res.Orientation;
using Ean128 = Alnotor.Barcoding.Ean128;
using Scanner = Com.Symbol.Scanning.Scanner;

namespace Alnotor.Warehouse.Compact.ZebraMC36
{
	/// <summary>
	/// Настройки сканера для Zebra MC36.
	/// </summary>
	public class ZebraMC36Scanner : BarcodeScanner
	{
		/// <summary>
		/// Owns the device handle. It is created once with the object and disposed only in Dispose,
		/// so reconnecting after DisconnectFromDecoder reuses it.
		/// </summary>
		private BarcodeManager _barcodeManager = new BarcodeManager();
		private Scanner _scanner;
		/// <summary>
		/// Set of symbologies enabled at the last write-back. CompareConfig both compares against
		/// it and replaces it.
		/// </summary>
		private HashSet<BarcodeType> currentConfig = new HashSet<BarcodeType>();

		/// <summary>
		/// Snapshot filled by BackupSymbologySettings with one entry per BarcodeType value, and
		/// replayed by RestoreSymbologySettings.
		/// </summary>
		private Dictionary<BarcodeType, bool> _symbSettings =
			new Dictionary<BarcodeType, bool>();

		/// <summary>
		/// pausedState keeps the value of IsTurnedOn taken in OnPause. _wasPaused records that
		/// OnPause actually disconnected a live scanner; when it is not set, OnResume does nothing.
		/// </summary>
		private bool pausedState;
		private bool _wasPaused;
		private bool _isTurnedOn;

		const int REQUEST_SETTINGS_ACTIVITY_CODE = 1033;
		/// <summary>
		/// Counts ShowSettings calls in one settings round: 1 after the first launch, 2 after the
		/// relaunch from the result handler, and back to 0 when the second result arrives.
		/// </summary>
		int _showSettingsCallCount = 0;

		public ZebraMC36Scanner()
		{
			// Connects immediately, so a new instance already holds the device and its shared
			// settings.
			ConnectToDecoder();
		}

		/// <summary>
		/// Returns early when a scanner exists, so events and settings are set up once per
		/// connection.
		/// </summary>
		private void InitScanner()
		{
			if (_scanner != null)
				return;

			_scanner = CreateScanner();
			_connectEvents();
			// Инициализация настроек общих для всех программ
			LoadSharedSymbologySettings();
		}

		private Scanner CreateScanner()
		{
			return _barcodeManager.GetDevice(BarcodeManager.DeviceIdentifier.Default);
		}


		/// <summary>
		/// Events are detached before Disable, and _scanner is cleared even when Disable throws, so
		/// the next ConnectToDecoder requests the device again.
		/// </summary>
		private void DeInitScanner()
		{
			if (_scanner == null)
				return;
			_disconnectEvents();
			try
			{
				_scanner.Disable();
			}
			catch (Exception exc)
			{
				Log.Write("DeInitScanner._scanner.Disable failed", exc);
			}
            _scanner = null;
		}

		/// <summary>
		/// The scanner is released before the BarcodeManager that produced it is disposed.
		/// </summary>
		public override void Dispose()
		{
			DeInitScanner();
			_barcodeManager.Dispose();

			base.Dispose();
		}

		/// <summary>
		/// Returns true in every path. CommonDevice.DisposeCamera runs only when a new connection
		/// is made, before the scanner is created.
		/// </summary>
		public override bool ConnectToDecoder()
		{
			if (_scanner != null)
				return true;

			CommonDevice.DisposeCamera();

			InitScanner();

			return true;
		}

		/// <summary>
		/// Returns true whether or not a scanner was connected.
		/// </summary>
		public override bool DisconnectFromDecoder()
		{
			if (_scanner == null)
				return true;

			DeInitScanner();
			return true;
		}

		/// <summary>
		/// Removing the handler first keeps it from being attached twice if this runs for a scanner
		/// that already has it.
		/// </summary>
		private void _connectEvents()
		{
			_disconnectEvents();
			_scanner.Data += _scanner_Data;
		}

		private void _disconnectEvents()
		{
			_scanner.Data -= _scanner_Data;
		}

		
		// в этом методе оказывают GUI потоку и если обработка не будет быстрой, то все глючит
		private void _scanner_Data(object sender, Scanner.DataEventArgs e)
		{
			// Switch scanner off
			TurnOff();
			
			// TurnOff has already run at this point, so a failed or empty result still leaves
			// scanning off until TurnOn is called.
			if (e.P0 == null || e.P0.Result != BarcodeManager.ScannerResults.Success || e.P0.DataList == null ||
				e.P0.DataList.Count <= 0)
			{
				return;
			}

			ScanDataCollection.LabelType labelType = null;
			ScanDataCollection.ScanData data = null;
			// The first LabelType item sets labelType. The first ScanData item sets data and
			// replaces labelType with its own type, so a ScanData's type wins over an earlier
			// LabelType item.
			foreach (object item in e.P0.DataList)
			{
				// Для одномерных кодов будет возвращен LabelType
				if (labelType == null)
					labelType = item as ScanDataCollection.LabelType;

				// Для двумерных кодов будет возвращен ScanData
				if (data == null)
				{
					data = item as ScanDataCollection.ScanData;
					
					if (data != null)
						labelType = data.LabelType;
				}
				
			}

			// Only the first ScanData's text is delivered. A list that holds only LabelType items
			// produces nothing.
			if (data == null || string.IsNullOrEmpty(data.Data))
				return;

			// скан данные
			string code = data.Data;

			// если это EAN-128, то разделители могут иметь вид "]C1", если используется по умолчанию "~"
			if (labelType == ScanDataCollection.LabelType.Ean128 ||
				labelType == ScanDataCollection.LabelType.Gs1Databar ||
				labelType == ScanDataCollection.LabelType.Gs1DatabarExp ||
				labelType == ScanDataCollection.LabelType.Gs1DatabarLim)
			{
				// When Format returns null or empty, the raw scanner text is kept.
				string parsed = Ean128.Format(code);
				if (!string.IsNullOrEmpty(parsed))
					code = parsed;
			}

			OnScan(code);
		}

		#region Events

		public override bool IsTurnedOn { get { return _isTurnedOn; } }

		/// <summary>
		/// Проверяет, запустился ли Scan Demo после начала работы нашего приложения.
		/// Scan Demo может быть запущен пользователем или автоматически при запуске устройства
		/// если в настройках телефона указано, что Scan Demo стартует автоматически.
		/// </summary>
		private bool CheckScanDemo()
		{
			// Checks no more than 100 running services and matches the process name exactly. On a
			// match it calls ConnectToDecoder, which does nothing when a scanner is already held.
			string ScanDemoProcess = "com.symbol.scanconfig";

			var manager =
				(Android.App.ActivityManager) MainApp.Context.GetSystemService(Android.Content.Context.ActivityService);
			IList<Android.App.ActivityManager.RunningServiceInfo> procInfo =
				manager.GetRunningServices(100);

			if (procInfo != null)
			{
				foreach (Android.App.ActivityManager.RunningServiceInfo info in procInfo)
				{
					if ((info.Process != null) && info.Process.Equals(ScanDemoProcess))
					{
						ConnectToDecoder();
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// _wasPaused is cleared first, so a pause with no scanner makes the next OnResume return
		/// at once.
		/// </summary>
		public override void OnPause()
		{
			_wasPaused = false;
			if (_scanner == null)
				return;

			pausedState = IsTurnedOn;
			_wasPaused = true;

			DisconnectFromDecoder();
		}

		/// <summary>
		/// Reconnecting recreates the device and reloads the shared settings through InitScanner.
		/// Scanning is then turned on only if it was on when the app paused.
		/// </summary>
		public override void OnResume()
		{
			if (!_wasPaused)
				return;

			_wasPaused = false;

			CheckScanDemo();
			ConnectToDecoder();

			if (pausedState)
			{
				// возобновляем работу сканера, если до этого он был запущен			
				TurnOn();
			}
		}

		/// <summary>
		/// Enables the hardware only when it is not already enabled. If Enable throws, the flag
		/// stays false and trigger keys keep doing nothing.
		/// </summary>
		public override void TurnOn()
		{
			if (_isTurnedOn || _scanner == null)
				return;

			try
			{
				if (!_scanner.IsEnable)
					_scanner.Enable();
			}
			catch (Exception exc)
			{
				Log.Write("TurnOn._scanner.Enable failed", exc);
				return;
			}

			_isTurnedOn = true;
		}

		/// <summary>
		/// Only clears the flag. The hardware stays enabled, and a read already in progress is not
		/// cancelled here.
		/// </summary>
		public override void TurnOff()
		{
			if (!_isTurnedOn)
				return;

			_isTurnedOn = false;
		}

		#endregion Events

		#region IBarcodeScannerTrigger

		/// <summary>
		/// ButtonL1, ButtonL2 and ButtonR1 act as triggers, and both key handlers ignore every
		/// other key.
		/// </summary>
		private bool IsTriggerKey(Keycode kc)
		{
			return kc == Keycode.ButtonL1 ||
				kc == Keycode.ButtonL2 ||
				kc == Keycode.ButtonR1;
		}

		protected override void OnGlobalKeyDown(object sender, View.KeyEventArgs e)
		{
			if (!IsTriggerKey(e.KeyCode))
				return;

            // no key spam, please
            if (e.Event.RepeatCount > 0)
            {
                return;
            }

            // Only the first down event of a press gets this far, so holding the trigger starts
            // one read. The read is skipped while scanning is off, and any exception from Read is
            // swallowed.
            if (!IsTurnedOn)
                return;

            try
            {
                _scanner.Read();
            }
            catch
            {}
		}

		protected override void OnGlobalKeyUp(object sender, View.KeyEventArgs e)
		{
			// After a decode has cleared the on flag, releasing the trigger skips CancelRead.
			// Otherwise the release cancels the pending read.
			if (!IsTurnedOn)
				return;

			if (!IsTriggerKey(e.KeyCode))
				return;

			SafeCancelRead();
		}

		#endregion

		#region IBarcodeScannerSettings

		/// <summary>
		/// Called when the trigger is released. Any failure of CancelRead is ignored.
		/// </summary>
		private void SafeCancelRead()
		{
			try
			{
				_scanner.CancelRead();
			}
			catch
			{ }
		}

		public override bool IsSettingsAvailable { get { return true; } }

		/// <summary>
		/// Trace of one request: the first call sets the count to 1, subscribes, and starts the
		/// settings activity with code 1033. Its result calls ShowSettings again, which sets the
		/// count to 2 and launches a second time. The second result resets the count to 0 and asks
		/// about closing the app. A call that finds the count already at 2 increments it and
		/// returns without launching. Any exception is logged.
		/// </summary>
		public override void ShowSettings()
		{
			try
			{
				_showSettingsCallCount++;
				//Если два раза вызываем ShowSettings, значит OnActivityResultEvent не
				//возвращает управления на CompactForm.OnActivityResult.
				if (_showSettingsCallCount > 2) return; 
				
				FormStack.OwnerForm.OnActivityResultEvent += OwnerForm_OnActivityResultEvent;

				Android.Content.Intent intent =
					Alnotor.Common.Context.PackageManager.GetLaunchIntentForPackage("com.symbol.scanconfig");

				intent.SetClassName("com.symbol.scanconfig", "com.symbol.scanconfig.ScanConfig");
				intent.SetFlags(Android.Content.ActivityFlags.None);
				FormStack.OwnerForm.StartActivityForResult(intent,
					REQUEST_SETTINGS_ACTIVITY_CODE);
			}
			catch (Exception exc)
			{
				Log.Write("Ошибка отображения настроек сканера.", exc);
			}
		}

		/// <summary>
		/// Results for other request codes are ignored. For 1033 the handler unsubscribes first, so
		/// each launch is handled once.
		/// </summary>
		private void OwnerForm_OnActivityResultEvent(object sender, ActivityResultEventArgs e)
		{
			if (e.RequestCode != REQUEST_SETTINGS_ACTIVITY_CODE)
				return;
			FormStack.OwnerForm.OnActivityResultEvent -= OwnerForm_OnActivityResultEvent;
			if (_showSettingsCallCount == 1)
			{
				ShowSettings();
				return;
			}
			_showSettingsCallCount = 0;
			// The message says scanner settings take effect only after a restart and asks whether
			// to close the application. Yes calls MainApp.EndAppCloseDocuments; any other answer
			// leaves the app running.
			string warnMessage = "Для вступления настроек сканера в силу необходимо перезапустить приложение.\r\nЗакрыть Mobile SMARTS?";
			MessageBox.Show(Alnotor.Common.Context, warnMessage, "",
				MessageBoxButtons.YesNo, dr =>
				{
					if (dr == DialogResult.Yes)
						MainApp.EndAppCloseDocuments();
				});
		}

		#endregion IBarcodeScannerSettings

		#region IBarcodeScannerSettingsEx

		/// <summary>
		/// Enables the scanner if needed, then writes the config back only when CompareConfig
		/// reports a changed set of enabled symbologies. Errors are logged, not thrown.
		/// </summary>
		private void _applySettings()
		{
			try
			{
				if (!_scanner.IsEnable)
					_scanner.Enable();

				if (CompareConfig())
					return;

				// The edited config is assigned back through the Config setter. This is the only
				// place this class assigns Config.
				_scanner.Config = _scanner.Config;
			}
			catch (Exception exc)
			{
				Log.Write("_applySettings", exc);
			}
		}

		/// <summary>
		/// Reads every BarcodeType value, so types without a mapping are stored as false. A later
		/// backup overwrites the earlier snapshot.
		/// </summary>
		public override void BackupSymbologySettings()
		{
			try
			{
				if (!_scanner.IsEnable)
					_scanner.Enable();

				ScannerConfig.DecoderParams dp = _scanner.Config.DecoderParamsObject;

				foreach (BarcodeType type in Enum.GetValues(typeof (BarcodeType)))
				{
					_symbSettings[type] = GetSymbologyEnabled(dp, type);
				}
			}
			catch (Exception exc)
			{
				Log.Write("BackupSymbologySettings", exc);
			}
		}

		/// <summary>
		/// With no snapshot it returns without touching the scanner. Otherwise each stored flag is
		/// written, with unmapped types ignored by SetSymbologyEnabled, and then _applySettings
		/// decides whether to write back.
		/// </summary>
		public override void RestoreSymbologySettings()
		{
			try
			{
				if (_symbSettings.Count <= 0)
					return;

				if (!_scanner.IsEnable)
					_scanner.Enable();

				foreach (KeyValuePair<BarcodeType, bool> symb in _symbSettings)
				{
					SetSymbologyEnabled(_scanner.Config.DecoderParamsObject, symb.Key, symb.Value);
				}
				_applySettings();
			}
			catch (Exception exc)
			{
				Log.Write("RestoreSymbologySettings", exc);
			}
		}

		/// <summary>
		/// Builds the set of BarcodeType values whose mapped flag reads true. Types with no mapping
		/// never appear in it.
		/// </summary>
		private HashSet<BarcodeType> GetNewConfig()
		{
			ScannerConfig.DecoderParams dp = this._scanner.Config.DecoderParamsObject;

			HashSet<BarcodeType> newConfig = new HashSet<BarcodeType>();
			foreach (BarcodeType barcodeType in Enum.GetValues(typeof (BarcodeType)))
			{
				if (GetSymbologyEnabled(dp, barcodeType))
					newConfig.Add(barcodeType);
			}
			return newConfig;
		}

		/// <summary>
		/// Сравнение текущго и новго конфигов. Если они различаются, сохраняет новую конфигурацию
		/// </summary>
		/// <returns>True - текущий и новый конфиги одинаковы</returns>
		private bool CompareConfig()
		{
			// Example: current {EAN13, Code128} and new {EAN13, QrCode} have equal counts, but
			// Code128 is missing from the new set, so current becomes the new set and false is
			// returned. Equal counts with every member present mean the sets are equal. While
			// current is still empty and nothing is enabled, it returns true and nothing is
			// written back.
			var newSymbologies = GetNewConfig();

			//Если количество символик разное
			if (currentConfig.Count != newSymbologies.Count)
			{
				currentConfig = newSymbologies;
				return false;
			}

			//Если в текущем конфиге есть символики, которые отсутствуют в новом конфиге
			foreach (BarcodeType bc in currentConfig)
			{
				if (!newSymbologies.Contains(bc))
				{
					currentConfig = newSymbologies;
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// With enableOnlyThis, every mapped type except the given one is switched off; for
		/// example, QrCode becomes the only enabled mapped symbology. Without it, a type that is
		/// already enabled returns early with no write-back.
		/// </summary>
		public override void EnableBarcodeType(BarcodeType type, bool enableOnlyThis)
		{
			try
			{
				if (!_scanner.IsEnable)
					_scanner.Enable();

				ScannerConfig.DecoderParams dp = _scanner.Config.DecoderParamsObject;
				if (enableOnlyThis)
				{
					foreach (BarcodeType st in Enum.GetValues(typeof (BarcodeType)))
					{
						SetSymbologyEnabled(dp, st, st == type);
					}
				}
				else
				{
					if (GetSymbologyEnabled(dp, type))
						return;

					SetSymbologyEnabled(dp, type, true);
				}
				_applySettings();
			}
			catch (Exception exc)
			{
				Log.Write("EnableBarcodeType", exc);
			}
		}

		/// <summary>
		/// Returns early when the type is already off, so no write-back occurs.
		/// </summary>
		public override void DisableBarcodeType(BarcodeType type)
		{
			try
			{
				if (!_scanner.IsEnable)
					_scanner.Enable();

				ScannerConfig.DecoderParams dp = _scanner.Config.DecoderParamsObject;
				if (!GetSymbologyEnabled(dp, type))
					return;

				SetSymbologyEnabled(dp, type, false);
				_applySettings();
			}
			catch (Exception exc)
			{
				Log.Write("DisableBarcodeType", exc);
			}
		}

		/// <summary>
		/// Re-applies the shared settings, not any stored snapshot.
		/// </summary>
		public override void EnableDefaultBarcodeTypes()
		{
			try
			{
				if (!_scanner.IsEnable)
					_scanner.Enable();

				LoadSharedSymbologySettings();
			}
			catch (Exception exc)
			{
				Log.Write("EnableDefaultBarcodeTypes", exc);
			}
		}

		/// <summary>
		/// Several types read flags on another symbology's object: EAN128 and ISBN read
		/// Code128Object flags, and CouponCode reads UpcEanParamsObject. SupplEanWithAddons is true
		/// only when SupplementalMode is Always. Types without a case read as false.
		/// </summary>
		private bool GetSymbologyEnabled(ScannerConfig.DecoderParams dp, BarcodeType type)
		{
			switch (type)
			{
				case BarcodeType.Postnet:
					return dp.AustralianPostalObject.Enabled;

				case BarcodeType.Aztec:
					return dp.AztecObject.Enabled;

				case BarcodeType.Chinese2of5:
					return dp.Chinese2of5Object.Enabled;

				case BarcodeType.Codabar:
					return dp.CodabarObject.Enabled;

				case BarcodeType.Code11:
					return dp.Code11Object.Enabled;

				case BarcodeType.Code128:
					return dp.Code128Object.Enabled;

				case BarcodeType.Code39:
					return dp.Code39Object.Enabled;

				case BarcodeType.Code93:
					return dp.Code93Object.Enabled;

				case BarcodeType.CompositeAb:
					return dp.CompositeABObject.Enabled;

				case BarcodeType.CompositeC:
					return dp.CompositeCObject.Enabled;

				case BarcodeType.CouponCode:
					return dp.UpcEanParamsObject.CouponCode;

				case BarcodeType.DataMatrix:
					return dp.DataMatrixObject.Enabled;

				case BarcodeType.Doublet:
					return dp.D2Of5Object.Enabled;

				case BarcodeType.EAN128:
					return dp.Code128Object.EnableEan128;

				case BarcodeType.EAN13:
					return dp.Ean13.Enabled;
				case BarcodeType.SupplEanWithAddons:
					return dp.UpcEanParamsObject.SupplementalMode == ScannerConfig.SupplementalMode.Always;

				case BarcodeType.EAN8:
					return dp.Ean8.Enabled;
					
				case BarcodeType.Gs1DatabarExp:
					return dp.Gs1DatabarExp.Enabled;

				case BarcodeType.Gs1DatabarLim:
					return dp.Gs1DatabarLim.Enabled;

				case BarcodeType.Gs1Databar:
					return dp.Gs1Databar.Enabled;

				case BarcodeType.HANXin:
					return dp.HanXinObject.Enabled;

				case BarcodeType.Interleaved2of5:
					return dp.I2Of5Object.Enabled;

				case BarcodeType.ISBN:
					return dp.Code128Object.EnableIsbt128;

				case BarcodeType.JapanesePostal:
					return dp.JapanesePostalObject.Enabled;

				case BarcodeType.Korean3_of_5:
					return dp.Korean3of5Object.Enabled;

				case BarcodeType.Matrix2of5:
					return dp.Matrix2of5Object.Enabled;

				case BarcodeType.MaxiCode:
					return dp.MaxiCodeObject.Enabled;

				case BarcodeType.MicroPdf:
					return dp.MicroPDF.Enabled;

				case BarcodeType.MicroQR:
					return dp.MicroQR.Enabled;

				case BarcodeType.MSI:
					return dp.Msi.Enabled;

				case BarcodeType.PDF417:
					return dp.Pdf417Object.Enabled;

				case BarcodeType.QrCode:
					return dp.QrCodeObject.Enabled;

				case BarcodeType.TLC39:
					return dp.Tlc39Object.Enabled;

				case BarcodeType.UkPostal:
					return dp.UkPostalObject.Enabled;

				case BarcodeType.UPCA:
					return dp.UpcaObject.Enabled;

				case BarcodeType.UPCE0:
					return dp.Upce0Object.Enabled;

				case BarcodeType.UPCE1:
					return dp.Upce1Object.Enabled;

				case BarcodeType.USPlanet:
					return dp.UsPlanetObject.Enabled;

				case BarcodeType.USPostnet:
					return dp.UsPostNetObject.Enabled;

				case BarcodeType.US4StateFICS:
					return dp.Us4StateFicsObject.Enabled;

				default:
					return false;
			}
		}

		/// <summary>
		/// Mirrors GetSymbologyEnabled case for case, and types without a case are left unchanged.
		/// Only the passed params object is edited; nothing reaches the scanner until
		/// _applySettings runs.
		/// </summary>
		private void SetSymbologyEnabled(ScannerConfig.DecoderParams dp, BarcodeType type, bool enabled)
		{
			switch (type)
			{
				case BarcodeType.Postnet:
					dp.AustralianPostalObject.Enabled = enabled;
					break;

				case BarcodeType.Aztec:
					dp.AztecObject.Enabled = enabled;
					break;

				case BarcodeType.Chinese2of5:
					dp.Chinese2of5Object.Enabled = enabled;
					break;

				case BarcodeType.Codabar:
					dp.CodabarObject.Enabled = enabled;
					break;

				case BarcodeType.Code11:
					dp.Code11Object.Enabled = enabled;
					break;

				case BarcodeType.Code128:
					dp.Code128Object.Enabled = enabled;
					break;

				case BarcodeType.Code39:
					dp.Code39Object.Enabled = enabled;
					break;

				case BarcodeType.Code93:
					dp.Code93Object.Enabled = enabled;
					break;

				case BarcodeType.CompositeAb:
					dp.CompositeABObject.Enabled = enabled;
					break;

				case BarcodeType.CompositeC:
					dp.CompositeCObject.Enabled = enabled;
					break;

				case BarcodeType.CouponCode:
					dp.UpcEanParamsObject.CouponCode = enabled;
					break;

				case BarcodeType.DataMatrix:
					dp.DataMatrixObject.Enabled = enabled;
					break;

				case BarcodeType.Doublet:
					dp.D2Of5Object.Enabled = enabled;
					break;

				case BarcodeType.EAN128:
					dp.Code128Object.EnableEan128 = enabled;
					break;

				case BarcodeType.EAN13:
					dp.Ean13.Enabled = enabled;
					break;

				case BarcodeType.SupplEanWithAddons:
					// Disabling writes No, which replaces whatever mode was set, not only Always.
					dp.UpcEanParamsObject.SupplementalMode = enabled
						? ScannerConfig.SupplementalMode.Always
						: ScannerConfig.SupplementalMode.No;
					break;
				case BarcodeType.EAN8:
					dp.Ean8.Enabled = enabled;
					break;

				case BarcodeType.Gs1DatabarExp:
					dp.Gs1DatabarExp.Enabled = enabled;
					break;

				case BarcodeType.Gs1DatabarLim:
					dp.Gs1DatabarLim.Enabled = enabled;
					break;

				case BarcodeType.Gs1Databar:
					dp.Gs1Databar.Enabled = enabled;
					break;

				case BarcodeType.HANXin:
					dp.HanXinObject.Enabled = enabled;
					break;

				case BarcodeType.Interleaved2of5:
					dp.I2Of5Object.Enabled = enabled;
					break;

				case BarcodeType.ISBN:
					dp.Code128Object.EnableIsbt128 = enabled;
					break;

				case BarcodeType.JapanesePostal:
					dp.JapanesePostalObject.Enabled = enabled;
					break;

				case BarcodeType.Korean3_of_5:
					dp.Korean3of5Object.Enabled = enabled;
					break;

				case BarcodeType.Matrix2of5:
					dp.Matrix2of5Object.Enabled = enabled;
					break;

				case BarcodeType.MaxiCode:
					dp.MaxiCodeObject.Enabled = enabled;
					break;

				case BarcodeType.MicroPdf:
					dp.MicroPDF.Enabled = enabled;
					break;

				case BarcodeType.MicroQR:
					dp.MicroQR.Enabled = enabled;
					break;

				case BarcodeType.MSI:
					dp.Msi.Enabled = enabled;
					break;

				case BarcodeType.PDF417:
					dp.Pdf417Object.Enabled = enabled;
					break;

				case BarcodeType.QrCode:
					dp.QrCodeObject.Enabled = enabled;
					break;

				case BarcodeType.TLC39:
					dp.Tlc39Object.Enabled = enabled;
					break;

				case BarcodeType.UkPostal:
					dp.UkPostalObject.Enabled = enabled;
					break;

				case BarcodeType.UPCA:
					dp.UpcaObject.Enabled = enabled;
					break;

				case BarcodeType.UPCE0:
					dp.Upce0Object.Enabled = enabled;
					break;

				case BarcodeType.UPCE1:
					dp.Upce1Object.Enabled = enabled;
					break;

				case BarcodeType.US4StateFICS:
					dp.Us4StateFicsObject.Enabled = enabled;
					break;

				case BarcodeType.USPostnet:
					dp.UsPostNetObject.Enabled = enabled;
					break;
				case BarcodeType.USPlanet:
					dp.UsPlanetObject.Enabled = enabled;
					break;
			}
		}

		/// <summary>
		/// Enables the scanner first, hands its config to the shared settings instance, then
		/// applies it. This runs on every connection through InitScanner and also from
		/// EnableDefaultBarcodeTypes.
		/// </summary>
		private void LoadSharedSymbologySettings()
		{
			if (!_scanner.IsEnable)
				_scanner.Enable();

			ZebraMC36SharedScannerSettings.Instance.LoadSharedSettings(_scanner.Config);
			_applySettings();
		}

		#endregion IBarcodeScannerSettingsEx
	}
}
