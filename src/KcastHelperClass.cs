/*
 * Static helper shared across the application. It holds feed symbols, URL templates, display
 * formats and unit factors, converts times and prices for display, and fetches remote text over
 * HTTP. GetHTTPResponse is the single network entry point: GetKDS2ConfigInfo uses it to read a
 * sectioned config file into RegistryInfoClass.KDS2ConfigInfoClass.Instance, and
 * ReadMinimumRefreshRate then appends RefreshRateUri to the DataUri loaded there. Failures are
 * recorded in two static status fields, which later calls check before going to the network. The
 * price helpers change a PriceInfoClass in place rather than returning new values.
 */
using System;
using System.Net;
using System.IO;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Threading;

namespace FenveTo
{
	/// <summary>
	/// All members are static apart from the nested KDSNotificationInfo, so every caller shares the
	/// same status fields and colours.
	/// </summary>
	public class KcastHelperClass
	{
		#region Constants
			#region Supported Languages
				/// <summary>
				/// Display names of the supported languages, each in its own script; enumLanguages
				/// lists the same four in the same order.
				/// </summary>
				public const String Language_En = "English";
				public const String Language_Fr = "français";
				public const String Language_Cn = "简体中文";
				public const String Language_Hk = "繁體中文";
			#endregion

			#region Cultures
				/// <summary>
				/// Culture names applied by SetLanguage; CN and HK use theirs only for the UI
				/// culture.
				/// </summary>
				public const String Culture_EN = "en-US";
				public const String Culture_FR = "fr-FR";
				public const String Culture_CN = "zh-CN";
				public const String Culture_HK = "zh-HK";
			#endregion

			#region French
				/// <summary>
				/// Each article is written so the next word can be appended directly: two end in a
				/// space, and the elided form ends in its apostrophe.
				/// </summary>
				public const String French_Du = "du ";
				public const String French_De = "de ";
				public const String French_De_l = "de l'";
			#endregion

			#region Formats
				/// <summary>
				/// Custom DateTime patterns: tt gives the AM/PM designator for the 12-hour forms,
				/// HH the 0 to 23 hour for the 24-hour ones, and MMM the abbreviated month name of
				/// whatever CultureInfo is passed to ToString.
				/// </summary>
				public const String LongDateTimeFormat_12 = "dddd, d-MMM-yyyy h:mm tt";
				public const String LongDateTimeFormat_24 = "dddd, d-MMM-yyyy HH:mm";
				public const String MediumDateTimeFormat_24 = "ddd, d-MMM-yyyy HH:mm";
				public const String ShortTimeFormat_12 = "h:mm tt";
				public const String ShortTimeFormat_24 = "HH:mm";
				public const String ShortDateFormat = "dd-MMM-yyyy";
				public const String DayMonthFormat = "dd-MMM";
			#endregion

			#region Fonts
				public const String ArialFont = "Arial";
				public const String SimSunFont = "SimSun";
			#endregion

			#region Refresh Time
				/// <summary>
				/// ReadMinimumRefreshRate starts from MinRefreshRate and keeps it whenever the
				/// server value cannot be read.
				/// </summary>
				public const int MaxRefreshRate = 30;
				public const int MinRefreshRate = 30;
			#endregion

			#region Chart Periods
				public const String _24Hour = "24";
				public const String _3Day = "3";
				public const String _30Day = "30";
				public const String _60Day = "60";
				public const String _6Month = "6";
				public const String _1Year = "1";
				public const String _5Year = "5";
				public const String _10Year = "10";
				/// <summary>
				/// GetDateTimeDisplay writes this day suffix after the day number for CN and HK;
				/// the year and month suffixes come from resources instead.
				/// </summary>
				public const string ChineseTimeDay = "日";
			#endregion

			#region Numeric  Constants
				/// <summary>
				/// Each count equals the member count of its matching enum (5, 6, 14, 14).
				/// KDSItemsCount is their sum, 5+6+14+14 = 39, which is also the number of symbols
				/// in AllItemsPricesUri, so adding a symbol means updating the enum, the count and
				/// the list together.
				/// </summary>
				public const int PreciousMetalsCount = 5;
				public const int BaseMetalsCount = 6;
				public const int OilIndicesCount = 14;
				public const int CurrenciesCount = 14;
				public const int MaxGroupingIcons = 6;
				public const int MaxTaskbarIcons = 10;
				public const int KDSItemsCount = 39;
			#endregion

			#region URIs
				/// <summary>
				/// Chart paths are composite format strings relative to a chart base address. The
				/// argument count must match each template: five for precious metals, three for
				/// base metals and two for the others.
				/// </summary>
				public const String PreciousMetalChartUrl = "live/{0}/438_235/{1}_{2}_{3}_{4}.gif";

				public const String BaseMetalChartUrl = "live/base/438_235/{0}_{1}_usd_{2}.gif";

				public const String OilIndicesChartUrl = "live/indexes/438_235/{0}_{1}.gif";

				public const String CurrenciesChartUrl = "live/exch/438_235/{0}-{1}.gif";

				/// <summary>
				/// Relative query strings; ReadMinimumRefreshRate prefixes RefreshRateUri with
				/// KDS2ConfigInfoClass.Instance.DataUri. The symbols run in enum order: precious
				/// metals, base metals, oil and indices, then currencies.
				/// </summary>
				public const String AllItemsPricesUri = "getDataFeed?symbol=AU,AG,PT,PD,RH,CU,NI,AL,ZN,PB,UR,CL,DJI,IXIC,SPX,USDX,NYA,GSPTSE,N225,XAU,HUI,GOX,JGLDX,SPTTGD,GFMS,USD,CAD,INR,AUD,EUR,GBP,JPY,CHF,ZAR,CNY,BRL,MXN,HKD,RUB&apikey=YOUR_API_KEY";

				public const String MarketStatusUri = "getMarketStatus?apikey=YOUR_API_KEY";

				public const String RefreshRateUri = "getRefreshRate?group=PM&apikey=YOUR_API_KEY";


				public const String FeedbackUri = "http://feedback.example/scripts/feedback/comments.pl?type={0}&comment={1}&ver={2}&email={3}";

				/// <summary>
				/// GetKDS2ConfigInfo fills the placeholder with the assembly version, with each dot
				/// replaced by an underscore.
				/// </summary>
				public const String KDS2ConfigUri = "http://config.example/kcast/kcastwindows3/config_{0}.cfg";
			#endregion

			#region Conversions
				/// <summary>
				/// Each X_to_Y factor is how many Y make one X, so the reverse pair is its
				/// reciprocal (Gram_to_Ounce ≈ 1/31.1034768). A price per ounce or per pound is
				/// divided by the matching factor to give a price per target unit.
				/// </summary>
				private const double Ounce_to_Gram = 31.1034768;
				private const double Ounce_to_Kilo = 0.0311034768;

				private const double Gram_to_Ounce = 0.03215074656863;
				private const double Gram_to_Kilo = 0.001;

				private const double Kilo_to_Ounce = 32.15074656863;
				private const double Kilo_to_Gram = 1000;

				private const double Pound_to_Kilo = 0.45359237;
				private const double Pound_to_Tonne = 0.00045359237;

				private const double Kilo_to_Pound = 2.204622621849;
				private const double Kilo_to_Tonne = 0.001;

