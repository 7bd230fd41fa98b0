/*
 * Copies barcode-scanner settings from another package's shared preferences onto a ScannerConfig.
 * Callers reach the single lazily created instance through Instance and call LoadSharedSettings,
 * which opens the preferences through a cached package context and assigns decoder and scan
 * parameters one key at a time, using a hard-coded default whenever a key is absent. Preferences
 * stored as strings are turned into ScannerConfig enum values by small private converters: each
 * parses an integer, chooses a value from it, and returns a fixed fallback when parsing throws. If
 * any step throws, the exception is logged and the remaining assignments are skipped, so the
 * config keeps whatever was set before the failure.
 */
using System;
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Com.Symbol.Scanning;

namespace Alnotor.Warehouse.Compact.ZebraMC36 {
	internal class ZebraMC36SharedScannerSettings {
		/// <summary>
		/// The package name selects whose context is created, and the settings name is the
		/// preferences file opened inside that context.
		/// </summary>
		private const string
			SHARED_PREF_PACKAGE_NAME = "com.symbol.scanconfig",
			SHARED_PREF_SETTINGS_NAME = "com.symbol.scanconfig_preferences";

        /// <summary>
        /// Shared instance, created on the first read of Instance. The class keeps no per-instance
        /// state, so the instance serves only to reach LoadSharedSettings.
        /// </summary>
        private static ZebraMC36SharedScannerSettings _instance = null;
        /// <summary>
        /// Context of the other package, built once and reused by every later load.
        /// </summary>
        private static Context _scannerConfigCtx = null;

		private static Context ScannerConfigContext
		{
			get	{
				// If CreatePackageContext throws, the field stays null and the next read tries
				// again. Inside LoadSharedSettings, that exception is caught and logged like any
				// other load failure.
				if (_scannerConfigCtx == null)
				{
					// IgnoreSecurity asks Android to load the other package's context regardless
					// of its security restrictions, so that its preferences file can be opened
					// from this process.
					_scannerConfigCtx = Alnotor.Common.Context.CreatePackageContext(
						SHARED_PREF_PACKAGE_NAME, 
						PackageContextFlags.IgnoreSecurity);
				}
				return _scannerConfigCtx;
			}
		}

        internal static ZebraMC36SharedScannerSettings Instance
        {
            get 
            {
                if (_instance == null)
                {
                    _instance = new ZebraMC36SharedScannerSettings();
                }
                return _instance;
            }
        }
        
        /// <summary>
        /// The private constructor leaves Instance as the only place an instance is created.
        /// </summary>
        private ZebraMC36SharedScannerSettings()
		{ }

