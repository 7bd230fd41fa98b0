using System;
using Android.Views;
using Alnotor.CompactForms;

namespace Alnotor.Barcoding
{
	public enum BarcodeType
	{
		Aztec,
		Chinese2of5,
		Codabar,
		Code11,
		Code128,
		Code39,
		Code93,
		CompositeAb,
		CompositeC,
		CouponCode,
		DataMatrix,
		Doublet,
		EAN128,
		EAN13,
		EAN8,
		Gs1Databar,
		Gs1DatabarExp,
		Gs1DatabarLim,
		HANXin,
		Interleaved2of5,
		ISBN,
		JapanesePostal,
		Korean3_of_5,
		Matrix2of5,
		MaxiCode,
		MicroPdf,
		MicroQR,
		MSI,
		PDF417,
		Postnet,
		QrCode,
		SupplEanWithAddons,
		TLC39,
		UkPostal,
		UPCA,
		UPCE0,
		UPCE1,
		US4StateFICS,
		USPlanet,
		USPostnet
	}

	/// <summary>
	/// Сканер штрихкодов устройства. Курок сканера слушается на всех формах приложения.
	/// </summary>
	public abstract class BarcodeScanner : IDisposable
	{
		/// <summary>
		/// Отсканированный код, переданный приложению.
		/// </summary>
		public event Action<string> Scan;

		protected BarcodeScanner()
		{
			CompactForm.GlobalKeyDown += OnGlobalKeyDown;
			CompactForm.GlobalKeyUp += OnGlobalKeyUp;
		}

		public virtual void Dispose()
		{
			CompactForm.GlobalKeyDown -= OnGlobalKeyDown;
			CompactForm.GlobalKeyUp -= OnGlobalKeyUp;
		}

		protected void OnScan(string code)
		{
			if (Scan != null)
				Scan(code);
		}

		public abstract bool IsTurnedOn { get; }

		public abstract bool IsSettingsAvailable { get; }

		public abstract bool ConnectToDecoder();

		public abstract bool DisconnectFromDecoder();

		public abstract void OnPause();

		public abstract void OnResume();

		public abstract void TurnOn();

		public abstract void TurnOff();

		protected abstract void OnGlobalKeyDown(object sender, View.KeyEventArgs e);

		protected abstract void OnGlobalKeyUp(object sender, View.KeyEventArgs e);

		public abstract void ShowSettings();

		public abstract void BackupSymbologySettings();

		public abstract void RestoreSymbologySettings();

		public abstract void EnableBarcodeType(BarcodeType type, bool enableOnlyThis);

		public abstract void DisableBarcodeType(BarcodeType type);

		public abstract void EnableDefaultBarcodeTypes();
	}

	/// <summary>
	/// Коды GS1-128: сканер может передать разделители групп как "]C1", в приложении разделитель по умолчанию "~".
	/// </summary>
	public static class Ean128
	{
		private const string SymbologyId = "]C1";
		private const string GroupSeparator = "\u001D";
		private const string Separator = "~";

		/// <summary>
		/// Убирает "]C1" в начале кода (идентификатор символики), остальные "]C1" и символы GS заменяет на "~".
		/// Пустой код даёт пустую строку.
		/// </summary>
		public static string Format(string code)
		{
			if (string.IsNullOrEmpty(code))
				return string.Empty;

			if (code.StartsWith(SymbologyId, StringComparison.Ordinal))
				code = code.Substring(SymbologyId.Length);

			return code.Replace(SymbologyId, Separator).Replace(GroupSeparator, Separator);
		}
	}

	public static class CommonDevice
	{
		/// <summary>
		/// Освобождает камеру перед захватом сканера. Эта программа камеру не открывает, освобождать нечего.
		/// </summary>
		public static void DisposeCamera()
		{
		}
	}
}