				private const double Tonne_to_Pound = 2204.622621849;
				private const double Tonne_to_Kilo = 1000;
			#endregion
		#endregion

		#region Enumerations
			/// <summary>
			/// enumLanguages
			/// </summary>
			public enum enumLanguages
			{
				EN,FR,CN,HK
			}

			/// <summary>
			/// enumTimeZones
			/// </summary>
			public enum enumTimeZones
			{
				LocalTime,
				NewYork,
				GMT
			}

			/// <summary>
			/// enumOilIndices
			/// </summary>
			public enum enumOilIndices
			{
				/// <summary>
				/// Member order matches the oil and index symbols in AllItemsPricesUri.
				/// </summary>
				CL, DJI, IXIC, SPX, USDX, NYA, GSPTSE, N225, XAU, HUI, GOX, JGLDX, SPTTGD, GFMS
			}

			/// <summary>
			/// enumPreciousMetals
			/// </summary>
			public enum enumPreciousMetals
			{
				/// <summary>
				/// Codes pair by position with enumPreciousMetalsName (au with gold, through rh
				/// with rhodium).
				/// </summary>
				au,ag,pt,pd,rh
			}

			/// <summary>
			/// enumPreciousMetalsName
			/// </summary>
			public enum enumPreciousMetalsName
			{
				gold,silver,platinum,palladium,rhodium
			}

			/// <summary>
			/// EnumBaseMetals
			/// </summary>
			public enum enumBaseMetals
			{
				cu, ni, al, zn, pb, ur
			}

			/// <summary>
			/// enumCurrencies
			/// </summary>
			public enum enumCurrencies
			{
				/// <summary>
				/// Same order as the currency symbols at the end of AllItemsPricesUri.
				/// </summary>
				USD, CAD, INR, AUD, EUR, GBP, JPY, CHF, ZAR, CNY, BRL, MXN, HKD, RUB
			}

			/// <summary>
			/// enumChangeStates
			/// </summary>
			public enum enumChangeStates
			{
				Up,Down,NoChange
			}

			/// <summary>
			/// enumIconColors
			/// </summary>
			public enum enumIconColors
			{
				/// <summary>
				/// GreenUp colours a rise green and a fall red; RedUp swaps the two, as applied in
				/// GetPanelImageAndTextColor.
				/// </summary>
				GreenUp,RedUp
			}

			/// <summary>
			/// enumIconStyles
			/// </summary>
			public enum enumIconStyles
			{
				Style1 = 1,
				Style2 = 2,
				Style3 = 3
			}

			/// <summary>
			/// enumConnectionStatus
			/// </summary>
			public enum enumConnectionStatus
			{
				OK,Internet,KDS
			}

			/// <summary>
			/// enumKDSConfigStatus
			/// </summary>
			public enum enumKDSConfigStatus
			{
				/// <summary>
				/// OK plus one value per failure kind. GetKDS2ConfigInfo keeps only the last value
				/// it sets, and ReadMinimumRefreshRate skips the network on ConfigFile or Data.
				/// </summary>
				OK,
				RefreshRate,
				Data,
				Chart,
				Banner,
				Update,
				Notification,
				ConfigFile
			}

			/// <summary>
			/// enumStatus
			/// </summary>
			public enum enumStatus
			{
				ON,OFF
			}

			/// <summary>
			/// enumUpgrades
			/// </summary>
			public enum enumUpgrades
			{
				None,Optional,Mandatory
			}

			/// <summary>
			/// enumButtonStatus
			/// </summary>
			public enum enumButtonStatus
			{
				Active,Inactive,Disabled
			}

			/// <summary>
			/// enumBidAsk
			/// </summary>
			public enum enumBidAsk
			{
				Bid, Ask, Both
			}

			/// <summary>
			/// enumChartPeriods
			/// </summary>
			public enum enumChartPeriods
			{
				_24h,_3d,_30d,_60d,_180d, _365d, _1825d, _3650d
			}

			/// <summary>
			/// enumItemTypes
			/// </summary>
			public enum enumItemTypes
			{
				PreciousMetals,
				BaseMetals,
				OilIndices,
				Currencies
			}

			/// <summary>
			/// enumUOMPreciousMetals
			/// </summary>
			public enum enumUOMPreciousMetals
			{
				oz,g,kg
			}

			/// <summary>
			/// enumUOMBaseMetals
			/// </summary>
			public enum enumUOMBaseMetals
			{
				lb, kg, ton
			}
		#endregion

		#region Variables
			/// <summary>
			/// SelectedLanguage - English is the default
			/// </summary>
			public static enumLanguages SelectedLanguage = enumLanguages.EN;			

			/// <summary>
			/// GetHTTPResponse and GetKDS2ConfigInfo set this to KDS on failure, and nothing else
			/// here changes it except the ConnectionStatus setter, so it stays KDS until a caller
			/// resets it.
			/// </summary>
			private static enumConnectionStatus eConnectionStatus = enumConnectionStatus.OK;
			
			/// <summary>
			/// Reset to OK at the start of each GetKDS2ConfigInfo call, then overwritten by any
			/// problem that call finds.
			/// </summary>
			private static enumKDSConfigStatus eKDSConfigStatus = enumKDSConfigStatus.OK;
		#endregion
		
		#region Colors
			public static Color EnabledTabTextColor = Color.FromArgb(184, 134, 11);
			public static Color EnabledTabColor = Color.FromArgb(0, 102, 153);
			public static Color ActiveButtonColor = Color.White;
			public static Color InactiveButtonColor = Color.DimGray;
			public static Color DisabledButtonColor = Color.LightCoral;

			/// <summary>
			/// These are the shared instances from System.Drawing.Brushes, not brushes owned by
			/// this class.
			/// </summary>
			public static Brush IconTextColorRed = Brushes.Red;
			public static Brush IconTextColorGreen = Brushes.DarkGreen;
			public static Brush IconTextColorGray = Brushes.DarkSlateGray;
		#endregion

		#region Methods
			/// <summary>
			/// IsNumeric
			/// </summary>
			/// <param name="val"></param>
			/// <param name="numberStyles"></param>
			/// <returns></returns>
			public static bool IsNumeric(String val, System.Globalization.NumberStyles numberStyles)
			{
				// Parses against the calling thread's CurrentCulture, which SetLanguage sets to
				// en-US for EN, CN and HK and to fr-FR for FR. The same text can therefore be
				// numeric under one language and not another: with AllowDecimalPoint alone, "1,5"
				// parses only under fr-FR.
				double result;
				return Double.TryParse(val, numberStyles, System.Globalization.CultureInfo.CurrentCulture, out result);
			}
		