        /// <summary>
        /// Writes into sc in place and returns nothing. sc, its ScanParamsObject and its
        /// DecoderParamsObject must be non-null; otherwise the resulting NullReferenceException is
        /// caught and logged, and nothing is assigned.
        /// </summary>
        internal void LoadSharedSettings(ScannerConfig sc)
        {
            try
            {
                // The using block disposes the preferences wrapper once every key has been read.
                // Each key must be readable from this app, or the reads fall back to their
                // defaults or throw.
                using (ISharedPreferences prefs = ScannerConfigContext.GetSharedPreferences(SHARED_PREF_SETTINGS_NAME, FileCreationMode.WorldReadable))
                {
                    // The same two keys are read again at the end of the method, with identical
                    // defaults, and that later assignment is the one that remains. Any change to
                    // their key or default has to be made in both places.
                    sc.ScanParamsObject.DecodeAudioFeedbackUri = prefs.GetString("audio_feed_back", "content://media/internal/audio/media/97");
                    // The default "0" reaches the default branch of getAudioStreamType and gives
                    // Ringer.
                    sc.ScanParamsObject.AudioStreamType = this.getAudioStreamType(prefs.GetString("volume_type", "0"));
                    // When a key is absent, every symbology listed here is enabled except Codabar,
                    // whose default is false.
                    sc.DecoderParamsObject.UpcaObject.Enabled = prefs.GetBoolean("UPCA", true);
                    sc.DecoderParamsObject.Upce0Object.Enabled = prefs.GetBoolean("UPCE0", true);
                    sc.DecoderParamsObject.Ean13.Enabled = prefs.GetBoolean("EAN13", true);
                    sc.DecoderParamsObject.Ean8.Enabled = prefs.GetBoolean("EAN8", true);
                    sc.DecoderParamsObject.Code128Object.Enabled = prefs.GetBoolean("Code128", true);
                    sc.DecoderParamsObject.Code39Object.Enabled = prefs.GetBoolean("Code39", true);
                    sc.DecoderParamsObject.I2Of5Object.Enabled = prefs.GetBoolean("Interleaved_2of5", true);
                    sc.DecoderParamsObject.Gs1Databar.Enabled = prefs.GetBoolean("GS1_DataBar", true);
                    sc.DecoderParamsObject.Gs1DatabarExp.Enabled = prefs.GetBoolean("GS1_DataBar_Expanded", true);
                    sc.DecoderParamsObject.Gs1DatabarLim.Enabled = prefs.GetBoolean("GS1_DataBar_Limited", true);
                    sc.DecoderParamsObject.CodabarObject.Enabled = prefs.GetBoolean("Codabar", false);
                    sc.DecoderParamsObject.Msi.Enabled = prefs.GetBoolean("MSI", true);
                    sc.DecoderParamsObject.Code93Object.Enabled = prefs.GetBoolean("Code93", true);
                    sc.DecoderParamsObject.TriOptic39Object.Enabled = prefs.GetBoolean("Trioptic39", true);
                    sc.DecoderParamsObject.D2Of5Object.Enabled = prefs.GetBoolean("Discrete_2of5", true);
                    sc.DecoderParamsObject.Chinese2of5Object.Enabled = prefs.GetBoolean("Chinese_2of5", true);
                    sc.DecoderParamsObject.Code11Object.Enabled = prefs.GetBoolean("Code11", true);
                    sc.DecoderParamsObject.Upce1Object.Enabled = prefs.GetBoolean("UPCE1", true);
                    // The default "1" maps to Preamble.SysChar. The UPC-E1 preamble further down
                    // defaults to "0", which maps to None.
                    sc.DecoderParamsObject.UpcaObject.Preamble = this.getPreamble(prefs.GetString("upca_preamble", "1"));
                    sc.DecoderParamsObject.UpcaObject.ReportCheckDigit = prefs.GetBoolean("upca_check_dig", true);
                    sc.DecoderParamsObject.Upce0Object.Preamble = this.getPreamble(prefs.GetString("upce0_preamble", "1"));
                    sc.DecoderParamsObject.Upce0Object.ReportCheckDigit = prefs.GetBoolean("upce0_check_dig", false);
                    sc.DecoderParamsObject.Upce0Object.ConvertToUpca = prefs.GetBoolean("upce0_upca", false);
                    // Lengths are stored as strings and parsed with int.Parse. A stored value that
                    // is not a number throws FormatException, which skips every later assignment
                    // and goes to the catch below. Code 128 defaults to lengths 0 and 55.
                    sc.DecoderParamsObject.Code128Object.Length1 = int.Parse(prefs.GetString("code128_length1", "0"));
                    sc.DecoderParamsObject.Code128Object.Length2 = int.Parse(prefs.GetString("code128_length2", "55"));
                    sc.DecoderParamsObject.Code128Object.EnableIsbt128 = prefs.GetBoolean("code128_isbt", true);
                    sc.DecoderParamsObject.Code128Object.EnableEan128 = prefs.GetBoolean("code128_gs1", true);
                    // The default "0" gives Isbt128ContactMode.Never, because only 1 maps to
                    // Always.
                    sc.DecoderParamsObject.Code128Object.Isbt128ConcatMode = this.getIsbt128ContactMode(prefs.GetString("code128_concatenation", "0"));
                    sc.DecoderParamsObject.Code128Object.CheckIsbtTable = prefs.GetBoolean("code128_isbt_table", false);
                    sc.DecoderParamsObject.Code39Object.Length1 = int.Parse(prefs.GetString("code39_length1", "0"));
                    sc.DecoderParamsObject.Code39Object.Length2 = int.Parse(prefs.GetString("code39_length2", "55"));
                    sc.DecoderParamsObject.Code39Object.VerifyCheckDigit = prefs.GetBoolean("code39_verify_dig", false);
                    sc.DecoderParamsObject.Code39Object.ReportCheckDigit = prefs.GetBoolean("code39_report_dig", false);
                    sc.DecoderParamsObject.Code39Object.FullAscii = prefs.GetBoolean("code39_full_ascii", false);
                    sc.DecoderParamsObject.Code39Object.ConvertToCode32 = prefs.GetBoolean("code39_code32", false);
                    sc.DecoderParamsObject.Code39Object.ReportCode32Prefix = prefs.GetBoolean("code39_prefix", false);
                    // The Interleaved 2 of 5 defaults are 14 and 10, so Length1 is larger than
                    // Length2 here, unlike the other symbologies read in this method.
                    sc.DecoderParamsObject.I2Of5Object.Length1 = int.Parse(prefs.GetString("i2of5_length1", "14"));
                    sc.DecoderParamsObject.I2Of5Object.Length2 = int.Parse(prefs.GetString("i2of5_length2", "10"));
                    // The default "0" gives VerifyCheckDigit.No. Code 11 reuses the same converter
                    // with default "1", which gives One.
                    sc.DecoderParamsObject.I2Of5Object.VerifyCheckDigit = this.getVerifyCheckDigit(prefs.GetString("i2of5_check_dig", "0"));
                    sc.DecoderParamsObject.I2Of5Object.ReportCheckDigit = prefs.GetBoolean("i2of5_report_dig", false);
                    sc.DecoderParamsObject.I2Of5Object.ConvertToEan13 = prefs.GetBoolean("i2of5_itf14_ean13", false);
                    sc.DecoderParamsObject.CodabarObject.Length1 = int.Parse(prefs.GetString("codabar_length1", "6"));
                    sc.DecoderParamsObject.CodabarObject.Length2 = int.Parse(prefs.GetString("codabar_length2", "55"));
                    sc.DecoderParamsObject.CodabarObject.ClsiEditing = prefs.GetBoolean("codabar_clsi", false);
                    sc.DecoderParamsObject.CodabarObject.NotisEditing = prefs.GetBoolean("codabar_notis", false);
                    sc.DecoderParamsObject.Msi.Length1 = int.Parse(prefs.GetString("msi_length1", "4"));
                    sc.DecoderParamsObject.Msi.Length2 = int.Parse(prefs.GetString("msi_length2", "55"));
                    // Both MSI defaults are "0", which yield CheckDigit.One and
                    // CheckDigitScheme.Mod1110; a stored "1" yields Two and Mod1010.
                    sc.DecoderParamsObject.Msi.CheckDigits = this.getCheckDig(prefs.GetString("msi_check_dig", "0"));
                    sc.DecoderParamsObject.Msi.Checkdigitscheme = this.getCheckDigSch(prefs.GetString("msi_check_dig_scheme", "0"));
                    sc.DecoderParamsObject.Msi.ReportCheckDigit = prefs.GetBoolean("msi_report_dig", false);
                    sc.DecoderParamsObject.Code93Object.Length1 = int.Parse(prefs.GetString("code93_length1", "0"));
                    sc.DecoderParamsObject.Code93Object.Length2 = int.Parse(prefs.GetString("code93_length2", "55"));
                    sc.DecoderParamsObject.D2Of5Object.Length1 = int.Parse(prefs.GetString("d2of5_length1", "12"));
                    sc.DecoderParamsObject.D2Of5Object.Length2 = int.Parse(prefs.GetString("d2of5_length2", "55"));
                    sc.DecoderParamsObject.Code11Object.Length1 = int.Parse(prefs.GetString("code11_length1", "4"));
                    sc.DecoderParamsObject.Code11Object.Length2 = int.Parse(prefs.GetString("code11_length2", "55"));
                    sc.DecoderParamsObject.Code11Object.ReportCheckDigit = prefs.GetBoolean("code11_report_dig", false);
                    sc.DecoderParamsObject.Code11Object.VerifyCheckDigit = this.getVerifyCheckDigit(prefs.GetString("code11_verify_check_dig", "1"));
                    sc.DecoderParamsObject.Matrix2of5Object.Length1 = int.Parse(prefs.GetString("m2of5_length1", "0"));
                    sc.DecoderParamsObject.Matrix2of5Object.Length2 = int.Parse(prefs.GetString("m2of5_length2", "55"));
                    sc.DecoderParamsObject.Matrix2of5Object.Redundancy = prefs.GetBoolean("m2of5_redundancy", false);
                    sc.DecoderParamsObject.Matrix2of5Object.ReportCheckDigit = prefs.GetBoolean("m2of5_report_dig", false);
                    sc.DecoderParamsObject.Matrix2of5Object.VerifyCheckDigit = prefs.GetBoolean("m2of5_verify_dig", false);
                    sc.DecoderParamsObject.Upce1Object.Preamble = this.getPreamble(prefs.GetString("upce1_preamble", "0"));
                    sc.DecoderParamsObject.Upce1Object.ReportCheckDigit = prefs.GetBoolean("upce1_report_dig", false);
                    sc.DecoderParamsObject.Upce1Object.ConvertToUpca = prefs.GetBoolean("upce1_upca", false);
                    // The default "0" falls through to Level0, and the supplemental-mode default
                    // "0" gives SupplementalMode.No.
                    sc.DecoderParamsObject.UpcEanParamsObject.SecurityLevel = this.getSecurityLevel(prefs.GetString("upcean_security_level", "0"));
                    sc.DecoderParamsObject.UpcEanParamsObject.SupplementalMode = this.getSupplementalMode(prefs.GetString("supplemental_mode", "0"));
                    sc.DecoderParamsObject.UpcEanParamsObject.BooklandCode = prefs.GetBoolean("bookland", false);
                    sc.DecoderParamsObject.UpcEanParamsObject.CouponCode = prefs.GetBoolean("coupon", false);
                    // The default "2" gives CouponReport.Both, since getCouponReport maps only 0
                    // to Old and every other number to Both.
                    sc.DecoderParamsObject.UpcEanParamsObject.CouponReport = this.getCouponReport(prefs.GetString("coupon_rm", "2"));
                    sc.DecoderParamsObject.UpcEanParamsObject.EanZeroExtend = prefs.GetBoolean("ez_extend", false);
                    // The default "0" gives Isbn10; only a stored "1" selects Isbn13.
                    sc.DecoderParamsObject.UpcEanParamsObject.BooklandFormat = this.getBooklandFormat(prefs.GetString("bookland_format", "0"));
                    sc.DecoderParamsObject.UpcEanParamsObject.ConvertDataBarToUpcEan = prefs.GetBoolean("convert_upcean", false);
                    // The retry count is parsed like the lengths, so a non-numeric stored value
                    // ends the load here.
                    sc.DecoderParamsObject.UpcEanParamsObject.SupplementalRetries = int.Parse(prefs.GetString("retry_count", "10"));
                    // The default "0" gives CodeIdType.None; "1" gives Aim.
                    sc.ScanParamsObject.CodeIdType = this.getCodeIdType(prefs.GetString("code_id", "0"));
                    sc.ScanParamsObject.Encoding = prefs.GetString("encoding", "UTF-8");
                    sc.ScanParamsObject.DecodeLEDFeedback = prefs.GetBoolean("led_feed_back", true);
                    sc.ScanParamsObject.DecodeHapticFeedback = prefs.GetBoolean("haptic_feed_back", false);
                    // The LED time is parsed from a string with default 75, and a non-numeric
                    // value throws like the lengths do.
                    sc.ScanParamsObject.DecodeLEDTime = int.Parse(prefs.GetString("decode_led_time", "75"));
                    sc.ScanParamsObject.AudioStreamType = this.getAudioStreamType(prefs.GetString("volume_type", "0"));
                    sc.ScanParamsObject.DecodeAudioFeedbackUri = prefs.GetString("audio_feed_back", "content://media/internal/audio/media/97");
                }
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed, so the caller gets no signal that loading
                // stopped partway.
                Alnotor.Log.Write("LoadSharedSettings", e);
            }
        }

