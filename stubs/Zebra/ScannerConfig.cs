// Stands in for Zebra's Com.Symbol.Scanning SDK (the MC36's built-in imager, a device): the imager's configuration,
// with the parameters the module sets and reads.
namespace Com.Symbol.Scanning
{
	public class ScannerConfig
	{
		public enum AudioStreamType { Ringer, Media, Alarams, Hwbeeper }
		public enum BooklandFormat { Isbn10, Isbn13 }
		public enum CheckDigit { One, Two }
		public enum CheckDigitScheme { Mod1110, Mod1010 }
		public enum CodeIdType { None, Aim, Symbol }
		public enum CouponReport { Old, New, Both }
		public enum Inverse1DMode { Disabled, Enabled, Auto }
		public enum Isbt128ContactMode { Never, Always, Auto }
		public enum LcdMode { Disabled, Enabled }
		public enum LinearSecurityLevel { ShortOrCodabar, AllTwice, LongAndShort, AllThrice }
		public enum PickList { Disabled, Enabled }
		public enum PowerMode { Low, AlwaysOn }
		public enum Preamble { None, SysChar, CountryAndSysChar }
		public enum SecurityLevel { Level0, Level1, Level2, Level3 }
		public enum SupplementalMode { No, Always, Auto, Smart, S378379, S978979, S977, S414419434439 }
		public enum UccLinkMode { LinkFlagIgnored, AlwaysLinked, AutoDiscriminate }
		public enum VerifyCheckDigit { No, One, Two }

		public ScanParams ScanParamsObject { get; } = new ScanParams();

		public DecoderParams DecoderParamsObject { get; } = new DecoderParams();

		public class ScanParams
		{
			public string DecodeAudioFeedbackUri { get; set; }
			public AudioStreamType AudioStreamType { get; set; }
			public CodeIdType CodeIdType { get; set; }
			public string Encoding { get; set; }
			public bool DecodeLEDFeedback { get; set; }
			public bool DecodeHapticFeedback { get; set; }
			public int DecodeLEDTime { get; set; }
		}

		public class Decoder
		{
			public bool Enabled { get; set; }
		}

		public class LengthDecoder : Decoder
		{
			public int Length1 { get; set; }
			public int Length2 { get; set; }
		}

		public class Codabar : LengthDecoder
		{
			public bool ClsiEditing { get; set; }
			public bool NotisEditing { get; set; }
		}

		public class Code11 : LengthDecoder
		{
			public bool ReportCheckDigit { get; set; }
			public VerifyCheckDigit VerifyCheckDigit { get; set; }
		}

		public class Code128 : LengthDecoder
		{
			public bool EnableEan128 { get; set; }
			public bool EnableIsbt128 { get; set; }
			public Isbt128ContactMode Isbt128ConcatMode { get; set; }
			public bool CheckIsbtTable { get; set; }
		}

		public class Code39 : LengthDecoder
		{
			public bool VerifyCheckDigit { get; set; }
			public bool ReportCheckDigit { get; set; }
			public bool FullAscii { get; set; }
			public bool ConvertToCode32 { get; set; }
			public bool ReportCode32Prefix { get; set; }
		}

		public class I2of5 : LengthDecoder
		{
			public VerifyCheckDigit VerifyCheckDigit { get; set; }
			public bool ReportCheckDigit { get; set; }
			public bool ConvertToEan13 { get; set; }
		}

		public class Matrix2of5 : LengthDecoder
		{
			public bool Redundancy { get; set; }
			public bool ReportCheckDigit { get; set; }
			public bool VerifyCheckDigit { get; set; }
		}

		public class Msi : LengthDecoder
		{
			public CheckDigit CheckDigits { get; set; }
			public CheckDigitScheme Checkdigitscheme { get; set; }
			public bool ReportCheckDigit { get; set; }
		}

		public class Upca : Decoder
		{
			public Preamble Preamble { get; set; }
			public bool ReportCheckDigit { get; set; }
		}

		public class Upce : Upca
		{
			public bool ConvertToUpca { get; set; }
		}

		public class UpcEanParams
		{
			public bool CouponCode { get; set; }
			public SupplementalMode SupplementalMode { get; set; }
			public SecurityLevel SecurityLevel { get; set; }
			public bool BooklandCode { get; set; }
			public CouponReport CouponReport { get; set; }
			public bool EanZeroExtend { get; set; }
			public BooklandFormat BooklandFormat { get; set; }
			public bool ConvertDataBarToUpcEan { get; set; }
			public int SupplementalRetries { get; set; }
		}

		public class DecoderParams
		{
			public Decoder AustralianPostalObject { get; } = new Decoder();
			public Decoder AztecObject { get; } = new Decoder();
			public Decoder Chinese2of5Object { get; } = new Decoder();
			public Codabar CodabarObject { get; } = new Codabar();
			public Code11 Code11Object { get; } = new Code11();
			public Code128 Code128Object { get; } = new Code128();
			public Code39 Code39Object { get; } = new Code39();
			public LengthDecoder Code93Object { get; } = new LengthDecoder();
			public Decoder CompositeABObject { get; } = new Decoder();
			public Decoder CompositeCObject { get; } = new Decoder();
			public UpcEanParams UpcEanParamsObject { get; } = new UpcEanParams();
			public Decoder DataMatrixObject { get; } = new Decoder();
			public LengthDecoder D2Of5Object { get; } = new LengthDecoder();
			public Decoder Ean13 { get; } = new Decoder();
			public Decoder Ean8 { get; } = new Decoder();
			public Decoder Gs1Databar { get; } = new Decoder();
			public Decoder Gs1DatabarExp { get; } = new Decoder();
			public Decoder Gs1DatabarLim { get; } = new Decoder();
			public Decoder HanXinObject { get; } = new Decoder();
			public I2of5 I2Of5Object { get; } = new I2of5();
			public Decoder JapanesePostalObject { get; } = new Decoder();
			public Decoder Korean3of5Object { get; } = new Decoder();
			public Matrix2of5 Matrix2of5Object { get; } = new Matrix2of5();
			public Decoder MaxiCodeObject { get; } = new Decoder();
			public Decoder MicroPDF { get; } = new Decoder();
			public Decoder MicroQR { get; } = new Decoder();
			public Msi Msi { get; } = new Msi();
			public Decoder Pdf417Object { get; } = new Decoder();
			public Decoder QrCodeObject { get; } = new Decoder();
			public Decoder Tlc39Object { get; } = new Decoder();
			public Decoder TriOptic39Object { get; } = new Decoder();
			public Decoder UkPostalObject { get; } = new Decoder();
			public Upca UpcaObject { get; } = new Upca();
			public Upce Upce0Object { get; } = new Upce();
			public Upce Upce1Object { get; } = new Upce();
			public Decoder UsPlanetObject { get; } = new Decoder();
			public Decoder UsPostNetObject { get; } = new Decoder();
			public Decoder Us4StateFicsObject { get; } = new Decoder();
		}
	}
}