			/// <summary>
			/// GetPanelImageAndTextColor
			/// </summary>
			/// <param name="changeState"></param>
			/// <param name="eIconColor"></param>
			/// <param name="image"></param>
			/// <param name="textColor"></param>
			public static void GetPanelImageAndTextColor(KcastHelperClass.enumChangeStates changeState, KcastHelperClass.enumIconColors eIconColor, ref Image image, ref Color textColor)
			{
				// Cleared first so the caller's previous image is never returned. textColor is set
				// only in the matched branches, so an unknown icon colour leaves it untouched and
				// leaves the image null.
				image = null;

				switch (changeState)
				{
					#region Up
						case enumChangeStates.Up:
							// Under GreenUp a rise is green; the Down branch reverses the pairing,
							// so under RedUp a rise is red and a fall green.
							switch (eIconColor)
							{
								case enumIconColors.GreenUp:
									image = FenveTo.Properties.Resources.panel_Green;
									textColor = Color.DarkGreen;
									break;
								case enumIconColors.RedUp:
									image = FenveTo.Properties.Resources.panel_Red;
									textColor = Color.Red;
									break;
								default:
								break;
							}
						break;
					#endregion
					
					#region Down
						case enumChangeStates.Down:
							switch (eIconColor)
							{
								case enumIconColors.GreenUp:
									image = FenveTo.Properties.Resources.panel_Red;
									textColor = Color.Red;
									break;
								case enumIconColors.RedUp:
									image = FenveTo.Properties.Resources.panel_Green;
									textColor = Color.DarkGreen;
									break;
								default:
								break;
							}
						break;
					#endregion

					#region No Change
						case enumChangeStates.NoChange:
							image = FenveTo.Properties.Resources.panel_Gray;
							textColor = Color.DarkSlateGray;
						break;					
					#endregion

					#region Not Found
						default:
							// An unknown change state gets a new blank 32x32 bitmap rather than
							// null, and textColor keeps the caller's value.
							image = new Bitmap(32, 32);
						break;
					#endregion
				}
			}

			/// <summary>
			/// FormatPrice
			/// </summary>
			/// <param name="price"></param>
			/// <returns></returns>
			public static String FormatPrice(Double price)
			{
				// Uses the current culture's general format with no fixed decimals, so 1234.5
				// shows as "1234.5" under en-US and "1234,5" under fr-FR.
				return price.ToString();
			}

			/// <summary>
			/// GetCurrentDateTimeDisplay
			/// </summary>
			/// <returns>String</returns>
			public static String CurrentLongDateTimeDisplay
			{
				get
				{
					// UtcNow converted to local time is passed with isEasternZone false, so
					// GetFormattedDate reads it as local and re-expresses it in the user's chosen
					// zone before formatting.
					DateTime currentTime = GetFormattedDate(TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, TimeZoneInfo.Local), false);

					return GetDateTimeDisplay(currentTime,LongDateTimeFormat_24);
				}
			}
			
			/// <summary>
			/// GetDateTimeDisplay
			/// </summary>
			/// <returns>String</returns>
			public static String GetDateTimeDisplay(DateTime currentDateTime, String dateTimeFormat)
			{
				// Stays empty for a language outside the four cases or a time zone outside the
				// three.
				String returnVal = String.Empty;

				switch (RegistryInfoClass.Instance.Language)
				{
					#region English,French
						case enumLanguages.EN:
						case enumLanguages.FR:
							switch (RegistryInfoClass.Instance.TimeZone)
							{
								case enumTimeZones.LocalTime:
									// EN and FR use the caller's pattern with CurrentCulture, then
									// append the localized zone label in parentheses for every
									// zone except local time.
									returnVal = currentDateTime.ToString(dateTimeFormat, System.Globalization.CultureInfo.CurrentCulture);
									break;
								case enumTimeZones.GMT:
									returnVal = String.Format("{0} ({1})", currentDateTime.ToString(dateTimeFormat, System.Globalization.CultureInfo.CurrentCulture), FenveTo.Properties.Resources.GMT);
									break;
								case enumTimeZones.NewYork:
									returnVal = String.Format("{0} ({1})", currentDateTime.ToString(dateTimeFormat, System.Globalization.CultureInfo.CurrentCulture), FenveTo.Properties.Resources.NYTime);
									break;
							}
							break;
						#endregion

					#region Chinese and HK
						case enumLanguages.CN:
						case enumLanguages.HK:
							switch (RegistryInfoClass.Instance.TimeZone)
							{
								case enumTimeZones.LocalTime:
									// CN and HK ignore dateTimeFormat. They join, with no
									// separators, the year, the Year suffix, the month without a
									// leading zero, the Month suffix, the day, ChineseTimeDay and
									// the HH:mm time.
									returnVal = String.Format("{0}{1}{2}{3}{4}{5}{6}",
																currentDateTime.Year, FenveTo.Properties.Resources.Year,
																currentDateTime.Month, FenveTo.Properties.Resources.Month,
																currentDateTime.Day, KcastHelperClass.ChineseTimeDay,
																currentDateTime.ToString(ShortTimeFormat_24));
									break;
								case enumTimeZones.GMT:
									returnVal = String.Format("{0}{1}{2}{3}{4}{5}{6}({7})",
																currentDateTime.Year, FenveTo.Properties.Resources.Year,
																currentDateTime.Month, FenveTo.Properties.Resources.Month,
																currentDateTime.Day, KcastHelperClass.ChineseTimeDay,
																currentDateTime.ToString(ShortTimeFormat_24),FenveTo.Properties.Resources.GMT);
									break;
								case enumTimeZones.NewYork:
									returnVal = String.Format("{0}{1}{2}{3}{4}{5}{6}({7})",
																currentDateTime.Year, FenveTo.Properties.Resources.Year,
																currentDateTime.Month, FenveTo.Properties.Resources.Month,
																currentDateTime.Day, KcastHelperClass.ChineseTimeDay,
																currentDateTime.ToString(ShortTimeFormat_24),FenveTo.Properties.Resources.NYTime);
									break;
							}
							break;
						#endregion
					
					#region Default (Did Not Fit In Language), Non-Link
						default:
						break;
					#endregion
				}

				return returnVal;
			}

			/// <summary>
			/// IsCritical
			/// </summary>
			/// <param name="ex"></param>
			/// <returns></returns>
			public static bool IsCritical(Exception ex)
			{
				// Returns true for runtime failures the process is not expected to recover from:
				// memory exhaustion, app domain unload errors, bad images or IL, and thread abort.
				// A general catch block can use it to tell these apart from ordinary errors.
				if (ex is OutOfMemoryException)
				{
					return true;
				}
				if (ex is AppDomainUnloadedException)
				{
					return true;
				}
				if (ex is BadImageFormatException)
				{
					return true;
				}
				if (ex is CannotUnloadAppDomainException)
				{
					return true;
				}
				if (ex is InvalidProgramException)
				{
					return true;
				}
				if (ex is ThreadAbortException)
				{
					return true;
				}
				return false;
			}