        /// <summary>
        /// All the converters share one shape. int.Parse throws on null, empty or non-numeric
        /// input, and the catch returns a value that differs from the default branch, so an
        /// unparsable string and an unhandled number give different results. Here "1" gives Media,
        /// "2" gives Alarams, "0" or "7" gives Ringer, and "x" gives Hwbeeper.
        /// </summary>
        private ScannerConfig.AudioStreamType getAudioStreamType(string paramString)
        {
            try
            {
                switch (int.Parse(paramString))
                {
                    case 1:
                        return ScannerConfig.AudioStreamType.Media;
                    case 2:
                        return ScannerConfig.AudioStreamType.Alarams;
                    default:
                        return ScannerConfig.AudioStreamType.Ringer;
                }
            }
            catch
            {
                return ScannerConfig.AudioStreamType.Hwbeeper;
            }
        }

        /// <summary>
        /// "1" gives Isbn13, any other number gives Isbn10, and an unparsable string also gives
        /// Isbn13.
        /// </summary>
        private ScannerConfig.BooklandFormat getBooklandFormat(string paramString)
        {
            try
            {
                if (int.Parse(paramString) == 1)
                {
                    return ScannerConfig.BooklandFormat.Isbn13;
                }
                return ScannerConfig.BooklandFormat.Isbn10;
            }
            catch
            {
                return ScannerConfig.BooklandFormat.Isbn13;
            }
        }

