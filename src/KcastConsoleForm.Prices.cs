/*
 * Turns item codes into price-info objects, fills the master list of tracked items, and
 * distributes those objects to the four per-category item control lists. It reads a market-status
 * line from the data service into a localized open/closed label and builds chart-period tooltips
 * for the item controls and the period buttons. It also copies saved taskbar-icon choices onto the
 * controls, opens taskbar forms and styles the period buttons. The methods share registryInfo
 * (language, current tab, per-category settings), the four control lists, _priceInfoList and
 * taskbarFormList. The tooltip and icon methods skip any control whose PriceInfo is still null, so
 * they only affect controls that updateKcastConsoleMetalsData has already filled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace FenveTo
{
    public partial class KcastConsoleForm : Form
    {
        /// <summary>
        /// Maps a code string to a new price-info object of the matching category, always built
        /// with false as the second argument, while initializePriceInfoList passes true. The match
        /// is exact and case-sensitive, so "au" or " AU" matches nothing. An unknown code, and also
        /// a null id (a string switch matches no case on null), gives back null, so callers must
        /// check the result.
        /// </summary>
        private PriceInfoClass getPriceInfoBasedOnID(string id)
        {
            // Stays null unless a case below assigns it, and that null is what is returned for an
            // unrecognised code.
            PriceInfoClass priceInfo = null;
            switch (id)
            {
                // The cases fall into four groups: five precious metals, six base metals, fourteen
                // oil and index codes, and fourteen currencies, for 39 codes in all.
                case "AU":
                    priceInfo = new PMPriceInfoClass(KcastHelperClass.enumPreciousMetals.au, false);
                    break;
                case "AG":
                    priceInfo = new PMPriceInfoClass(KcastHelperClass.enumPreciousMetals.ag, false);
                    break;
                case "PT":
                    priceInfo = new PMPriceInfoClass(KcastHelperClass.enumPreciousMetals.pt, false);
                    break;
                case "PD":
                    priceInfo = new PMPriceInfoClass(KcastHelperClass.enumPreciousMetals.pd, false);
                    break;
                case "RH":
                    priceInfo = new PMPriceInfoClass(KcastHelperClass.enumPreciousMetals.rh, false);
                    break;
                case "CU":
                    priceInfo = new BMPriceInfoClass(KcastHelperClass.enumBaseMetals.cu, false);
                    break;
                case "NI":
                    priceInfo = new BMPriceInfoClass(KcastHelperClass.enumBaseMetals.ni, false);
                    break;
                case "AL":
                    priceInfo = new BMPriceInfoClass(KcastHelperClass.enumBaseMetals.al, false);
                    break;
                case "ZN":
                    priceInfo = new BMPriceInfoClass(KcastHelperClass.enumBaseMetals.zn, false);
                    break;
                case "PB":
                    priceInfo = new BMPriceInfoClass(KcastHelperClass.enumBaseMetals.pb, false);
                    break;
                case "UR":
                    priceInfo = new BMPriceInfoClass(KcastHelperClass.enumBaseMetals.ur, false);
                    break;
                case "CL":
                    // CL is built as an OilIndexPriceInfoClass, the same type as the index codes
                    // that follow, so it is grouped with them under the OilIndices item type.
                    priceInfo = new OilIndexPriceInfoClass(KcastHelperClass.enumOilIndices.CL, false);
                    break;
                case "DJI":
                    priceInfo = new OilIndexPriceInfoClass(KcastHelperClass.enumOilIndices.DJI, false);
                    break;
                case "IXIC":
                    priceInfo = new OilIndexPriceInfoClass(KcastHelperClass.enumOilIndices.IXIC, false);
                    break;
                case "SPX":
                    priceInfo = new OilIndexPriceInfoClass(KcastHelperClass.enumOilIndices.SPX, false);
                    break;
                case "USDX":
                    priceInfo = new OilIndexPriceInfoClass(KcastHelperClass.enumOilIndices.USDX, false);
                    break;
                case "NYA":
                    priceInfo = new OilIndexPriceInfoClass(KcastHelperClass.enumOilIndices.NYA, false);
                    break;
                case "GSPTSE":
                    priceInfo = new OilIndexPriceInfoClass(KcastHelperClass.enumOilIndices.GSPTSE, false);
                    break;
                case "N225":
                    priceInfo = new OilIndexPriceInfoClass(KcastHelperClass.enumOilIndices.N225, false);
                    break;
                case "XAU":
                    priceInfo = new OilIndexPriceInfoClass(KcastHelperClass.enumOilIndices.XAU, false);
                    break;
                case "HUI":
                    priceInfo = new OilIndexPriceInfoClass(KcastHelperClass.enumOilIndices.HUI, false);
                    break;
                case "GOX":
                    priceInfo = new OilIndexPriceInfoClass(KcastHelperClass.enumOilIndices.GOX, false);
                    break;
                case "JGLDX":
                    priceInfo = new OilIndexPriceInfoClass(KcastHelperClass.enumOilIndices.JGLDX, false);
                    break;
                case "SPTTGD":
                    priceInfo = new OilIndexPriceInfoClass(KcastHelperClass.enumOilIndices.SPTTGD, false);
                    break;
                case "GFMS":
                    priceInfo = new OilIndexPriceInfoClass(KcastHelperClass.enumOilIndices.GFMS, false);
                    break;
                case "USD":
                    // Currency codes build CurrencyPriceInfoClass objects, which
                    // launchTaskbarForms and the tooltip code cast back to that type.
                    priceInfo = new CurrencyPriceInfoClass(KcastHelperClass.enumCurrencies.USD, false);
                    break;
                case "CAD":
                    priceInfo = new CurrencyPriceInfoClass(KcastHelperClass.enumCurrencies.CAD, false);
                    break;
                case "INR":
                    priceInfo = new CurrencyPriceInfoClass(KcastHelperClass.enumCurrencies.INR, false);
                    break;
                case "AUD":
                    priceInfo = new CurrencyPriceInfoClass(KcastHelperClass.enumCurrencies.AUD, false);
                    break;
                case "EUR":
                    priceInfo = new CurrencyPriceInfoClass(KcastHelperClass.enumCurrencies.EUR, false);
                    break;
                case "GBP":
                    priceInfo = new CurrencyPriceInfoClass(KcastHelperClass.enumCurrencies.GBP, false);
                    break;
                case "JPY":
                    priceInfo = new CurrencyPriceInfoClass(KcastHelperClass.enumCurrencies.JPY, false);
                    break;
                case "CHF":
                    priceInfo = new CurrencyPriceInfoClass(KcastHelperClass.enumCurrencies.CHF, false);
                    break;
                case "ZAR":
                    priceInfo = new CurrencyPriceInfoClass(KcastHelperClass.enumCurrencies.ZAR, false);
                    break;
                case "CNY":
                    priceInfo = new CurrencyPriceInfoClass(KcastHelperClass.enumCurrencies.CNY, false);
                    break;
                case "BRL":
                    priceInfo = new CurrencyPriceInfoClass(KcastHelperClass.enumCurrencies.BRL, false);
                    break;
                case "MXN":
                    priceInfo = new CurrencyPriceInfoClass(KcastHelperClass.enumCurrencies.MXN, false);
                    break;
                case "HKD":
                    priceInfo = new CurrencyPriceInfoClass(KcastHelperClass.enumCurrencies.HKD, false);
                    break;
                case "RUB":
                    priceInfo = new CurrencyPriceInfoClass(KcastHelperClass.enumCurrencies.RUB, false);
                    break;
            }
            // Callers get either a freshly constructed object or null; no shared instance is
            // reused between calls.
            return priceInfo;
        }

        /// <summary>
        /// Rebuilds the caller's list in place with one entry per tracked item, 39 in all. The list
        /// must already exist, because Clear on a null reference throws. The order inside each
        /// category matters: updateKcastConsoleMetalsData hands items to controls by position
        /// within their category, so this order decides which control shows which item.
        /// </summary>
        private void initializePriceInfoList(ref List<PriceInfoClass> priceInfoList)
        {
            // Clearing first keeps repeated calls from adding a second copy of every item.
            priceInfoList.Clear();
            // Every entry here is built with true as the second argument, unlike the objects that
            // getPriceInfoBasedOnID creates.
            priceInfoList.Add(new PMPriceInfoClass(KcastHelperClass.enumPreciousMetals.au, true));
            priceInfoList.Add(new PMPriceInfoClass(KcastHelperClass.enumPreciousMetals.ag, true));
            priceInfoList.Add(new PMPriceInfoClass(KcastHelperClass.enumPreciousMetals.pt, true));
            priceInfoList.Add(new PMPriceInfoClass(KcastHelperClass.enumPreciousMetals.pd, true));
            priceInfoList.Add(new PMPriceInfoClass(KcastHelperClass.enumPreciousMetals.rh, true));
            priceInfoList.Add(new BMPriceInfoClass(KcastHelperClass.enumBaseMetals.cu, true));
            priceInfoList.Add(new BMPriceInfoClass(KcastHelperClass.enumBaseMetals.ni, true));
            priceInfoList.Add(new BMPriceInfoClass(KcastHelperClass.enumBaseMetals.al, true));
            priceInfoList.Add(new BMPriceInfoClass(KcastHelperClass.enumBaseMetals.zn, true));
            priceInfoList.Add(new BMPriceInfoClass(KcastHelperClass.enumBaseMetals.pb, true));
            priceInfoList.Add(new BMPriceInfoClass(KcastHelperClass.enumBaseMetals.ur, true));
            // Oil and index positions follow this order: CL is 0, DJI 1, and so on up to XAU at 8
            // and GFMS at 13. The subtitle slots 0, 1, 8 and 13 in updateChartPeriodsToolTipText
            // line up with these items when the controls were filled from this list.
            priceInfoList.Add(new OilIndexPriceInfoClass(KcastHelperClass.enumOilIndices.CL, true));
            priceInfoList.Add(new OilIndexPriceInfoClass(KcastHelperClass.enumOilIndices.DJI, true));
            priceInfoList.Add(new OilIndexPriceInfoClass(KcastHelperClass.enumOilIndices.IXIC, true));
            priceInfoList.Add(new OilIndexPriceInfoClass(KcastHelperClass.enumOilIndices.SPX, true));
            priceInfoList.Add(new OilIndexPriceInfoClass(KcastHelperClass.enumOilIndices.USDX, true));
            priceInfoList.Add(new OilIndexPriceInfoClass(KcastHelperClass.enumOilIndices.NYA, true));
            priceInfoList.Add(new OilIndexPriceInfoClass(KcastHelperClass.enumOilIndices.GSPTSE, true));
            priceInfoList.Add(new OilIndexPriceInfoClass(KcastHelperClass.enumOilIndices.N225, true));
            priceInfoList.Add(new OilIndexPriceInfoClass(KcastHelperClass.enumOilIndices.XAU, true));
            priceInfoList.Add(new OilIndexPriceInfoClass(KcastHelperClass.enumOilIndices.HUI, true));
            priceInfoList.Add(new OilIndexPriceInfoClass(KcastHelperClass.enumOilIndices.GOX, true));
            priceInfoList.Add(new OilIndexPriceInfoClass(KcastHelperClass.enumOilIndices.JGLDX, true));
            priceInfoList.Add(new OilIndexPriceInfoClass(KcastHelperClass.enumOilIndices.SPTTGD, true));
            priceInfoList.Add(new OilIndexPriceInfoClass(KcastHelperClass.enumOilIndices.GFMS, true));
            // The fourteen currencies, USD included, go in last. launchTaskbarForms later skips
            // USD when it restores icon choices.
            priceInfoList.Add(new CurrencyPriceInfoClass(KcastHelperClass.enumCurrencies.USD, true));
            priceInfoList.Add(new CurrencyPriceInfoClass(KcastHelperClass.enumCurrencies.CAD, true));
            priceInfoList.Add(new CurrencyPriceInfoClass(KcastHelperClass.enumCurrencies.INR, true));
            priceInfoList.Add(new CurrencyPriceInfoClass(KcastHelperClass.enumCurrencies.AUD, true));
            priceInfoList.Add(new CurrencyPriceInfoClass(KcastHelperClass.enumCurrencies.EUR, true));
            priceInfoList.Add(new CurrencyPriceInfoClass(KcastHelperClass.enumCurrencies.GBP, true));
            priceInfoList.Add(new CurrencyPriceInfoClass(KcastHelperClass.enumCurrencies.JPY, true));
            priceInfoList.Add(new CurrencyPriceInfoClass(KcastHelperClass.enumCurrencies.CHF, true));
            priceInfoList.Add(new CurrencyPriceInfoClass(KcastHelperClass.enumCurrencies.ZAR, true));
            priceInfoList.Add(new CurrencyPriceInfoClass(KcastHelperClass.enumCurrencies.CNY, true));
            priceInfoList.Add(new CurrencyPriceInfoClass(KcastHelperClass.enumCurrencies.BRL, true));
            priceInfoList.Add(new CurrencyPriceInfoClass(KcastHelperClass.enumCurrencies.MXN, true));
            priceInfoList.Add(new CurrencyPriceInfoClass(KcastHelperClass.enumCurrencies.HKD, true));
            priceInfoList.Add(new CurrencyPriceInfoClass(KcastHelperClass.enumCurrencies.RUB, true));
        }

        /// <summary>
        /// Fetches one status line from the data service and writes an open/closed message with a
        /// localized time into labelMarketTime. The line is split on a comma into state and time,
        /// and the time is split on a dot into an hours part and a minutes part. When the
        /// connection status is not OK, nothing is fetched and the label keeps its current text.
        /// </summary>
        private void updateMarketStatus()
        {
            string strResponse = null;
            string[] responseFields = null;
            string[] timeParts = null;
            string timeText = null;
            string hours = null;
            string minutes = null;
            string quantity = null;

            // Only an OK connection status leads to a request; every other status returns at once
            // with no change to the label.
            if (KcastHelperClass.ConnectionStatus == KcastHelperClass.enumConnectionStatus.OK)
            {
                try
                {
                    // The request address is the configured data address with the market-status
                    // path appended. Only the first line of the response is read.
                    StreamReader marketStatusStream = KcastHelperClass.GetHTTPResponse(string.Concat(RegistryInfoClass.KDS2ConfigInfoClass.Instance.DataUri, KcastHelperClass.MarketStatusUri));
                    strResponse = marketStatusStream.ReadLine().Trim();
                    // Closing hands the connection back; an open response holds one of the two
                    // connections per host.
                    marketStatusStream.Close();
                    // Field 0 holds the state word and field 1 the time; any further fields are
                    // ignored. For a line like OPEN,2hr.30min, field 1 splits on the dot into 2hr
                    // and 30min.
                    responseFields = strResponse.Split(new char[] { ',' });
                    // A time field with no dot yields one element, so reading timeParts[1] below
                    // throws and the catch blanks the label.
                    timeParts = responseFields[1].Split(new char[] { '.' });

                    // An empty part after the dot (as in 5hr.) means a single quantity, hours or
                    // minutes. A non-empty part means both hours and minutes are given.
                    if (string.IsNullOrEmpty(timeParts[1]))
                    {
                        // Keeps only the characters that IsNumeric accepts as integers, so 12hr
                        // becomes 12. With no digits at all, quantity stays null, string.Format
                        // shows it as empty, and the plural unit is chosen.
                        foreach (char ch in timeParts[0])
                        {
                            if (KcastHelperClass.IsNumeric(ch.ToString(), System.Globalization.NumberStyles.Integer))
                            {
                                quantity = string.Concat(quantity, ch);
                            }
                        }

                        // The unit is decided only by whether the text contains hr; anything else,
                        // such as 45min, is treated as minutes.
                        if (timeParts[0].Contains("hr"))
                        {
                            switch (registryInfo.Language)
                            {
                                case KcastHelperClass.enumLanguages.EN:
                                case KcastHelperClass.enumLanguages.FR:
                                    // Singular is chosen only when the digits are exactly "1", so
                                    // "01" or an empty result gets the plural. EN and FR put a
                                    // space between number and unit, and CN and HK do not. Any
                                    // other language leaves timeText null, and the label then shows
                                    // its format text with an empty time.
                                    timeText = string.Format("{0} {1}", quantity, quantity == "1" ? Properties.Resources.Hour : Properties.Resources.Hours);
                                    break;
                                case KcastHelperClass.enumLanguages.CN:
                                case KcastHelperClass.enumLanguages.HK:
                                    timeText = string.Format("{0}{1}", quantity, quantity == "1" ? Properties.Resources.Hour : Properties.Resources.Hours);
                                    break;
                            }
                        }
                        else
                        {
                            // Minutes follow the same spacing and singular rule as hours;
                            // languages outside the four listed leave timeText null.
                            switch (registryInfo.Language)
                            {
                                case KcastHelperClass.enumLanguages.EN:
                                case KcastHelperClass.enumLanguages.FR:
                                    timeText = string.Format("{0} {1}", quantity, quantity == "1" ? Properties.Resources.Minute : Properties.Resources.Minutes);
                                    break;
                                case KcastHelperClass.enumLanguages.CN:
                                case KcastHelperClass.enumLanguages.HK:
                                    timeText = string.Format("{0}{1}", quantity, quantity == "1" ? Properties.Resources.Minute : Properties.Resources.Minutes);
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Digits of the part before the dot become hours, and digits of the part
                        // after the dot become minutes. Tracing 2hr.30min gives hours 2 and
                        // minutes 30.
                        foreach (char ch in timeParts[0])
                        {
                            if (KcastHelperClass.IsNumeric(ch.ToString(), System.Globalization.NumberStyles.Integer))
                            {
                                hours = string.Concat(hours, ch);
                            }
                        }

                        // Non-digit characters such as min are dropped, so 30min gives 30, and
                        // 1min gives 1, which selects the singular Minute resource for EN and FR.
                        foreach (char ch in timeParts[1])
                        {
                            if (KcastHelperClass.IsNumeric(ch.ToString(), System.Globalization.NumberStyles.Integer))
                            {
                                minutes = string.Concat(minutes, ch);
                            }
                        }

                        // EN and FR pick singular or plural per part and join the two with the And
                        // resource. For 1hr.5min the result uses Hour for the 1 and Minutes for
                        // the 5.
                        switch (registryInfo.Language)
                        {
                            case KcastHelperClass.enumLanguages.EN:
                            case KcastHelperClass.enumLanguages.FR:
                                timeText = string.Format("{0} {1} {2} {3} {4}", hours, hours == "1" ? Properties.Resources.Hour : Properties.Resources.Hours, Properties.Resources.And, minutes, minutes == "1" ? Properties.Resources.Minute : Properties.Resources.Minutes);
                                break;
                            case KcastHelperClass.enumLanguages.CN:
                            case KcastHelperClass.enumLanguages.HK:
                                // CN and HK always use the plural Hours and Minutes resources and
                                // no joining word, with no spaces between numbers and units.
                                timeText = string.Format("{0}{1}{2}{3}", hours, Properties.Resources.Hours, minutes, Properties.Resources.Minutes);
                                break;
                        }
                    }

                    // The comparison is exact and case-sensitive; a state other than OPEN or
                    // CLOSED leaves the label unchanged even though timeText was built.
                    if (responseFields[0] == "OPEN")
                    {
                        labelMarketTime.Text = string.Format(Properties.Resources.Label_MarketOpen, timeText);
                    }
                    else if (responseFields[0] == "CLOSED")
                    {
                        labelMarketTime.Text = string.Format(Properties.Resources.Label_MarketClosed, timeText);
                    }
                }
                catch (Exception)
                {
                    // Any failure ends here: a request error, a null first line from ReadLine, too
                    // few fields, or a missing dot. In each case the label is emptied.
                    labelMarketTime.Text = "";
                }
            }
        }

        /// <summary>
        /// Hands each price object to the next free control of its own category, then refreshes the
        /// banners and the date/time label. Each category keeps its own counter, so the third base
        /// metal in the list goes to BaseMetalsControlList[2] no matter how many items of other
        /// categories come before it.
        /// </summary>
        private void updateKcastConsoleMetalsData(List<PriceInfoClass> priceInfoList)
        {
            int preciousMetalIndex = 0;
            int baseMetalIndex = 0;
            int oilIndicesIndex = 0;
            int currenciesIndex = 0;
            // Every control list that is not null must hold at least as many controls as the list
            // has items of that category, or indexing throws. Controls past that count keep
            // whatever PriceInfo they had before.
            foreach (PriceInfoClass priceInfo in priceInfoList)
            {
                switch (priceInfo.ItemType)
                {
                    case KcastHelperClass.enumItemTypes.PreciousMetals:
                        // A null control list makes this category's items be skipped, and its
                        // counter does not advance.
                        if (PreciousMetalsControlList != null)
                        {
                            PreciousMetalsControlList[preciousMetalIndex].PriceInfo = priceInfo;
                            // The buy-now link is shown only when the language is EN; every other
                            // language hides it on each refresh.
                            PreciousMetalsControlList[preciousMetalIndex].ShowBuyNowLink = registryInfo.Language == KcastHelperClass.enumLanguages.EN;
                            preciousMetalIndex++;
                        }
                        break;
                    case KcastHelperClass.enumItemTypes.BaseMetals:
                        if (BaseMetalsControlList != null)
                        {
                            BaseMetalsControlList[baseMetalIndex].PriceInfo = priceInfo;
                            baseMetalIndex++;
                        }
                        break;
                    case KcastHelperClass.enumItemTypes.OilIndices:
                        if (OilIndicesControlList != null)
                        {
                            OilIndicesControlList[oilIndicesIndex].PriceInfo = priceInfo;
                            oilIndicesIndex++;
                        }
                        break;
                    case KcastHelperClass.enumItemTypes.Currencies:
                        if (CurrenciesControlList != null)
                        {
                            CurrenciesControlList[currenciesIndex].PriceInfo = priceInfo;
                            currenciesIndex++;
                        }
                        break;
                }
            }
            // The banners and the date/time label are updated after all controls have their new
            // price objects.
            updateBanners();
            labelDateTime.Text = KcastHelperClass.CurrentLongDateTimeDisplay;
        }

        /// <summary>
        /// Builds tooltips for the item controls on the current tab and for the eight chart-period
        /// buttons, all from localized format resources. Item tooltips are made in two steps. The
        /// first string.Format fills the period and unit and passes the literal text {0} as the
        /// third argument, so the result is itself a format string. A second string.Format then
        /// puts the item name in that slot. Any exception is swallowed, and whatever tooltips were
        /// already set stay as they were.
        /// </summary>
        private void updateChartPeriodsToolTipText()
        {
            var tooltipText = string.Empty;
            var itemTooltipText = string.Empty;
            var viewText = string.Empty;
            var displayText = string.Empty;
            var hourText = string.Empty;
            var dayText = string.Empty;
            var monthText = string.Empty;
            var yearText = string.Empty;

            // Stays at 24 hours if the current tab matches none of the four categories below.
            var chartPeriod = KcastHelperClass.enumChartPeriods._24h;

            try
            {
                // ViewChart feeds the item tooltips and DisplayChart feeds the button tooltips.
                viewText = Properties.Resources.ToolTip_ViewChart;
                displayText = Properties.Resources.ToolTip_DisplayChart;
                hourText = Properties.Resources.Hour;
                dayText = Properties.Resources.Day;
                yearText = Properties.Resources.Year;

                // CN and HK use the short month word; languages outside the four listed leave
                // monthText empty.
                switch (registryInfo.Language)
                {
                    case KcastHelperClass.enumLanguages.EN:
                    case KcastHelperClass.enumLanguages.FR:
                        monthText = Properties.Resources.Month; break;
                    case KcastHelperClass.enumLanguages.CN:
                    case KcastHelperClass.enumLanguages.HK:
                        monthText = Properties.Resources.Short_Month; break;
                }

                // Each tab keeps its own selected chart period in its registry section, and only
                // the current tab's period is used.
                switch (registryInfo.CurrentTab)
                {
                    case KcastHelperClass.enumItemTypes.PreciousMetals:
                        chartPeriod = registryInfo.PreciousMetalsRegistry.ChartPeriod; break;
                    case KcastHelperClass.enumItemTypes.BaseMetals:
                        chartPeriod = registryInfo.BaseMetalsRegistry.ChartPeriod; break;
                    case KcastHelperClass.enumItemTypes.OilIndices:
                        chartPeriod = registryInfo.OilIndicesRegistry.ChartPeriod; break;
                    case KcastHelperClass.enumItemTypes.Currencies:
                        chartPeriod = registryInfo.CurrenciesRegistry.ChartPeriod; break;
                }

                // Maps the period to its number constant and unit word. For example, _180d uses
                // the 6-month constant with the month word. A period outside these eight cases
                // leaves tooltipText empty.
                switch (chartPeriod)
                {
                    case KcastHelperClass.enumChartPeriods._24h:
                        // The {0} argument stays in the output as a placeholder that the item name
                        // fills later.
                        tooltipText = string.Format(viewText, KcastHelperClass._24Hour, hourText, "{0}"); break;
                    case KcastHelperClass.enumChartPeriods._3d:
                        tooltipText = string.Format(viewText, KcastHelperClass._3Day, dayText, "{0}"); break;
                    case KcastHelperClass.enumChartPeriods._30d:
                        tooltipText = string.Format(viewText, KcastHelperClass._30Day, dayText, "{0}"); break;
                    case KcastHelperClass.enumChartPeriods._60d:
                        tooltipText = string.Format(viewText, KcastHelperClass._60Day, dayText, "{0}"); break;
                    case KcastHelperClass.enumChartPeriods._180d:
                        tooltipText = string.Format(viewText, KcastHelperClass._6Month, monthText, "{0}"); break;
                    case KcastHelperClass.enumChartPeriods._365d:
                        tooltipText = string.Format(viewText, KcastHelperClass._1Year, yearText, "{0}"); break;
                    case KcastHelperClass.enumChartPeriods._1825d:
                        tooltipText = string.Format(viewText, KcastHelperClass._5Year, yearText, "{0}"); break;
                    case KcastHelperClass.enumChartPeriods._3650d:
                        tooltipText = string.Format(viewText, KcastHelperClass._10Year, yearText, "{0}"); break;
                }

                // Only the controls of the current tab get new tooltips; the other tabs keep
                // theirs until they become current.
                switch (registryInfo.CurrentTab)
                {
                    case KcastHelperClass.enumItemTypes.PreciousMetals:
                        if (PreciousMetalsControlList != null)
                        {
                            foreach (var itemDet in PreciousMetalsControlList)
                            {
                                if (itemDet.PriceInfo != null)
                                {
                                    // The cast requires every filled precious-metals control to
                                    // hold a PMPriceInfoClass. A different type throws, and the
                                    // outer catch then stops all remaining tooltip work.
                                    if (((PMPriceInfoClass)itemDet.PriceInfo).Item == KcastHelperClass.enumPreciousMetals.rh)
                                    {
                                        // Rhodium gets its own periods: 24 hours and 3 days are
                                        // shown as 30 days, and 10 years as 5 years. Every other
                                        // period uses the shared text.
                                        switch (chartPeriod)
                                        {
                                            case KcastHelperClass.enumChartPeriods._24h:
                                            case KcastHelperClass.enumChartPeriods._3d:
                                                itemTooltipText = string.Format(viewText, KcastHelperClass._30Day, dayText, "{0}"); break;
                                            case KcastHelperClass.enumChartPeriods._3650d:
                                                itemTooltipText = string.Format(viewText, KcastHelperClass._5Year, yearText, "{0}"); break;
                                            default:
                                                itemTooltipText = string.Format(tooltipText, itemDet.PriceInfo.ItemName.ToLower()); break;
                                        }
                                        // Metal names are lower-cased for precious and base
                                        // metals, while oil, index and currency names below keep
                                        // their own casing.
                                        itemDet.TooltipText = string.Format(itemTooltipText, itemDet.PriceInfo.ItemName.ToLower());
                                    }
                                    else
                                    {
                                        itemDet.TooltipText = string.Format(tooltipText, itemDet.PriceInfo.ItemName.ToLower());
                                    }
                                }
                            }
                        }
                        break;
                    case KcastHelperClass.enumItemTypes.BaseMetals:
                        if (BaseMetalsControlList != null)
                        {
                            foreach (var itemDet in BaseMetalsControlList)
                            {
                                if (itemDet.PriceInfo != null)
                                {
                                    // Uranium is the only base metal with a special case, and only
                                    // for the 24-hour period, where it shows 30 days instead.
                                    if (((BMPriceInfoClass)itemDet.PriceInfo).Item == KcastHelperClass.enumBaseMetals.ur && chartPeriod == KcastHelperClass.enumChartPeriods._24h)
                                    {
                                        itemTooltipText = string.Format(viewText, KcastHelperClass._30Day, dayText, "{0}");
                                        itemDet.TooltipText = string.Format(itemTooltipText, itemDet.PriceInfo.ItemName.ToLower());
                                    }
                                    else
                                    {
                                        itemDet.TooltipText = string.Format(tooltipText, itemDet.PriceInfo.ItemName.ToLower());
                                    }
                                }
                            }
                        }
                        break;
                    case KcastHelperClass.enumItemTypes.OilIndices:
                        // Counts every control in the list, including those with no PriceInfo,
                        // because the increment sits outside the null check. The subtitle
                        // positions are therefore fixed control positions, not counts of filled
                        // items.
                        var slot = 0;
                        if (OilIndicesControlList != null)
                        {
                            foreach (var itemDet in OilIndicesControlList)
                            {
                                if (itemDet.PriceInfo != null)
                                {
                                    // Oil and index tooltips ignore the selected period. GFMS
                                    // always reads 30 days and every other item reads 24 hours.
                                    // Overwriting tooltipText here affects no later step, because
                                    // the button tooltips use displayText instead.
                                    if (((OilIndexPriceInfoClass)itemDet.PriceInfo).Item == KcastHelperClass.enumOilIndices.GFMS)
                                    {
                                        tooltipText = string.Format(viewText, KcastHelperClass._30Day, dayText, "{0}");
                                    }
                                    else
                                    {
                                        tooltipText = string.Format(viewText, KcastHelperClass._24Hour, hourText, "{0}");
                                    }

                                    itemDet.TooltipText = string.Format(tooltipText, itemDet.PriceInfo.ItemName);

                                    // Slot 0 opens the oil group. Slots 1, 8 and 13 start new
                                    // groups and also turn on the middle separator above them.
                                    if (slot == 0)
                                    {
                                        itemDet.SubTitle = Properties.Resources.Label_Oil;
                                    }
                                    else if (slot == 1)
                                    {
                                        itemDet.SubTitle = Properties.Resources.Label_WorldMajorIndices;
                                        itemDet.EnableMiddleSeparator = true;
                                    }
                                    else if (slot == 8)
                                    {
                                        itemDet.SubTitle = Properties.Resources.Label_GoldIndices;
                                        itemDet.EnableMiddleSeparator = true;
                                    }
                                    else if (slot == 13)
                                    {
                                        itemDet.SubTitle = Properties.Resources.Label_BaseMetalsOilIndices;
                                        itemDet.EnableMiddleSeparator = true;
                                    }
                                }
                                // Advancing for empty controls as well keeps slots 1, 8 and 13
                                // tied to the same control positions whether or not earlier
                                // controls are filled.
                                slot++;
                            }
                        }
                        break;
                    case KcastHelperClass.enumItemTypes.Currencies:
                        if (CurrenciesControlList != null)
                        {
                            foreach (var itemDet in CurrenciesControlList)
                            {
                                if (itemDet.PriceInfo != null)
                                {
                                    // Currencies use the tooltip built from the selected period,
                                    // with no per-item exceptions.
                                    itemDet.TooltipText = string.Format(tooltipText, itemDet.PriceInfo.ItemName);
                                }
                            }
                        }
                        break;
                }

                // Finds the name of the item selected in the current tab's registry section and
                // uses it in all eight button tooltips. When several entries match, the last one
                // wins. When none match, itemName stays empty and the buttons show the text
                // without a name.
                if (_priceInfoList != null)
                {
                    var itemName = string.Empty;

                    foreach (var priceInfo in _priceInfoList)
                    {
                        switch (registryInfo.CurrentTab)
                        {
                            case KcastHelperClass.enumItemTypes.PreciousMetals:
                                // The item-type check comes before the cast, so entries of other
                                // categories are never cast to the wrong type.
                                if (priceInfo.ItemType == registryInfo.CurrentTab && ((PMPriceInfoClass)priceInfo).Item == registryInfo.PreciousMetalsRegistry.Item)
                                {
                                    itemName = priceInfo.ItemName;
                                }
                                break;
                            case KcastHelperClass.enumItemTypes.BaseMetals:
                                if (priceInfo.ItemType == registryInfo.CurrentTab && ((BMPriceInfoClass)priceInfo).Item == registryInfo.BaseMetalsRegistry.Item)
                                {
                                    itemName = priceInfo.ItemName;
                                }
                                break;
                            case KcastHelperClass.enumItemTypes.OilIndices:
                                if (priceInfo.ItemType == registryInfo.CurrentTab && ((OilIndexPriceInfoClass)priceInfo).Item == registryInfo.OilIndicesRegistry.Item)
                                {
                                    itemName = priceInfo.ItemName;
                                }
                                break;
                            case KcastHelperClass.enumItemTypes.Currencies:
                                if (priceInfo.ItemType == registryInfo.CurrentTab && ((CurrencyPriceInfoClass)priceInfo).Item == registryInfo.CurrenciesRegistry.Item)
                                {
                                    itemName = priceInfo.ItemName;
                                }
                                break;
                        }

                    }

                    // Each button always describes its own fixed period, whatever period is
                    // currently selected. DisplayChart takes all three arguments at once, so this
                    // needs only one format step.
                    toolTipText.SetToolTip(button24hrs, string.Format(displayText, KcastHelperClass._24Hour, hourText, itemName.ToLower()));
                    toolTipText.SetToolTip(button3Days, string.Format(displayText, KcastHelperClass._3Day, dayText, itemName.ToLower()));
                    toolTipText.SetToolTip(button30Days, string.Format(displayText, KcastHelperClass._30Day, dayText, itemName.ToLower()));
                    toolTipText.SetToolTip(button6Months, string.Format(displayText, KcastHelperClass._6Month, monthText, itemName.ToLower()));
                    toolTipText.SetToolTip(button1Year, string.Format(displayText, KcastHelperClass._1Year, yearText, itemName.ToLower()));
                    toolTipText.SetToolTip(button5Years, string.Format(displayText, KcastHelperClass._5Year, yearText, itemName.ToLower()));
                    toolTipText.SetToolTip(button10Years, string.Format(displayText, KcastHelperClass._10Year, yearText, itemName.ToLower()));
                    toolTipText.SetToolTip(button60Days, string.Format(displayText, KcastHelperClass._60Day, dayText, itemName.ToLower()));
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Copies the saved taskbar-icon choices from the registry onto each filled control,
        /// category by category. All four control lists must be non-null here, because foreach runs
        /// over them without a check.
        /// </summary>
        private void launchTaskbarForms()
        {
            foreach (ItemDetails itemDetails in PreciousMetalsControlList)
            {
                if (itemDetails.PriceInfo != null)
                {
                    // SelectedIcons is a two-dimensional table: the row is the metal's enum value,
                    // and columns 0, 1 and 2 feed icons 1, 2 and 3.
                    itemDetails.TaskbarIcon1Checked = registryInfo.PreciousMetalsRegistry.SelectedIcons[(int)((PMPriceInfoClass)itemDetails.PriceInfo).Item, 0];
                    itemDetails.TaskbarIcon2Checked = registryInfo.PreciousMetalsRegistry.SelectedIcons[(int)((PMPriceInfoClass)itemDetails.PriceInfo).Item, 1];
                    itemDetails.TaskbarIcon3Checked = registryInfo.PreciousMetalsRegistry.SelectedIcons[(int)((PMPriceInfoClass)itemDetails.PriceInfo).Item, 2];
                }
            }

            foreach (ItemDetails itemDetails in BaseMetalsControlList)
            {
                if (itemDetails.PriceInfo != null)
                {
                    itemDetails.TaskbarIcon1Checked = registryInfo.BaseMetalsRegistry.SelectedIcons[(int)((BMPriceInfoClass)itemDetails.PriceInfo).Item, 0];
                    itemDetails.TaskbarIcon2Checked = registryInfo.BaseMetalsRegistry.SelectedIcons[(int)((BMPriceInfoClass)itemDetails.PriceInfo).Item, 1];
                    itemDetails.TaskbarIcon3Checked = registryInfo.BaseMetalsRegistry.SelectedIcons[(int)((BMPriceInfoClass)itemDetails.PriceInfo).Item, 2];
                }
            }

            // Oil and index items have one saved flag each, taken from a one-dimensional array
            // indexed by the item's enum value, and it sets only icon 2.
            foreach (ItemDetails itemDetails in OilIndicesControlList)
            {
                if (itemDetails.PriceInfo != null)
                {
                    itemDetails.TaskbarIcon2Checked = registryInfo.OilIndicesRegistry.OilIndicesIcons[(int)((OilIndexPriceInfoClass)itemDetails.PriceInfo).Item];
                }
            }

            foreach (ItemDetails itemDetails in CurrenciesControlList)
            {
                // USD is skipped, so it never gets a saved icon state.
                if (itemDetails.PriceInfo != null && ((CurrencyPriceInfoClass)itemDetails.PriceInfo).Item != KcastHelperClass.enumCurrencies.USD)
                {
                    // Rows are shifted down by one, so a currency with enum value 3 reads row 2.
                    // Column 0 feeds icon 1 and column 1 feeds icon 3; currencies have no icon 2.
                    itemDetails.TaskbarIcon1Checked = registryInfo.CurrenciesRegistry.SelectedIcons[(int)((CurrencyPriceInfoClass)itemDetails.PriceInfo).Item - 1, 0];
                    itemDetails.TaskbarIcon3Checked = registryInfo.CurrenciesRegistry.SelectedIcons[(int)((CurrencyPriceInfoClass)itemDetails.PriceInfo).Item - 1, 1];
                }
            }
        }

        /// <summary>
        /// Creates, shows and records one taskbar form for a price item and bid/ask choice, then
        /// hands focus back to the console form.
        /// </summary>
        private void startTaskbarForm(PriceInfoClass priceInfo, KcastHelperClass.enumBidAsk eBidAsk, bool groupIcons)
        {
            TaskbarForm taskbarform = null;

            // Waits for any taskbar form still being set up to finish, and processes window
            // messages meanwhile so the interface stays responsive and the flag can be cleared.
            while (TaskbarForm.InProgress)
            {
                Application.DoEvents();
            }

            // IsHiding stays true while the new form is created and shown, and is reset to false
            // once the form is in the list.
            IsHiding = true;

            // The list is created on first use, so a form can be started before any list exists.
            if (taskbarFormList == null)
            {
                taskbarFormList = new List<TaskbarForm>();
            }

            // The new form gets the current language, icon style and colour from registryInfo,
            // plus this console as its owner argument.
            taskbarform = new TaskbarForm(priceInfo, registryInfo.Language, eBidAsk, registryInfo.IconStyle, registryInfo.IconColor, groupIcons, this);
            // The name joins the item name with the enum member's name, so one item can have a
            // separate form for each bid/ask value.
            taskbarform.Name = priceInfo.ItemName + eBidAsk.ToString();
            taskbarform.Show();
            taskbarFormList.Add(taskbarform);

            IsHiding = false;

            // Show normally activates the new form, so the console is brought forward and
            // activated again afterwards to keep focus on it.
            BringToFront();
            Activate();
        }

        /// <summary>
        /// Applies the on or off look to the button for one chart period. The period must be one of
        /// the eight listed values; any other value leaves button null, and setting its properties
        /// then throws.
        /// </summary>
        private void setActiveInactiveButtonStyle(KcastHelperClass.enumChartPeriods chartPeriod, bool active)
        {
            Button button = null;

            // Each period maps to exactly one button, for example _1825d to button5Years.
            switch (chartPeriod)
            {
                case KcastHelperClass.enumChartPeriods._24h:
                    button = button24hrs;
                    break;
                case KcastHelperClass.enumChartPeriods._3d:
                    button = button3Days;
                    break;
                case KcastHelperClass.enumChartPeriods._30d:
                    button = button30Days;
                    break;
                case KcastHelperClass.enumChartPeriods._60d:
                    button = button60Days;
                    break;
                case KcastHelperClass.enumChartPeriods._180d:
                    button = button6Months;
                    break;
                case KcastHelperClass.enumChartPeriods._365d:
                    button = button1Year;
                    break;
                case KcastHelperClass.enumChartPeriods._1825d:
                    button = button5Years;
                    break;
                case KcastHelperClass.enumChartPeriods._3650d:
                    button = button10Years;
                    break;
            }

            // The active look uses the on image, the active text colour and a light blue
            // background.
            if (active)
            {
                button.BackgroundImage = Properties.Resources.tab_ChartPeriod_on;
                button.ForeColor = KcastHelperClass.ActiveButtonColor;
                button.BackColor = Color.LightSkyBlue;
            }
            else
            {
                // The inactive look switches back to the off image, the inactive text colour and a
                // transparent background.
                button.BackgroundImage = Properties.Resources.tab_ChartPeriod_off;
                button.ForeColor = KcastHelperClass.InactiveButtonColor;
                button.BackColor = Color.Transparent;
            }

        }

    }
}