			/// <summary>
			/// GetFormattedDate
			/// </summary>
			/// <param name="easternTime"></param>
			/// <returns></returns>
			public static DateTime GetFormattedDate(DateTime easternTime, bool isEasternZone)
			{
				// Windows id of the US Eastern zone, which includes daylight time. If
				// FindSystemTimeZoneById cannot find or read it, the two catch blocks return the
				// input unchanged.
				String timeZoneId = "Eastern Standard Time";
				DateTime newTime;
				try
				{
						// Drops cached zone data so that TimeZoneInfo.Local reflects any change to
						// the machine's zone since the last call.
						TimeZoneInfo.ClearCachedData();

						// This default is also the result when TimeZone holds none of the three
						// handled values.
						newTime = easternTime;
						TimeZoneInfo estTimeZone = TimeZoneInfo.FindSystemTimeZoneById(timeZoneId);
						DateTime utcTime;
						// With isEasternZone the input is read as Eastern wall-clock time.
						// Otherwise ConvertTimeToUtc goes by the value's Kind, treating Local and
						// Unspecified as machine-local time and returning Utc values unchanged.
						if (isEasternZone)
						{
							utcTime = TimeZoneInfo.ConvertTimeToUtc(easternTime, estTimeZone);
						}
						else
						{
							utcTime = TimeZoneInfo.ConvertTimeToUtc(easternTime);
						}

						// The UTC instant is then shown in the zone chosen in RegistryInfoClass;
						// for example, 09:30 Eastern standard time is 14:30 UTC, shown as 14:30
						// for GMT and 09:30 for NewYork.
						switch (RegistryInfoClass.Instance.TimeZone)
						{
							case enumTimeZones.LocalTime:
								newTime = TimeZoneInfo.ConvertTimeFromUtc(utcTime, TimeZoneInfo.Local);
								break;
							case enumTimeZones.NewYork:
								newTime = TimeZoneInfo.ConvertTimeFromUtc(utcTime, estTimeZone);
								break;
							case enumTimeZones.GMT:
								newTime = utcTime;
								break;
						}
				}
				catch (TimeZoneNotFoundException)
				{
					newTime = easternTime;
				}
				catch (InvalidTimeZoneException)
				{
					newTime = easternTime;
				}

				return newTime;
			}

			/// <summary>
			/// GetCurrencyFlag
			/// </summary>
			/// <param name="currency"></param>
			/// <returns></returns>
			public static Image GetCurrencyFlag(KcastHelperClass.enumCurrencies currency)
			{
				// An unknown currency value falls back to the USD flag, just as GetCurrencyText
				// falls back to the USD title.
				Image currencyImg = null;
				switch (currency)
				{
					case enumCurrencies.USD:
						currencyImg = FenveTo.Properties.Resources.flag_USD;
						break;
					case enumCurrencies.CAD:
						currencyImg = FenveTo.Properties.Resources.flag_CAD;
						break;
					case enumCurrencies.INR:
						currencyImg = FenveTo.Properties.Resources.flag_INR;
						break;
					case enumCurrencies.AUD:
						currencyImg = FenveTo.Properties.Resources.flag_AUD;
						break;
					case enumCurrencies.EUR:
						currencyImg = FenveTo.Properties.Resources.flag_EUR;
						break;
					case enumCurrencies.GBP:
						currencyImg = FenveTo.Properties.Resources.flag_GBP;
						break;
					case enumCurrencies.JPY:
						currencyImg = FenveTo.Properties.Resources.flag_JPY;
						break;
					case enumCurrencies.CHF:
						currencyImg = FenveTo.Properties.Resources.flag_CHF;
						break;
					case enumCurrencies.ZAR:
						currencyImg = FenveTo.Properties.Resources.flag_ZAR;
						break;
					case enumCurrencies.CNY:
						currencyImg = FenveTo.Properties.Resources.flag_CNY;
						break;
					case enumCurrencies.BRL:
						currencyImg = FenveTo.Properties.Resources.flag_BRL;
						break;
					case enumCurrencies.MXN:
						currencyImg = FenveTo.Properties.Resources.flag_MXN;
						break;
					case enumCurrencies.HKD:
						currencyImg = FenveTo.Properties.Resources.flag_HKD;
						break;
					case enumCurrencies.RUB:
						currencyImg = FenveTo.Properties.Resources.flag_RUB;
						break;
					default:
						currencyImg = FenveTo.Properties.Resources.flag_USD;
						break;
				}
				return currencyImg;
			}

			/// <summary>
			/// GetCurrencyText
			/// </summary>
			/// <param name="currency"></param>
			/// <returns></returns>
			public static String GetCurrencyText(enumCurrencies currency)
			{
				String currencyText = null;
				switch (currency)
				{
					case enumCurrencies.USD:
						currencyText = FenveTo.Properties.Resources.Title_USD;
						break;
					case enumCurrencies.CAD:
						currencyText = FenveTo.Properties.Resources.Title_CAD;
						break;
					case enumCurrencies.INR:
						currencyText = FenveTo.Properties.Resources.Title_INR;
						break;
					case enumCurrencies.AUD:
						currencyText = FenveTo.Properties.Resources.Title_AUD;
						break;
					case enumCurrencies.EUR:
						currencyText = FenveTo.Properties.Resources.Title_EUR;
						break;
					case enumCurrencies.GBP:
						currencyText = FenveTo.Properties.Resources.Title_GBP;
						break;
					case enumCurrencies.JPY:
						currencyText = FenveTo.Properties.Resources.Title_JPY;
						break;
					case enumCurrencies.CHF:
						currencyText = FenveTo.Properties.Resources.Title_CHF;
						break;
					case enumCurrencies.ZAR:
						currencyText = FenveTo.Properties.Resources.Title_ZAR;
						break;
					case enumCurrencies.CNY:
						currencyText = FenveTo.Properties.Resources.Title_CNY;
						break;
					case enumCurrencies.BRL:
						currencyText = FenveTo.Properties.Resources.Title_BRL;
						break;
					case enumCurrencies.MXN:
						currencyText = FenveTo.Properties.Resources.Title_MXN;
						break;
					case enumCurrencies.HKD:
						currencyText = FenveTo.Properties.Resources.Title_HKD;
						break;
					case enumCurrencies.RUB:
						currencyText = FenveTo.Properties.Resources.Title_RUB;
						break;
					default:
						currencyText = FenveTo.Properties.Resources.Title_USD;
						break;
				}
				return currencyText;
			}

			/// <summary>
			/// GetUOMText
			/// </summary>
			/// <returns></returns>
			public static String GetUOMText(enumItemTypes itemType)
			{
				// Stays null for oil and index items and for currencies, which have no unit
				// setting here.
				String uomText = null;
				
				if(itemType==enumItemTypes.PreciousMetals)
				{
					switch (RegistryInfoClass.PreciousMetalRegistryClass.Instance.UOM)
					{
						case enumUOMPreciousMetals.oz:
							uomText = FenveTo.Properties.Resources.Ounce;
							break;
						case enumUOMPreciousMetals.g:
							uomText = FenveTo.Properties.Resources.Gram;
							break;
						case enumUOMPreciousMetals.kg:
							uomText =FenveTo.Properties.Resources.Kilo;
							break;
					}
				}
				else if(itemType==enumItemTypes.BaseMetals)
				{
					switch(RegistryInfoClass.BaseMetalRegistryClass.Instance.UOM)
					{
						case enumUOMBaseMetals.lb:
							uomText=FenveTo.Properties.Resources.Pound;
							break;
						case enumUOMBaseMetals.ton:
							uomText=FenveTo.Properties.Resources.Tonne;
							break;
						case enumUOMBaseMetals.kg:
							uomText = FenveTo.Properties.Resources.Kilo;
							break;
					}
				}
				// French labels are lowercased with CurrentCulture, which SetLanguage has made
				// fr-FR for this language.
				if (RegistryInfoClass.Instance.Language == enumLanguages.FR)
				{
					uomText = uomText.ToLower(CultureInfo.CurrentCulture);
				}

				return uomText;
			}

			
			/// <summary>
			/// SetLanguage
			/// </summary>
			/// <param name="language"></param>
			public static void SetLanguage(enumLanguages language)
			{
				// A value outside the four cases matches no branch, so neither culture changes.
				String culture = Culture_EN;

				switch (language)
				{
					case enumLanguages.EN:
						culture = Culture_EN;						
						// Both cultures are set on the current thread only; other threads keep
						// their own.
						Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
						Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
						break;

					case enumLanguages.FR:
						culture = Culture_FR;
						Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
						Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
						break;

					case enumLanguages.CN:
						//In simplified chinese, use the builtin EN formats, but use the CN translations						
						culture = Culture_EN;
						Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
						culture = Culture_CN;
						// Only the UI culture changes, so resource lookup returns Chinese strings
						// while dates and numbers still format as en-US.
						Thread.CurrentThread.CurrentUICulture = CultureInfo.CreateSpecificCulture(culture);
						break;

					case enumLanguages.HK:
						culture = Culture_EN;
						Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
						culture = Culture_HK;
						Thread.CurrentThread.CurrentUICulture = CultureInfo.CreateSpecificCulture(culture);
						break;
				}
			}