        /// <summary>
        /// "1" gives Two and any other number gives One. An unparsable string gives Two, the same
        /// as "1".
        /// </summary>
        private ScannerConfig.CheckDigit getCheckDig(string paramString)
        {
            try
            {
                if (int.Parse(paramString) == 1)
                {
                    return ScannerConfig.CheckDigit.Two;
                }
                return ScannerConfig.CheckDigit.One;
            }
            catch
            {
                return ScannerConfig.CheckDigit.Two;
            }
        }

        /// <summary>
        /// "1" gives Mod1010 and any other number gives Mod1110. An unparsable string gives
        /// Mod1010, matching "1".
        /// </summary>
        private ScannerConfig.CheckDigitScheme getCheckDigSch(string paramString)
        {
            try
            {
                if (int.Parse(paramString) == 1)
                {
                    return ScannerConfig.CheckDigitScheme.Mod1010;
                }
                return ScannerConfig.CheckDigitScheme.Mod1110;
            }
            catch
            {
                return ScannerConfig.CheckDigitScheme.Mod1010;
            }
        }

        /// <summary>
        /// "1" gives Aim and any other number gives None. CodeIdType.Symbol is reachable only
        /// through a string that fails to parse.
        /// </summary>
        private ScannerConfig.CodeIdType getCodeIdType(string paramString)
        {
            try
            {
                if (int.Parse(paramString) == 1)
                {
                    return ScannerConfig.CodeIdType.Aim;
                }
                return ScannerConfig.CodeIdType.None;
            }
            catch
            {
                return ScannerConfig.CodeIdType.Symbol;
            }
        }