			/// <summary>
			/// SetLanguage
			/// </summary>
			public static void SetLanguage()
			{
				// Reapplies the language stored in RegistryInfoClass.Instance to the current
				// thread.
				SetLanguage(RegistryInfoClass.Instance.Language);
			}

			/// <summary>
			/// InternetConnectionState
			/// </summary>
			[Flags]
			private enum InternetConnectionState : int
			{
				/// <summary>
				/// Flag bits that InternetGetConnectedState writes to describe the connection type.
				/// </summary>
				INTERNET_CONNECTION_MODEM = 0x1,
				INTERNET_CONNECTION_LAN = 0x2,
				INTERNET_CONNECTION_PROXY = 0x4,
				INTERNET_RAS_INSTALLED = 0x10,
				INTERNET_CONNECTION_OFFLINE = 0x20,
				INTERNET_CONNECTION_CONFIGURED = 0x40,
			}

			/// <summary>
			/// WinINet call that returns true when any connection exists; its second argument is
			/// reserved and must be 0.
			/// </summary>
			[DllImport("wininet.dll")]
			private extern static bool InternetGetConnectedState(out InternetConnectionState Description, int ReservedValue);
				
			/// <summary>
			/// GetHTTPResponse
			/// </summary>
			/// <param name="requestUri"></param>
			/// <returns></returns>
			public static StreamReader GetHTTPResponse(string requestUri)
			{				
				// Returns a reader over the body only for a 200 response, and the caller owns it
				// and must close it to release the connection. Every other outcome returns null,
				// and a WebException also sets ConnectionStatus to KDS.
				HttpWebRequest webRequest = null;												
				HttpWebResponse webResponse = null;	
				Stream readStream = null;
				StreamReader reader = null;
				// A new container is made on each call, so response cookies are added to it but no
				// later request sends them.
				CookieContainer appCookieContainer = new CookieContainer();
				String installShieldLanguage = String.Empty;

				try
				{
					webRequest = (HttpWebRequest)HttpWebRequest.Create(requestUri);
					//Specify our cookie to the HTTPWebRequest.
					webRequest.CookieContainer = appCookieContainer;
					webRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 6.1; WOW64; Trident/4.0; SLCC2; .NET CLR 2.0.50727; .NET CLR 3.5.30729; .NET CLR 3.0.30729; Media Center PC 6.0; .NET4.0C; .NET4.0E)";
					// Timeout is in milliseconds, so 60000 is one minute.
					webRequest.Timeout = 60000;
					webRequest.AllowAutoRedirect = true;
					webRequest.Method = "GET";
					webRequest.Referer = "feed.example";
					webRequest.CookieContainer = appCookieContainer;
					webRequest.KeepAlive = true;
					// Custom headers send the assembly version and, when settings exist, the
					// installer and current language codes.
					webRequest.Headers.Add("KcastWin", AssemblyVersion);
					if (RegistryInfoClass.Instance != null)
					{
						// Maps Windows locale ids stored as strings (1033 English US, 3084 French
						// Canada, 2052 Chinese PRC, 1028 Chinese Taiwan) to short codes; any other
						// value sends ISLanguage as an empty string.
						switch(RegistryInfoClass.Instance.InstallShieldLanguage)
						{
							case "1033":
								installShieldLanguage = "EN";
								break;
							case "3084":
								installShieldLanguage = "FR";
								break;
							case "2052":
								installShieldLanguage = "CN";
								break;
							case "1028":
								installShieldLanguage = "HK";
								break;
						}

						webRequest.Headers.Add("ISLanguage", installShieldLanguage);
						// Sends the enum name, such as EN or FR.
						webRequest.Headers.Add("CurrentLanguage", RegistryInfoClass.Instance.Language.ToString());
					}

					// GetResponse throws WebException for error statuses such as 404 or 500, so
					// the StatusCode check only excludes other success codes.
					webResponse = (HttpWebResponse)webRequest.GetResponse();

					//success
					if (webResponse.StatusCode == HttpStatusCode.OK)
					{
						//get the request stream
						readStream = webResponse.GetResponseStream();

						//used to read the stream back as a string
						reader = new StreamReader(readStream);
					}					

					//recieve new container with response cookies
					foreach (Cookie cookie in webResponse.Cookies)
					{
						appCookieContainer.Add(cookie);
					}
				}
				catch (WebException)
				{
					// Only WebException is caught; other exceptions, such as UriFormatException
					// from Create, pass to the caller.
					eConnectionStatus = enumConnectionStatus.KDS;
				}

				return reader;
			}	
			
			//003 min: property mainy used to set error status when connection failes
			public static enumConnectionStatus ConnectionStatus
			{
				get { return eConnectionStatus; }
				set { eConnectionStatus = value; }
			}

			//003 min: property mainy used to set error status when connection failes
			public static enumKDSConfigStatus KDSConfigStatus
			{
				get { return eKDSConfigStatus; }
				set { eKDSConfigStatus = value; }
			}

			/// <summary>
			/// ReadMinimumRefreshRate
			/// </summary>
			/// <returns></returns>
			public static int ReadMinimumRefreshRate()
			{
				// This default is the result whenever the server is not asked or its answer cannot
				// be used.
				int refreshTime = MinRefreshRate;
									
				// Skips the request after a recorded connection failure, or when the config lacked
				// a file or a data section and DataUri cannot be relied on.
				if ((ConnectionStatus == enumConnectionStatus.OK)&&
						((KDSConfigStatus != enumKDSConfigStatus.ConfigFile) && ( KDSConfigStatus != enumKDSConfigStatus.Data)))
				{
					try
					{
						using (StreamReader reader = GetHTTPResponse(RegistryInfoClass.KDS2ConfigInfoClass.Instance.DataUri + RefreshRateUri))
						{
							// Takes the second comma-separated field of the first line, so a reply
							// line "PM,45" gives 45. A null reader, a missing line or field, or
							// non-numeric text all throw and land in the catch.
							refreshTime = Convert.ToInt32(reader.ReadLine().Split(',')[1]);
						}
					}
					catch (Exception)
					{
						return refreshTime;		
					}
				}
				
				return refreshTime;
			}

			/// <summary>
			/// check we are connected to a valid internet connection
			/// </summary>
			/// <returns></returns>
			public static bool IsConnectedToInternet()
			{
				KcastHelperClass.InternetConnectionState state;
				// The connection-type flags are read into state and then discarded.
				return InternetGetConnectedState(out state, 0);
			}

			/// <summary>
			/// getCurrentMidpointExchangeRate
			/// </summary>
			/// <param name="currentExchangeRatePriceInfo"></param>
			/// <returns></returns>
			private static double getCurrentMidpointExchangeRate(CurrencyPriceInfoClass currentExchangeRatePriceInfo)
			{
				double result = 0;

				if (currentExchangeRatePriceInfo != null)
				{
					// Midpoint of the rate's bid and ask: 1.30 and 1.32 give 1.31. It is 0 when no
					// currency info is given, which makes every converted price 0.
					result = (currentExchangeRatePriceInfo.RawBid + currentExchangeRatePriceInfo.RawAsk) / 2;									
				}

				return result;
			}

			/// <summary>
			/// getCloseMidpointExchangeRate
			/// </summary>
			/// <param name="currentExchangeRatePriceInfo"></param>
			/// <returns></returns>
			private static double getCloseMidpointExchangeRate(CurrencyPriceInfoClass currentExchangeRatePriceInfo)
			{
				double result = 0;

				if (currentExchangeRatePriceInfo != null)
				{					
					// Previous close of the rate is today's midpoint minus its Change; midpoint
					// 1.31 with Change 0.01 gives 1.30.
					result = getCurrentMidpointExchangeRate(currentExchangeRatePriceInfo) - currentExchangeRatePriceInfo.Change;
				}

				return result;
			}

			/// <summary>
			/// Close prices should always be USD
			/// </summary>
			/// <param name="currentBid"></param>
			/// <param name="change"></param>
			/// <returns></returns>
			private static double getCloseUSDPrice(double currentBid, double change)
			{
				// The USD close is recovered from the current bid and its USD change: 1200 - 20 =
				// 1180.
				return currentBid - change;
			}

			/// <summary>
			/// GetChangeInForeignCurrency
			/// </summary>
			/// <param name="currentBid"></param>
			/// <param name="change"></param>
			/// <param name="currentExchangeRatePriceInfo"></param>
			/// <returns></returns>
			private static double GetChangeInForeignCurrency(double currentBid, double change, CurrencyPriceInfoClass currentExchangeRatePriceInfo)
			{
				// Today's value at today's rate minus yesterday's value at yesterday's rate, so
				// the result includes both the item's move and the rate's move: 1200*1.31 -
				// 1180*1.30 = 1572 - 1534 = 38.
				return (currentBid * getCurrentMidpointExchangeRate(currentExchangeRatePriceInfo)) - 
						 (getCloseUSDPrice(currentBid, change) * getCloseMidpointExchangeRate(currentExchangeRatePriceInfo));
			}

			/// <summary>
			/// GetPercentChangeInForeignCurrency
			/// </summary>
			/// <param name="currentBid"></param>
			/// <param name="change"></param>
			/// <param name="currentExchangeRatePriceInfo"></param>
			/// <returns></returns>
			private static double GetPercentChangeInForeignCurrency(double currentBid, double change, CurrencyPriceInfoClass currentExchangeRatePriceInfo)
			{
				// Percentage of yesterday's foreign-currency value: 38 / 1534 * 100 ≈ 2.48. If the
				// close value is zero, double division gives NaN or infinity instead of throwing.
				return (GetChangeInForeignCurrency(currentBid, change, currentExchangeRatePriceInfo) / 
						  (getCloseUSDPrice(currentBid, change) * getCloseMidpointExchangeRate(currentExchangeRatePriceInfo))) * 100;
			}

			/// <summary>
			/// GetPriceInForeignCurrency
			/// </summary>
			/// <param name="price"></param>
			/// <param name="currentExchangeRatePriceInfo"></param>
			/// <returns></returns>
			private static double GetPriceInForeignCurrency(double price, CurrencyPriceInfoClass currentExchangeRatePriceInfo)
			{				
				// Converts at today's midpoint only; it is used for bid, ask, low and high, which
				// need no close value.
				return price * getCurrentMidpointExchangeRate(currentExchangeRatePriceInfo);
			}

			/// <summary>
			/// CalculateCurrencyBidValue- Does Not Apply For Metals
			/// </summary>
			/// <param name="rawBid"></param>
			/// <param name="rawAsk"></param>
			/// <returns></returns>
			public static double CalculateCurrencyBidValue(double rawBid, double rawAsk)
			{
				// Plain midpoint of bid and ask; 1.30 and 1.32 give 1.31.
				return (rawBid + rawAsk) / 2;
			}

			/// <summary>
			/// CalculatePricesInForeignCurrency-here we assume all prices are now and not used to calclulate change, which is known
			/// </summary>
			/// <param name="currencyPriceInfo"></param>
			/// <param name="price"></param>
			public static void CalculatePricesInForeignCurrency(CurrencyPriceInfoClass currencyPriceInfo, PriceInfoClass price)
			{
				// Converts a USD price record in place into the currency of currencyPriceInfo,
				// then sets the change state from the new percentage.
				double oldBid = 0;
				double oldAsk = 0;
				
				double oldLow = 0;
				double oldHigh = 0;
				double oldChange=0;

				// The USD values are saved first because Change and PercentageChange need the
				// original bid and change; reading price.CurrentBid after it is overwritten would
				// mix two currencies.
				oldBid = price.CurrentBid;
				oldAsk = price.CurrentAsk;
				oldChange = price.Change;
				oldLow = price.Low;
				oldHigh = price.High;
								
				price.CurrentBid = GetPriceInForeignCurrency(oldBid, currencyPriceInfo);
				price.CurrentAsk = GetPriceInForeignCurrency(oldAsk, currencyPriceInfo);

				price.Low = GetPriceInForeignCurrency(oldLow, currencyPriceInfo);
				price.High = GetPriceInForeignCurrency(oldHigh, currencyPriceInfo);

				price.Change = GetChangeInForeignCurrency(oldBid, oldChange, currencyPriceInfo);

				price.PercentageChange = GetPercentChangeInForeignCurrency(oldBid, oldChange, currencyPriceInfo);

				// The sign of the foreign-currency percentage sets the state, so an item can be
				// Down in USD but Up in another currency when the rate moved more. NaN fails both
				// comparisons and gives NoChange.
				if (price.PercentageChange > 0)
				{
					price.ChangeState = KcastHelperClass.enumChangeStates.Up;
				}
				else if (price.PercentageChange < 0)
				{
					price.ChangeState = KcastHelperClass.enumChangeStates.Down;
				}
				else
				{
					price.ChangeState = KcastHelperClass.enumChangeStates.NoChange;
				}
			}

			/// <summary>
			/// CalculatePMPricesBasedOnUOM
			/// </summary>
			/// <param name="priceInfo"></param>
			public static void CalculatePMPricesBasedOnUOM(PriceInfoClass priceInfo)
			{
				// Prices are taken to be per ounce and are divided by the units per ounce: 1555.17
				// / 31.1034768 ≈ 50 per gram, and 1555.17 / 0.0311034768 ≈ 50000 per kilogram.
				// Change, low and high scale the same way; PercentageChange is left alone because
				// a ratio does not depend on the unit.
				switch (RegistryInfoClass.PreciousMetalRegistryClass.Instance.UOM)
				{
					case enumUOMPreciousMetals.oz:
						//one ounce = 31.1034768 grams
						//one ounce = 0.0311034768 kilos
						//based on this relationship calculate and divide 
						break;

					case enumUOMPreciousMetals.g:
						priceInfo.CurrentBid = priceInfo.CurrentBid / Ounce_to_Gram;
						priceInfo.CurrentAsk = priceInfo.CurrentAsk / Ounce_to_Gram;
						priceInfo.Change = priceInfo.Change / Ounce_to_Gram;
						priceInfo.Low = priceInfo.Low / Ounce_to_Gram;
						priceInfo.High = priceInfo.High / Ounce_to_Gram;
						break;

					case enumUOMPreciousMetals.kg:
						priceInfo.CurrentBid = priceInfo.CurrentBid / Ounce_to_Kilo;
						priceInfo.CurrentAsk = priceInfo.CurrentAsk / Ounce_to_Kilo;
						priceInfo.Change = priceInfo.Change / Ounce_to_Kilo;
						priceInfo.Low = priceInfo.Low / Ounce_to_Kilo;
						priceInfo.High = priceInfo.High / Ounce_to_Kilo;
						break;
				}
			}

			/// <summary>
			/// CalculateBMPricesBasedOnUOM
			/// </summary>
			/// <param name="priceInfo"></param>
			public static void CalculateBMPricesBasedOnUOM(PriceInfoClass priceInfo)
			{
				// Prices are taken to be per pound: 3.00 / 0.45359237 ≈ 6.61 per kilogram and 3.00
				// / 0.00045359237 ≈ 6614 per tonne.
				switch (RegistryInfoClass.BaseMetalRegistryClass.Instance.UOM)
				{
					case enumUOMBaseMetals.lb://these are already in pounds
						break;

					case enumUOMBaseMetals.kg:
						priceInfo.CurrentBid = priceInfo.CurrentBid / Pound_to_Kilo;
						priceInfo.CurrentAsk = priceInfo.CurrentAsk / Pound_to_Kilo;
						priceInfo.Change = priceInfo.Change / Pound_to_Kilo;
						priceInfo.Low = priceInfo.Low / Pound_to_Kilo;
						priceInfo.High = priceInfo.High / Pound_to_Kilo;
						break;

					case enumUOMBaseMetals.ton:
						priceInfo.CurrentBid = priceInfo.CurrentBid / Pound_to_Tonne;
						priceInfo.CurrentAsk = priceInfo.CurrentAsk / Pound_to_Tonne;
						priceInfo.Change = priceInfo.Change / Pound_to_Tonne;
						priceInfo.Low = priceInfo.Low / Pound_to_Tonne;
						priceInfo.High = priceInfo.High / Pound_to_Tonne;
						break;
				}
			}			

			/// <summary>
			/// 003 max:gets the KDS configuration from the network through a CONFIG FILE!!! and initializes the KDS class-need to do this when building classes
			/// </summary>
			public static RegistryInfoClass.KDS2ConfigInfoClass GetKDS2ConfigInfo()
			{
				// Downloads the config file named after the assembly version and loads its
				// sections into KDS2ConfigInfoClass.Instance, always returning that shared
				// instance. Problems are reported through KDSConfigStatus and ConnectionStatus,
				// not through exceptions.
				StreamReader reader = null;
				String[] strElements = null;
				List<String> configLines = null;
				KDSBannerInfo info = null;
				KDSNotificationInfo notificationInfo = null;
				// Notification lines separate their fields with the two-character "||".
				String[] splitSeparator = new string[]{"||"};

				try
				{
					// Reset first so a status left by an earlier call cannot block
					// WriteToRegistry.
					eKDSConfigStatus = enumKDSConfigStatus.OK;
					reader = GetHTTPResponse(String.Format(KDS2ConfigUri, AssemblyVersion.Replace(".", "_")));
					
					// No reader means the request failed or did not return 200; the instance is
					// returned still holding whatever values it had before.
					if ( reader == null )
					{
						eKDSConfigStatus = enumKDSConfigStatus.ConfigFile;
						return RegistryInfoClass.KDS2ConfigInfoClass.Instance;
					}


					configLines = new List<String>();
					while (!reader.EndOfStream)
					{
						configLines.Add(reader.ReadLine());
					}
					// Closing hands the connection back; an open response holds one of the two
					// connections per host.
					reader.Close();
					
					// An empty file is treated the same as no file.
					if (configLines.Count == 0)
					{
						eKDSConfigStatus = enumKDSConfigStatus.ConfigFile;
						return RegistryInfoClass.KDS2ConfigInfoClass.Instance;
					}

					// Each missing header overwrites the status, so when several are missing the
					// last check wins: without both [Data] and [Banners] the status ends as
					// Banner, not Data. Header matching is exact and case-sensitive.
					if (!configLines.Contains("[Refresh rate]"))
					{
						eKDSConfigStatus = enumKDSConfigStatus.RefreshRate;
					}
					if (!configLines.Contains("[Data]"))
					{
						eKDSConfigStatus = enumKDSConfigStatus.Data;
					}
					if (!configLines.Contains("[charts]"))
					{
						eKDSConfigStatus = enumKDSConfigStatus.Chart;
					}
					if (!configLines.Contains("[Banners]"))
					{
						eKDSConfigStatus = enumKDSConfigStatus.Banner;
					}
					if (!configLines.Contains("[Notification]"))
					{
						eKDSConfigStatus = enumKDSConfigStatus.Notification;
					}


					//split file sections by line break
					strElements = new String[configLines.Count];
					//place splited strings in array
					configLines.CopyTo(strElements);

					//placed contents
					for (int i = 0; i < strElements.Length; i++)
					{
						// Lines are scanned once. Each handler advances i past the lines it
						// consumes, so the for loop resumes after them, and lines outside a known
						// section are ignored.
						switch (strElements[i].ToString())
						{
							case "[Refresh rate]":
								try
								{
									// The value is on the line after the header and is multiplied
									// by 1000, so "30" is stored as 30000. A missing or
									// non-numeric line throws and sets the RefreshRate status.
									RegistryInfoClass.KDS2ConfigInfoClass.Instance.RefreshRate = Convert.ToInt32(strElements[++i]) * 1000;
								}
								catch (Exception)
								{
									//disable the application, action is not allowed
									eKDSConfigStatus = enumKDSConfigStatus.RefreshRate;
								}
								break;

							case "[Data]":
								try
								{
									// The next line is taken as it stands; only a missing line
									// reaches the catch, so an empty line becomes an empty DataUri
									// with no status change.
									RegistryInfoClass.KDS2ConfigInfoClass.Instance.DataUri = strElements[++i].ToString();
								}
								catch (Exception)
								{
									RegistryInfoClass.KDS2ConfigInfoClass.Instance.DataUri = String.Empty;
									//disable the application, action is not allowed
									eKDSConfigStatus = enumKDSConfigStatus.Data;
								}
								break;

							case "[charts]":
								try
								{
									RegistryInfoClass.KDS2ConfigInfoClass.Instance.ChartsUri = strElements[++i].ToString();
								}
								catch (Exception)
								{
									RegistryInfoClass.KDS2ConfigInfoClass.Instance.ChartsUri = String.Empty;
									//disable the application, action is not allowed
									eKDSConfigStatus = enumKDSConfigStatus.Chart;
								}
								break;

							case "[Banners]":	
								try
								{
									// Both lists are replaced so that a repeat load does not
									// append to the previous one.
									RegistryInfoClass.KDS2ConfigInfoClass.Instance.BannerData = new List<string>();
									RegistryInfoClass.KDS2ConfigInfoClass.Instance.BannerSpots = new List<KDSBannerInfo>();
									//skip the line after [Banners]
									i++;
									// Each line up to [Update] is kept raw and also split on
									// commas into a KDSBannerInfo built against BannerBaseUri. If
									// [Update] never appears, the index runs past the end; the
									// catch then nulls BannerSpots and sets Banner, while
									// BannerData keeps the lines read so far.
									while( strElements[++i].ToString() != "[Update]")
									{
										//collect raw data for exportin
										RegistryInfoClass.KDS2ConfigInfoClass.Instance.BannerData.Add(strElements[i].ToString());
										info = new KDSBannerInfo(RegistryInfoClass.KDS2ConfigInfoClass.Instance.BannerBaseUri, strElements[i].ToString().Split(','));
										RegistryInfoClass.KDS2ConfigInfoClass.Instance.BannerSpots.Add(info);										
									}									
									//store the update info
									RegistryInfoClass.KDS2ConfigInfoClass.Instance.Update = strElements[++i].ToString();
								}
								catch (Exception)
								{
									RegistryInfoClass.KDS2ConfigInfoClass.Instance.BannerSpots = null;
									//disable the application, action is not allowed
									eKDSConfigStatus = enumKDSConfigStatus.Banner;
								}
								break;

							case "[Notification]":
								try
								{
									RegistryInfoClass.KDS2ConfigInfoClass.Instance.NotificationData = new List<string>();
									RegistryInfoClass.KDS2ConfigInfoClass.Instance.Notification = new List<KDSNotificationInfo>();
									// Reads until a blank line or the end of the file, splitting
									// each line on "||" into the seven fields KDSNotificationInfo
									// expects. A line with too few fields does not throw here,
									// because that constructor swallows parse errors.
									while (++i < strElements.Length && !String.IsNullOrEmpty(strElements[i]))
									{
										//collect raw data for exportin
										RegistryInfoClass.KDS2ConfigInfoClass.Instance.NotificationData.Add(strElements[i].ToString());
										notificationInfo = new KDSNotificationInfo(strElements[i].ToString().Split(splitSeparator,StringSplitOptions.None));
										RegistryInfoClass.KDS2ConfigInfoClass.Instance.Notification.Add(notificationInfo);										
									}									
								}
								catch (Exception)
								{
									RegistryInfoClass.KDS2ConfigInfoClass.Instance.Notification = null;
									//disable the application, action is not allowed
									eKDSConfigStatus = enumKDSConfigStatus.Notification;
								}
								break;
						}
					}

					// A partial load still changes the in-memory instance, but only a fully clean
					// load is written.
					if ( eKDSConfigStatus == enumKDSConfigStatus.OK )
						RegistryInfoClass.KDS2ConfigInfoClass.Instance.WriteToRegistry();
				}
				catch (Exception)
				{
					// Any other failure, including one from GetHTTPResponse itself or from
					// WriteToRegistry, is reported as a connection problem.
					eConnectionStatus = enumConnectionStatus.KDS;
				}

				return RegistryInfoClass.KDS2ConfigInfoClass.Instance;
			}	
		#endregion

		#region Class Functions
			#region Application Properties
				public static String AssemblyTitle
				{
					get
					{
						return FenveTo.Properties.Resources.ProductName;
					}
				}

				public static String AssemblyVersion
				{
					get
					{
						// Four-part version of the running assembly. It is sent in the KcastWin
						// header and, with its dots turned to underscores, selects the config
						// file.
						return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
					}
				}

				public static String AssemblyDescription
				{
					get
					{
						return FenveTo.Properties.Resources.AboutKcastDescription;
					}
				}

				public static String AssemblyProduct
				{
					get
					{
						return FenveTo.Properties.Resources.ProductName;
					}
				}

				public static String AssemblyCopyright
				{
					get
					{
						return String.Format(FenveTo.Properties.Resources.Copyright, DateTime.Now.Year);
					}
				}

				public static String AssemblyCompany
				{
					get
					{
						return FenveTo.Properties.Resources.CompanyName;
					}
				}
			#endregion
		#endregion

		#region Inside Class
			/// <summary>
			/// KDSNotificationInfo
			/// </summary>
			public class KDSNotificationInfo
			{			
				#region Members
					/// <summary>
					/// These defaults hold until a record is parsed: timeout 3000, language EN,
					/// status OFF.
					/// </summary>
					private int id = 0;
					private String localeCode = String.Empty;
					private String data = String.Empty;
					private String type = String.Empty;
					private String status = String.Empty;
					private String optionalTitle = String.Empty;
					private int timeout = 3000;
					private enumLanguages language = enumLanguages.EN;
					private enumStatus eStatus = enumStatus.OFF;
				#endregion

				#region Constructor
					/// <summary>
					/// constructor
					/// </summary>
					public KDSNotificationInfo()
					{ }

				/// <summary>
				/// 0=status||1=locale||2=id||3=timeout||4=type||5=optional title||6=data
				/// </summary>
				/// <param name="rawNotification"></param>
				public KDSNotificationInfo(String[] rawNotification)
				{
					// Fills this instance's fields from the split record, in the order given in
					// the summary above.
					createKDSNotificationInfo(rawNotification);
				}
				#endregion
				
				#region Properties
					public enumStatus Status
					{
						get { return eStatus; }
					}

					public enumLanguages Language
					{
						get { return language; }
					}

					public int ID
					{
						get { return id; }
					}

					public int Timeout
					{
						get { return timeout; }
					}
					
					public String OptionalTitle
					{
						get { return optionalTitle; }
					}

					public String Type
					{
						get { return type; }
					}

					public String Data
					{
						get { return data; }
					}
				#endregion

				#region Functions
					/// <summary>
					/// createKDSNotificationInfo
					/// </summary>
					/// <param name="kdsRawInfo"></param>
					/// <returns></returns>
					private KDSNotificationInfo createKDSNotificationInfo(String[] kdsRawInfo)
					{
						// Fields are assigned to this instance in index order. If the array has
						// fewer than seven entries, or id or timeout is not an integer, the
						// exception stops assignment at that point and the remaining fields keep
						// their defaults.
						KDSNotificationInfo info = null;
						
						try
						{							
							info = new KDSNotificationInfo();

							status = kdsRawInfo[0];
							localeCode = kdsRawInfo[1];
							id = Convert.ToInt32(kdsRawInfo[2]);
							timeout = Convert.ToInt32(kdsRawInfo[3]);
							type = kdsRawInfo[4];
							optionalTitle = kdsRawInfo[5];
							data = kdsRawInfo[6];

							//set language enumeration based upon locale code
							switch (localeCode)
							{
								case "en":
									language = enumLanguages.EN;
									break;
								case "fr":
									language = enumLanguages.FR;
									break;
								case Culture_CN:
									language = enumLanguages.CN;
									break;
								case "zh-TW":
									language = enumLanguages.HK;
									break;
							}

							// "1" turns the notification ON; any other text leaves it OFF.
							switch (status)
							{
								case "1":
									eStatus = enumStatus.ON;
									break;
								case "0":
									eStatus = enumStatus.OFF;
									break;
							}
						}
						catch (Exception)
						{
							info = null;
						}

						return info;						
					}
				#endregion
			}
		#endregion
	}
}