        /// <summary>
        /// Only 0 is tested: "0" gives Old and any other number, such as the default "2", gives
        /// Both. CouponReport.New is returned only when parsing fails.
        /// </summary>
        private ScannerConfig.CouponReport getCouponReport(string paramString)
        {
            try
            {
                if (int.Parse(paramString) == 0)
                {
                    return ScannerConfig.CouponReport.Old;
                }
                return ScannerConfig.CouponReport.Both;
            }
            catch
            {
                return ScannerConfig.CouponReport.New;
            }
        }

        /// <summary>
        /// "1" gives Enabled and any other number gives Disabled. Inverse1DMode.Auto is reachable
        /// only through an unparsable string.
        /// </summary>
        private ScannerConfig.Inverse1DMode getInverse(string paramString)
        {
            try
            {
                if (int.Parse(paramString) == 1)
                {
                    return ScannerConfig.Inverse1DMode.Enabled;
                }
                return ScannerConfig.Inverse1DMode.Disabled;
            }
            catch
            {
                return ScannerConfig.Inverse1DMode.Auto;
            }
        }

        /// <summary>
        /// "1" gives Always and any other number gives Never. Isbt128ContactMode.Auto comes only
        /// from a string that cannot be parsed.
        /// </summary>
        private ScannerConfig.Isbt128ContactMode getIsbt128ContactMode(string paramString)
        {
            try
            {
                if (int.Parse(paramString) == 1)
                {
                    return ScannerConfig.Isbt128ContactMode.Always;
                }
                return ScannerConfig.Isbt128ContactMode.Never;
            }
            catch
            {
                return ScannerConfig.Isbt128ContactMode.Auto;
            }
        }

        /// <summary>
        /// The parsed value is discarded, so any integer at all gives Disabled, and only an
        /// unparsable string gives Enabled.
        /// </summary>
        private ScannerConfig.LcdMode getLcdMode(string paramString)
        {
            try
            {
                int.Parse(paramString);
                return ScannerConfig.LcdMode.Disabled;
            }
            catch
            {
                return ScannerConfig.LcdMode.Enabled;
            }
        }

        /// <summary>
        /// "1" gives AllTwice, "2" gives LongAndShort, and any other number gives ShortOrCodabar.
        /// AllThrice is returned only when parsing fails.
        /// </summary>
        private ScannerConfig.LinearSecurityLevel getLinearSecurityLevel(string paramString)
        {
            try
            {
                switch (int.Parse(paramString))
                {
                    case 1:
                        return ScannerConfig.LinearSecurityLevel.AllTwice;
                    case 2:
                        return ScannerConfig.LinearSecurityLevel.LongAndShort;
                    default:
                        return ScannerConfig.LinearSecurityLevel.ShortOrCodabar;
                }
            }
            catch
            {
                return ScannerConfig.LinearSecurityLevel.AllThrice;
            }
        }

        /// <summary>
        /// As in getLcdMode, the number is parsed only to test that it is valid: any integer gives
        /// Disabled and an unparsable string gives Enabled.
        /// </summary>
        private ScannerConfig.PickList getPickList(string paramString)
        {
            try
            {
                int.Parse(paramString);
                return ScannerConfig.PickList.Disabled;
            }
            catch
            {
                return ScannerConfig.PickList.Enabled;
            }
        }

        /// <summary>
        /// Parsing is again only a validity test: any integer gives PowerMode.Low and an unparsable
        /// string gives AlwaysOn.
        /// </summary>
        private ScannerConfig.PowerMode getPowerMode(string paramString)
        {
            try
            {
                int.Parse(paramString);
                return ScannerConfig.PowerMode.Low;
            }
            catch
            {
                return ScannerConfig.PowerMode.AlwaysOn;
            }
        }

        /// <summary>
        /// "1" gives SysChar and any other number gives None. CountryAndSysChar is reachable only
        /// through an unparsable string.
        /// </summary>
        private ScannerConfig.Preamble getPreamble(string paramString)
        {
            try
            {
                if (int.Parse(paramString) == 1)
                {
                    return ScannerConfig.Preamble.SysChar;
                }
                return ScannerConfig.Preamble.None;
            }
            catch
            {
                return ScannerConfig.Preamble.CountryAndSysChar;
            }
        }

        /// <summary>
        /// "1" and "2" map to Level1 and Level2. "0" and every other number give Level0, and Level3
        /// is returned only when parsing fails.
        /// </summary>
        private ScannerConfig.SecurityLevel getSecurityLevel(string paramString)
        {
            try
            {
                switch (int.Parse(paramString))
                {
                    case 1:
                        return ScannerConfig.SecurityLevel.Level1;
                    case 2:
                        return ScannerConfig.SecurityLevel.Level2;
                    default:
                        return ScannerConfig.SecurityLevel.Level0;
                }
            }
            catch
            {
                return ScannerConfig.SecurityLevel.Level3;
            }
        }

        /// <summary>
        /// The numbers 0 through 6 each select their own mode, and any other number gives No, the
        /// same as 0. S977 is returned only for a string that fails to parse.
        /// </summary>
        private ScannerConfig.SupplementalMode getSupplementalMode(string paramString)
        {
            try
            {
                switch (int.Parse(paramString))
                {
                    case 0:
                        return ScannerConfig.SupplementalMode.No;
                    case 1:
                        return ScannerConfig.SupplementalMode.Always;
                    case 2:
                        return ScannerConfig.SupplementalMode.Auto;
                    case 3:
                        return ScannerConfig.SupplementalMode.Smart;
                    case 4:
                        return ScannerConfig.SupplementalMode.S378379;
                    case 5:
                        return ScannerConfig.SupplementalMode.S978979;
                    case 6:
                        return ScannerConfig.SupplementalMode.S414419434439;
                    default:
                        return ScannerConfig.SupplementalMode.No;
                }
            }
            catch
            {
                return ScannerConfig.SupplementalMode.S977;
            }
        }

        /// <summary>
        /// "1" gives AlwaysLinked and any other number gives LinkFlagIgnored. AutoDiscriminate is
        /// reachable only through an unparsable string.
        /// </summary>
        private ScannerConfig.UccLinkMode getUccLinkMode(string paramString)
        {
            try
            {
                if (int.Parse(paramString) == 1)
                {
                    return ScannerConfig.UccLinkMode.AlwaysLinked;
                }
                return ScannerConfig.UccLinkMode.LinkFlagIgnored;
            }
            catch
            {
                return ScannerConfig.UccLinkMode.AutoDiscriminate;
            }
        }

        /// <summary>
        /// "1" gives One and any other number gives No. VerifyCheckDigit.Two is returned only when
        /// parsing fails, so a stored "2" yields No.
        /// </summary>
        private ScannerConfig.VerifyCheckDigit getVerifyCheckDigit(string paramString)
        {
            try
            {
                if (int.Parse(paramString) == 1)
                {
                    return ScannerConfig.VerifyCheckDigit.One;
                }
                return ScannerConfig.VerifyCheckDigit.No;
            }
            catch
            {
                return ScannerConfig.VerifyCheckDigit.Two;
            }
        }
    }
}
