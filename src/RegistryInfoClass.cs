/*
 * Keeps the app's user settings between runs as strings in values under one per-user registry
 * subkey, and loads them back when each singleton is first built. The outer class holds the
 * general and appearance settings. Through four properties it exposes nested singletons for the
 * precious metal, base metal, oil index and currency markets, each owning its own '~'-joined
 * value; a fifth nested singleton holds configuration fields joined with a two-character
 * delimiter. Each constructor reads its value, splits it and parses fields by fixed position, and
 * falls back to hard-coded defaults when the value is empty or cannot be parsed. The outer
 * WriteToRegistry first updates the Windows Run entry, then writes the general value and each
 * market value, while the config class is saved through its own WriteToRegistry.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace FenveTo
{
  /// <summary>
  /// This class stores all data that needs to be kept between run times of the
  /// CallTick application. It will also handle the hard-coded default settings
  /// if the registry has not been set yet (eg. the first time the user runs the app).
  /// </summary>
  // !Note: Singleton pattern used: meaning only 1 instance of RCI will ever be initialized.
  public sealed class RegistryInfoClass
  {
    /// <summary>
    /// The static initializer runs the private constructor once, when the type is initialized, so
    /// the general settings are read from the registry at that point and every caller shares the
    /// result.
    /// </summary>
    static readonly RegistryInfoClass instance = new RegistryInfoClass();
    public static RegistryInfoClass Instance { get { return instance; } }

    /// <summary>
    /// Subkey under HKEY_CURRENT_USER that holds every settings value in this file; readers and
    /// writers open it with CreateSubKey, so it is created if absent.
    /// </summary>
    private const string KcastRegistryPath = @"Software\Telbeno\Kcast";
    /// <summary>
    /// Per-user Run key: a value under it makes Windows start the program at logon.
    /// </summary>
    private const string KcastStartUpPath = @"Software\Microsoft\Windows\CurrentVersion\Run";
    /// <summary>
    /// Name of the value that holds the '~'-joined general settings string.
    /// </summary>
    private const string KcastKey = "KcastKey";
    /// <summary>
    /// Read from the same settings subkey, not from the Run key; expected to hold a Windows
    /// language identifier as text, such as "1033".
    /// </summary>
    private const string InstallShieldLanguageKey = "SelectedLanguage";
    private const string KcastLaunchKey = "KcastWin7";

    /// <summary>
    /// Separates the fields of the config string. The config writer trims the trailing delimiter by
    /// position, so that code depends on this being two characters long.
    /// </summary>
    private const string ConfigDelimeter = @"┼┼";
    /// <summary>
    /// Separates the parts inside one saved notification entry.
    /// </summary>
    private const string NotifDelimeter = @"||";

    #region Settings containers and default values
    // General settings
    private bool shutdownTip;
    private string optionalUpgradeVersionToForget;
    private bool launchKcast;
    private bool minimizeOnStart;
    private bool hideIconText;
    private bool flashIcon;
    private string email;
    /// <summary>
    /// Written as field 6 of the general string; the defaults take it from KcastHelperClass.
    /// </summary>
    private int refreshRate;
    private int timeZone;
    /// <summary>
    /// Holds an enumLanguages value as an int so it can be saved as a number; the same applies to
    /// the other int fields below.
    /// </summary>
    private int language;

    // Appearance settings
    private int iconStyle;
    private int iconColor;

    // General settings
    private int defaultTab;
    /// <summary>
    /// Assigned only in resetInternalValues, so it stays empty on a run where the saved general
    /// string parsed without error.
    /// </summary>
    private string _InstallShieldLanguage = String.Empty;

    /// <summary>
    /// Returns the nested singleton, so all callers share one instance, and the first access
    /// triggers that market's registry load.
    /// </summary>
    public FenveTo.RegistryInfoClass.PreciousMetalRegistryClass PreciousMetalsRegistry
    {
      get { return RegistryInfoClass.PreciousMetalRegistryClass.Instance; }
    }

    public FenveTo.RegistryInfoClass.BaseMetalRegistryClass BaseMetalsRegistry
    {
      get { return RegistryInfoClass.BaseMetalRegistryClass.Instance; }
    }

    public FenveTo.RegistryInfoClass.OilIndicesRegistryClass OilIndicesRegistry
    {
      get { return RegistryInfoClass.OilIndicesRegistryClass.Instance; }
    }

    public FenveTo.RegistryInfoClass.CurrencyRegistryClass CurrenciesRegistry
    {
      get { return RegistryInfoClass.CurrencyRegistryClass.Instance; }
    }
    #endregion

    #region Constructor and resetInternalValues
    /// <summary>
    /// Reads the general string and assigns its 13 fields from parts 0 to 12, the same order
    /// WriteToRegistry writes them. Any exception, such as too few parts or text that is not a
    /// valid bool or int, lands in the catch, where resetInternalValues overwrites all 13 fields,
    /// so fields parsed before the failure do not survive.
    /// </summary>
    private RegistryInfoClass()
    {
      String[] registryValues = null;

      try
      {
        //Read General Settings
        string savedValue = RegistryInfoClass.ReadFromRegistry(RegistryInfoClass.KcastKey);

        if (!string.IsNullOrEmpty(savedValue))
        {
          // Split keeps empty parts, so an empty upgrade version or email still occupies its own
          // position and the later indexes stay fixed.
          registryValues = savedValue.Split('~');

          // Convert.ToBoolean accepts "True" and "False" regardless of case, which is the text
          // StringBuilder.Append writes for a bool.
          this.shutdownTip = Convert.ToBoolean(registryValues[0]);
          this.optionalUpgradeVersionToForget = registryValues[1];

          this.launchKcast = Convert.ToBoolean(registryValues[2]);
          this.minimizeOnStart = Convert.ToBoolean(registryValues[3]);
          this.hideIconText = Convert.ToBoolean(registryValues[4]);
          this.email = registryValues[5];
          this.refreshRate = Convert.ToInt32(registryValues[6]);
          this.timeZone = Convert.ToInt32(registryValues[7]);
          this.language = Convert.ToInt32(registryValues[8]);

          this.iconStyle = Convert.ToInt32(registryValues[9]);
          this.iconColor = Convert.ToInt32(registryValues[10]);

          this.defaultTab = Convert.ToInt32(registryValues[11]);

          this.flashIcon = Convert.ToBoolean(registryValues[12]);
        }
        else
        {
          // A missing value reads as null and a read error as empty, so both reach the defaults
          // here, as on a first run.
          resetInternalValues();
        }
      }
      catch (Exception)
      {
        resetInternalValues();
      }
    }

    /// <summary>
    /// Sets every general field to its first-run value. refreshRate is assigned twice, and the
    /// value from KcastHelperClass.ReadMinimumRefreshRate is the one that stays. Language and icon
    /// color come from the installer's language value when one is saved, otherwise from the current
    /// UI culture.
    /// </summary>
    private void resetInternalValues()
    {
      this.shutdownTip = true;
      this.optionalUpgradeVersionToForget = string.Empty;
      this.launchKcast = true;
      this.minimizeOnStart = false;
      this.hideIconText = false;
      this.flashIcon = false;
      this.email = string.Empty;
      this.refreshRate = KcastHelperClass.MinRefreshRate;
      this.timeZone = 0;
      this.refreshRate = KcastHelperClass.ReadMinimumRefreshRate();
      // Stored in the field as well, so the InstallShieldLanguage property can report it after
      // defaults were applied.
      _InstallShieldLanguage = ReadFromRegistry(InstallShieldLanguageKey);

      #region Setting Language
      if (!String.IsNullOrEmpty(_InstallShieldLanguage))
      {
        // The codes are Windows language identifiers. Both Chinese choices pair with RedUp and
        // every other case with GreenUp; for example "2052" gives CN and RedUp, while an unlisted
        // code such as "1031" falls to the default and gives EN and GreenUp.
        switch (_InstallShieldLanguage)
        {
          case "1033": //English
            language = (int)KcastHelperClass.enumLanguages.EN;
            iconColor = (int)KcastHelperClass.enumIconColors.GreenUp;
            break;
          case "3084": //Canadian French
            language = (int)KcastHelperClass.enumLanguages.FR;
            iconColor = (int)KcastHelperClass.enumIconColors.GreenUp;
            break;
          case "2052": //Simplified Chinese
            language = (int)KcastHelperClass.enumLanguages.CN;
            iconColor = (int)KcastHelperClass.enumIconColors.RedUp;
            break;
          case "1028": //Traditional Chinese
            language = (int)KcastHelperClass.enumLanguages.HK;
            iconColor = (int)KcastHelperClass.enumIconColors.RedUp;
            break;
          default: //System default
            language = (int)KcastHelperClass.enumLanguages.EN;
            iconColor = (int)KcastHelperClass.enumIconColors.GreenUp;
            break;
        }
      }
      else
      {
        // Without an installer value, the current UI culture name picks the same pairs. Only these
        // exact names match, and any other gets English.
        switch (System.Threading.Thread.CurrentThread.CurrentUICulture.ToString())
        {
          case "en-US": //English
            language = (int)KcastHelperClass.enumLanguages.EN;
            iconColor = (int)KcastHelperClass.enumIconColors.GreenUp;
            break;
          case "fr-CA": //Canadian French
          // Plain French is matched only in this culture branch; the installer branch above has no
          // code for it.
          case "fr-FR": //French
            language = (int)KcastHelperClass.enumLanguages.FR;
            iconColor = (int)KcastHelperClass.enumIconColors.GreenUp;
            break;
          case "zh-CN": //Simplified Chinese
            language = (int)KcastHelperClass.enumLanguages.CN;
            iconColor = (int)KcastHelperClass.enumIconColors.RedUp;
            break;
          case "zh-HK": //Traditional Chinese
            language = (int)KcastHelperClass.enumLanguages.HK;
            iconColor = (int)KcastHelperClass.enumIconColors.RedUp;
            break;
          default: //System default
            language = (int)KcastHelperClass.enumLanguages.EN;
            iconColor = (int)KcastHelperClass.enumIconColors.GreenUp;
            break;
        }
      }
      #endregion

      // Icon style and starting tab are the same whatever language was chosen.
      iconStyle = (int)KcastHelperClass.enumIconStyles.Style1;
      defaultTab = (int)KcastHelperClass.enumItemTypes.PreciousMetals;
    }
    #endregion

    #region Gets & Sets
    /// <summary>
    /// Each enum property stores an int and casts back without a range check, so a saved number
    /// outside the enum comes back as an unnamed enum value.
    /// </summary>
    public KcastHelperClass.enumTimeZones TimeZone
    {
      get { return (KcastHelperClass.enumTimeZones)timeZone; }
      set { timeZone = (int)value; }
    }

    public bool LaunchKcast
    {
      get { return launchKcast; }
      set { launchKcast = value; }
    }

    public bool MinimizeOnStart
    {
      get { return minimizeOnStart; }
      set { minimizeOnStart = value; }
    }

    public bool HideIconText
    {
      get { return hideIconText; }
      set { hideIconText = value; }
    }

    public bool FlashIcon
    {
      get { return flashIcon; }
      set { flashIcon = value; }
    }

    public int RefreshRate
    {
      get { return refreshRate; }
      set { refreshRate = value; }
    }

    public string Email
    {
      get { return email; }
      set { email = value; }
    }

    public KcastHelperClass.enumLanguages Language
    {
      get { return (KcastHelperClass.enumLanguages)language; }
      set
      {
        // The field is written only when the value differs; nothing else happens on a change.
        if (language != (int)value)
        {
          language = (int)value;
        }
      }
    }

    public KcastHelperClass.enumIconStyles IconStyle
    {
      get { return (KcastHelperClass.enumIconStyles)iconStyle; }
      set { iconStyle = (int)value; }
    }

    public KcastHelperClass.enumIconColors IconColor
    {
      get { return (KcastHelperClass.enumIconColors)iconColor; }
      set { iconColor = (int)value; }
    }

    public bool ShutdownTip
    {
      get { return shutdownTip; }
      set { shutdownTip = value; }
    }

    public string OptionalUpgradeVersionToForget
    {
      get { return optionalUpgradeVersionToForget; }
      set { optionalUpgradeVersionToForget = value; }
    }

    /// <summary>
    /// Backed by the field saved as part 11 of the general string, so the tab chosen here becomes
    /// the tab restored on the next run.
    /// </summary>
    public KcastHelperClass.enumItemTypes CurrentTab
    {
      get { return (KcastHelperClass.enumItemTypes)defaultTab; }
      set { defaultTab = (int)value; }
    }

    /// <summary>
    /// Read-only, and empty unless the defaults were applied during this run.
    /// </summary>
    public string InstallShieldLanguage
    {
      get { return _InstallShieldLanguage; }
    }
    #endregion

    #region General Settings
    /// <summary>
    /// Static Method - uses registry keys to read the values that are needed for this class
    /// </summary>
    private static string ReadFromRegistry(string key)
    {
      RegistryKey registryKey = null;
      try
      {
        //Read Registry Values
        registryKey = Registry.CurrentUser.CreateSubKey(KcastRegistryPath);
        return (string)registryKey.GetValue(key);
      }
      catch (System.Exception e)
      {
        return string.Empty; //return empty string on any Exceptions
      }
      finally
      {
        registryKey.Close();
      }
    }

    /// <summary>
    /// Saves in this order: Run entry, general string, then the four market values, returning true
    /// only when every step succeeded. The KDS2ConfigInfoClass singleton is not saved here and
    /// needs its own WriteToRegistry call.
    /// </summary>
    public bool WriteToRegistry()
    {
      string GeneralData;
      RegistryKey settingsKey = null;
      System.Text.StringBuilder data = new System.Text.StringBuilder("");

      try
      {

        // The saved LaunchKcast reflects what the Run key write did: if the user turned launching
        // on but the write failed, launchKcast becomes false and false is saved; if turning it off
        // fails, it stays true.
        if (LaunchKcast == true)
        {
          launchKcast = WriteKcastStartUpToRegistry();
        }
        else
        {
          launchKcast = !DeleteKcastStartUpFromRegistry();
        }

        // The field order must match the indexes read in the constructor, 0 to 12. Bools are
        // written as "True" or "False" and enum-backed fields as their int values.
        data.Append(ShutdownTip);
        data.Append(@"~");
        data.Append(OptionalUpgradeVersionToForget);
        data.Append(@"~");
        data.Append(LaunchKcast);
        data.Append(@"~");
        data.Append(MinimizeOnStart);
        data.Append(@"~");
        data.Append(HideIconText);
        data.Append(@"~");
        data.Append(Email);
        data.Append(@"~");
        data.Append(RefreshRate);
        data.Append(@"~");
        data.Append(timeZone);
        data.Append(@"~");
        data.Append(language);
        data.Append(@"~");
        data.Append(iconStyle);
        data.Append(@"~");
        data.Append(iconColor);
        data.Append(@"~");
        data.Append(defaultTab);
        data.Append(@"~");
        data.Append(flashIcon);

        GeneralData = data.ToString();
        // CreateSubKey opens the key writable and creates it if absent.
        settingsKey = Registry.CurrentUser.CreateSubKey(KcastRegistryPath);
        settingsKey.SetValue(KcastKey, GeneralData);

        // Each market writes a separate value under the same subkey. A market that could not
        // write its value makes the whole save report failure.
        bool marketsWritten = PreciousMetalsRegistry.WriteToRegistry();
        // The &= operator on bools does not short-circuit, so each market still writes its value
        // even after an earlier market has failed.
        marketsWritten &= BaseMetalsRegistry.WriteToRegistry();
        marketsWritten &= OilIndicesRegistry.WriteToRegistry();
        marketsWritten &= CurrenciesRegistry.WriteToRegistry();
        if (!marketsWritten)
        {
          return false;
        }
      }
      catch (Exception e)
      {
        return false;
      }
      finally
      {
        settingsKey.Close();
      }
      return true;
    }

    /// <summary>
    /// Writes the executable path wrapped in double quotes, so a path containing spaces is read as
    /// a single command; returns false on any exception.
    /// </summary>
    private bool WriteKcastStartUpToRegistry()
    {
      RegistryKey registryKey = null;
      try
      {
        registryKey = Registry.CurrentUser.CreateSubKey(KcastStartUpPath);

        registryKey.SetValue(KcastLaunchKey, "\"" + System.Windows.Forms.Application.ExecutablePath + "\"");
      }
      catch (Exception e)
      {
        return false;
      }
      finally
      {
        registryKey.Close();
      }
      return true;
    }

    /// <summary>
    /// Sets the Run value to an empty string rather than removing it, and returns true when that
    /// write succeeded.
    /// </summary>
    private bool DeleteKcastStartUpFromRegistry()
    {
      RegistryKey registryKey = null;
      try
      {
        registryKey = Registry.CurrentUser.CreateSubKey(KcastStartUpPath);
        registryKey.SetValue(KcastLaunchKey, "");
      }
      catch (Exception e)
      {
        return false;
      }
      finally
      {
        registryKey.Close();
      }

      return true;
    }
    #endregion

    #region 2DArray handling methods
    /// <summary>
    /// Fills the array row by row from the first rows times columns parts and returns how many
    /// parts it used, which is the index of the next field. For example a 5 by 3 array takes parts
    /// 0 to 14 and returns 15. This matches the writers, because foreach over a rectangular array
    /// also visits it row by row. Too few parts throws IndexOutOfRangeException, which the callers
    /// catch.
    /// </summary>
    private static int CopyTo2DArray(string[] registryValues, ref bool[,] taskbarIcons)
    {
      int count = 0;
      for (int i = 0; i < taskbarIcons.GetLength(0); i++)
      {
        for (int j = 0; j < taskbarIcons.GetLength(1); j++)
        {
          taskbarIcons.SetValue(Convert.ToBoolean(registryValues[count]), i, j);
          count++;
        }
      }

      return count;
    }
    #endregion

    #region Metal Class
    /// <summary>
    /// Precious metal settings. The saved value holds 15 icon flags, then item, chart period, group
    /// flag, currency and unit, 20 parts in all.
    /// </summary>
    public sealed class PreciousMetalRegistryClass
    {
      private const string PMKey = "PMKey";

      private bool groupIcons;
      private bool[,] taskbarIcons;

      private KcastHelperClass.enumPreciousMetals item;
      private KcastHelperClass.enumChartPeriods chartPeriod;
      private KcastHelperClass.enumCurrencies currency;
      private KcastHelperClass.enumUOMPreciousMetals uom;

      static readonly PreciousMetalRegistryClass instance = new PreciousMetalRegistryClass();
      public static PreciousMetalRegistryClass Instance { get { return instance; } }

      #region Read from Registry and set default values
      private PreciousMetalRegistryClass()
      {
        string savedValue;
        string[] registryValues = null;
        int i = 0;
        try
        {
          savedValue = RegistryInfoClass.ReadFromRegistry(PMKey);

          // Default grid with the third column set in every row; assigned before parsing so it
          // stays when no value is saved.
          this.taskbarIcons = new bool[5, 3] { { false, false, true }, 
                                               { false, false, true }, 
                                               { false, false, true }, 
                                               { false, false, true },  
                                               { false, false, true } };

          if (!string.IsNullOrEmpty(savedValue))
          {
            registryValues = savedValue.Split('~');

            // After the grid, i is 15, so the item is read from part 15, and so on up to the unit
            // in part 19.
            i = RegistryInfoClass.CopyTo2DArray(registryValues, ref this.taskbarIcons);

            item = (KcastHelperClass.enumPreciousMetals)(Convert.ToInt32(registryValues[i]));
            i++;
            chartPeriod = (KcastHelperClass.enumChartPeriods)(Convert.ToInt32(registryValues[i]));
            i++;
            groupIcons = Convert.ToBoolean(registryValues[i]);
            i++;
            currency = (KcastHelperClass.enumCurrencies)(Convert.ToInt32(registryValues[i]));
            i++;
            uom = (KcastHelperClass.enumUOMPreciousMetals)(Convert.ToInt32(registryValues[i]));
          }
        }
        catch (Exception)
        {
          // Only the icon grid is reset here. Item, chart period, group flag, currency and unit
          // keep whatever was parsed before the failure, or their zero defaults; for example if
          // the unit fails to parse, item through currency keep their saved values.
          this.taskbarIcons = new bool[5, 3] { { false, false, true }, 
                                               { false, false, true }, 
                                               { false, false, true }, 
                                               { false, false, true },  
                                               { false, false, true } };
        }
      }
      #endregion

      #region Gets & Sets
      public bool[,] SelectedIcons
      {
        get { return taskbarIcons; }
        set { taskbarIcons = value; }
      }

      public KcastHelperClass.enumPreciousMetals Item
      {
        get { return item; }
        set { item = value; }
      }

      public KcastHelperClass.enumChartPeriods ChartPeriod
      {
        get { return chartPeriod; }
        set { chartPeriod = value; }
      }

      public bool GroupIcons
      {
        get { return groupIcons; }
        set { groupIcons = value; }
      }

      public KcastHelperClass.enumCurrencies Currency
      {
        get { return currency; }
        set { currency = value; }
      }

      public KcastHelperClass.enumUOMPreciousMetals UOM
      {
        get { return uom; }
        set { uom = value; }
      }
      #endregion

      #region Write to Registry
      public bool WriteToRegistry()
      {
        string PMData;
        RegistryKey settingsKey = null;
        System.Text.StringBuilder data = new System.Text.StringBuilder("");

        try
        {
          // Each flag is followed by '~', so the separator before the item comes from the last
          // flag.
          foreach (bool x in taskbarIcons)
          {
            data.Append(x);
            data.Append(@"~");
          }

          data.Append((int)item);
          data.Append(@"~");
          data.Append((int)chartPeriod);
          data.Append(@"~");
          data.Append(groupIcons);
          data.Append(@"~");
          data.Append((int)currency);
          data.Append(@"~");
          data.Append((int)uom);

          PMData = data.ToString();
          settingsKey = Registry.CurrentUser.CreateSubKey(KcastRegistryPath);
          settingsKey.SetValue(PMKey, PMData);
        }
        catch (Exception e)
        {
          return false;
        }
        finally
        {
          settingsKey.Close();
        }
        return true;
      }
      #endregion
    }
    #endregion

    #region MetalRegistry
    /// <summary>
    /// Base metal settings. The saved value holds 18 flags from a 6 by 3 grid, then item, chart
    /// period, group flag and unit, 22 parts in all; unlike precious metals there is no currency
    /// field.
    /// </summary>
    public sealed class BaseMetalRegistryClass
    {
      private const string BMKey = "BMKey";

      private bool _GroupIcons;
      private bool[,] _TaskbarIcons;
      private KcastHelperClass.enumBaseMetals _Item;
      private KcastHelperClass.enumChartPeriods _ChartPeriod;
      private KcastHelperClass.enumUOMBaseMetals _UOM;

      static readonly BaseMetalRegistryClass instance = new BaseMetalRegistryClass();
      public static BaseMetalRegistryClass Instance { get { return instance; } }

      private BaseMetalRegistryClass()
      {
        string savedValue;
        string[] registryValues = null;
        int i = 0;
        try
        {
          savedValue = RegistryInfoClass.ReadFromRegistry(BMKey);

          // Every default flag is false, so no base metal icon is selected on first run.
          this._TaskbarIcons = new bool[6, 3] { { false, false, false }, 
                                                { false, false, false }, 
                                                { false, false, false }, 
                                                { false, false, false }, 
                                                { false, false, false }, 
                                                { false, false, false } };

          if (!string.IsNullOrEmpty(savedValue))
          {
            registryValues = savedValue.Split('~');

            i = RegistryInfoClass.CopyTo2DArray(registryValues, ref this._TaskbarIcons);

            _Item = (KcastHelperClass.enumBaseMetals)(Convert.ToInt32(registryValues[i]));
            i++;
            _ChartPeriod = (KcastHelperClass.enumChartPeriods)(Convert.ToInt32(registryValues[i]));
            i++;
            _GroupIcons = Convert.ToBoolean(registryValues[i]);
            i++;
            _UOM = (KcastHelperClass.enumUOMBaseMetals)(Convert.ToInt32(registryValues[i]));
          }          
        }
        catch (Exception)
        {
          // As with precious metals, only the grid is reset; the scalar fields keep what was
          // parsed before the failure.
          this._TaskbarIcons = new bool[6, 3] { { false, false, false }, 
                                                { false, false, false }, 
                                                { false, false, false }, 
                                                { false, false, false }, 
                                                { false, false, false }, 
                                                { false, false, false } };
        }
      }

      public bool[,] SelectedIcons
      {
        get { return _TaskbarIcons; }
        set { _TaskbarIcons = value; }
      }

      public KcastHelperClass.enumBaseMetals Item
      {
        get { return _Item; }
        set { _Item = value; }
      }

      public KcastHelperClass.enumChartPeriods ChartPeriod
      {
        get { return _ChartPeriod; }
        set { _ChartPeriod = value; }
      }

      public bool GroupIcons
      {
        get { return _GroupIcons; }
        set { _GroupIcons = value; }
      }

      public KcastHelperClass.enumUOMBaseMetals UOM
      {
        get { return _UOM; }
        set { _UOM = value; }
      }

      public bool WriteToRegistry()
      {
        string BMData;
        RegistryKey settingsKey = null;
        System.Text.StringBuilder data = new System.Text.StringBuilder("");

        try
        {
          foreach (bool x in _TaskbarIcons)
          {
            data.Append(x);
            data.Append(@"~");
          }

          data.Append((int)_Item);
          data.Append(@"~");
          data.Append((int)_ChartPeriod);
          data.Append(@"~");
          data.Append(_GroupIcons);
          data.Append(@"~");
          data.Append((int)_UOM);

          BMData = data.ToString();
          settingsKey = Registry.CurrentUser.CreateSubKey(KcastRegistryPath);
          settingsKey.SetValue(BMKey, BMData);
        }
        catch (Exception e)
        {
          return false;
        }
        finally
        {
          settingsKey.Close();
        }
        return true;
      }
    }
    #endregion

    #region Currency Class
    /// <summary>
    /// Currency settings. The saved value holds 26 flags from a 13 by 2 grid, then item, chart
    /// period and group flag, 29 parts in all.
    /// </summary>
    public sealed class CurrencyRegistryClass
    {
      private const string CurrencyKey = "CurrencyKey";

      private bool _GroupIcons;
      private bool[,] _TaskbarIcons;
      private KcastHelperClass.enumChartPeriods _ChartPeriod;

      /// <summary>
      /// The field initializer runs before the constructor body, so CAD stays the item when no
      /// value is saved or when parsing fails before part 26.
      /// </summary>
      private KcastHelperClass.enumCurrencies _Item = KcastHelperClass.enumCurrencies.CAD;


      static readonly CurrencyRegistryClass instance = new CurrencyRegistryClass();
      public static CurrencyRegistryClass Instance { get { return instance; } }

      private CurrencyRegistryClass()
      {
        string savedValue;
        string[] registryValues = null;
        int i = 0;
        try
        {
          savedValue = RegistryInfoClass.ReadFromRegistry(CurrencyKey);

          this._TaskbarIcons = new bool[13, 2] { { false, false }, 
                                                { false, false }, 
                                                { false, false }, 
                                                { false, false }, 
                                                { false, false }, 
                                                { false, false },
                                                { false, false },
                                                { false, false },
                                                { false, false },
                                                { false, false },
                                                { false, false },
                                                { false, false },
                                                { false, false }};

          if (!string.IsNullOrEmpty(savedValue))
          {
            registryValues = savedValue.Split('~');

            i = RegistryInfoClass.CopyTo2DArray(registryValues, ref this._TaskbarIcons);

            this._Item = (KcastHelperClass.enumCurrencies)(Convert.ToInt32(registryValues[i]));
            i++;

            this._ChartPeriod = (KcastHelperClass.enumChartPeriods)(Convert.ToInt32(registryValues[i]));
            i++;

            // The group flag is the last field, matching the writer, which appends nothing after
            // it.
            this._GroupIcons = Convert.ToBoolean(registryValues[i]);
          }          
        }
        catch (Exception)
        {
          this._TaskbarIcons = new bool[13, 2] { { false, false }, 
                                                { false, false }, 
                                                { false, false }, 
                                                { false, false }, 
                                                { false, false }, 
                                                { false, false },
                                                { false, false },
                                                { false, false },
                                                { false, false },
                                                { false, false },
                                                { false, false },
                                                { false, false },
                                                { false, false }};
        }
      }

      public bool[,] SelectedIcons
      {
        get { return _TaskbarIcons; }
        set { _TaskbarIcons = value; }
      }

      public KcastHelperClass.enumCurrencies Item
      {
        get { return _Item; }
        set { _Item = value; }
      }

      public KcastHelperClass.enumChartPeriods ChartPeriod
      {
        get { return _ChartPeriod; }
        set { _ChartPeriod = value; }
      }

      public bool GroupIcons
      {
        get { return _GroupIcons; }
        set { _GroupIcons = value; }
      }

      public bool WriteToRegistry()
      {
        string CurrencyData;
        RegistryKey settingsKey = null;
        System.Text.StringBuilder data = new System.Text.StringBuilder("");

        try
        {
          foreach (bool x in _TaskbarIcons)
          {
            data.Append(x);
            data.Append(@"~");
          }

          data.Append((int)_Item);
          data.Append(@"~");
          data.Append((int)_ChartPeriod);
          data.Append(@"~");
          data.Append(_GroupIcons);

          CurrencyData = data.ToString();
          settingsKey = Registry.CurrentUser.CreateSubKey(KcastRegistryPath);
          settingsKey.SetValue(CurrencyKey, CurrencyData);
        }
        catch (Exception e)
        {
          return false;
        }
        finally
        {
          settingsKey.Close();
        }
        return true;
      }
    }
    #endregion

    #region Oil Indices Class
    /// <summary>
    /// Oil index settings keep their icon flags in a List sized by
    /// KcastHelperClass.OilIndicesCount, and the chart period is not stored at all.
    /// </summary>
    public sealed class OilIndicesRegistryClass
    {
      private const string OilIndexKey = "OilIndexKey";

      private bool _GroupIcons;

      private KcastHelperClass.enumOilIndices _Item;
      private List<bool> _TaskbarIcons;

      static readonly OilIndicesRegistryClass instance = new OilIndicesRegistryClass();
      public static OilIndicesRegistryClass Instance { get { return instance; } }

      #region Read from Registry and set default values
      private OilIndicesRegistryClass()
      {
        string savedValue;
        string[] registryValues = null;
        int i = 0;
        try
        {
          savedValue = RegistryInfoClass.ReadFromRegistry(OilIndexKey);

          // Fills the list with false up to OilIndicesCount, so indexing by position works before
          // any saved flag is copied.
          this._TaskbarIcons = new List<bool>(KcastHelperClass.OilIndicesCount);
          while (this._TaskbarIcons.Count < KcastHelperClass.OilIndicesCount)
          {
            this._TaskbarIcons.Add(false);
          }

          if (!string.IsNullOrEmpty(savedValue))
          {
            registryValues = savedValue.Split('~');

            // A value written by WriteToRegistry has OilIndicesCount plus 2 parts, so this test
            // passes; for example with a count of 4 there are 6 parts, flags come from parts 0 to
            // 3, the item from 4 and the group flag from 5. With OilIndicesCount parts or fewer,
            // no flag is copied and i stays 0.
            if (registryValues.Length > KcastHelperClass.OilIndicesCount)
            {
              foreach (var item in registryValues)
              {
                _TaskbarIcons[i] = Convert.ToBoolean(item);
                i++;
                // Stopping at the count leaves i pointing at the item field right after the flags.
                if (i >= KcastHelperClass.OilIndicesCount)
                {
                  break;
                }
              }
            }

            _Item = (KcastHelperClass.enumOilIndices)(Convert.ToInt32(registryValues[i]));
            i++;

            _GroupIcons = Convert.ToBoolean(registryValues[i]);
          }
        }
        catch (Exception)
        {
          // Resets the flags to all false; the item and group flag keep whatever was parsed before
          // the failure.
          this._TaskbarIcons = new List<bool>(KcastHelperClass.OilIndicesCount);
          while (this._TaskbarIcons.Count < KcastHelperClass.OilIndicesCount)
          {
            this._TaskbarIcons.Add(false);
          }
        }
      }
      #endregion

      #region Gets & Sets
      /// <summary>
      /// The setter can replace the list with one of another length, and the writer saves however
      /// many flags the list then holds.
      /// </summary>
      public List<bool> OilIndicesIcons
      {
        get { return _TaskbarIcons; }
        set { _TaskbarIcons = value; }
      }

      public KcastHelperClass.enumOilIndices Item
      {
        get { return _Item; }
        set { _Item = value; }
      }

      /// <summary>
      /// Derived from the item, with no setter: GFMS gives _30d and every other item gives _24h.
      /// </summary>
      public KcastHelperClass.enumChartPeriods ChartPeriod
      {
        get
        {
          KcastHelperClass.enumChartPeriods chartPeriod = KcastHelperClass.enumChartPeriods._24h;
          if (_Item == KcastHelperClass.enumOilIndices.GFMS)
            chartPeriod = KcastHelperClass.enumChartPeriods._30d;

          return chartPeriod;
        }
      }

      public bool GroupIcons
      {
        get { return _GroupIcons; }
        set { _GroupIcons = value; }
      }
      #endregion

      #region Write to Registry
      /// <summary>
      /// Writes each flag in list order, then the item and the group flag, the layout the
      /// constructor reads.
      /// </summary>
      public bool WriteToRegistry()
      {
        string OilIndexData;
        RegistryKey settingsKey = null;
        System.Text.StringBuilder data = new System.Text.StringBuilder("");
        try
        {
          foreach (bool x in _TaskbarIcons)
          {
            data.Append(x);
            data.Append(@"~");
          }

          data.Append((int)_Item);
          data.Append(@"~");
          data.Append(_GroupIcons);

          OilIndexData = data.ToString();
          settingsKey = Registry.CurrentUser.CreateSubKey(KcastRegistryPath);
          settingsKey.SetValue(OilIndexKey, OilIndexData);
        }
        catch (Exception e)
        {
          return false;
        }
        finally
        {
          settingsKey.Close();
        }
        return true;
      }
      #endregion
    }
    #endregion

    #region KDS 2.0 Config Class
    /// <summary>
    /// Holds the configuration fields, banners and notifications. No property of the outer class
    /// exposes it and the outer WriteToRegistry does not save it, so it is reached through its own
    /// Instance and saved by its own WriteToRegistry.
    /// </summary>
    public class KDS2ConfigInfoClass
    {
      private const string ConfigKey = "ConfigKey";

      /// <summary>
      /// Kept in milliseconds in memory and stored in seconds; the constructor multiplies by 1000
      /// and the writer divides by 1000.
      /// </summary>
      private int refreshRate = 60000; // (1 min)
      private string dataUri = @"https://feeds.example/";
      private string chartsUri = @"http://feeds.example/kcast/";
      private string bannerBaseUri = @"http://banners.example/ssi/kcast/windows/";
      /// <summary>
      /// The notification and banner lists come in pairs: the string lists hold the raw saved
      /// entries that the writer saves, and the object lists hold the parsed forms built from them.
      /// </summary>
      private List<KcastHelperClass.KDSNotificationInfo> notification;
      private List<KDSBannerInfo> bannerSpots;
      private List<string> bannerData;
      private List<string> notifData;
      private string update = string.Empty;

      #region Default values
      /// <summary>
      /// Each default banner is a comma-separated entry split on ',' into the parts KDSBannerInfo
      /// takes, with a culture name as the second part. There are two per language, eight in all,
      /// the count the constructor reads from a saved value.
      /// </summary>
      private string bannerEN_1 = @"1,en,468,banner167.stm,1";
      private string bannerEN_2 = @"2,en,468,banner168.stm,1";
      private string bannerFR_1 = @"1,fr,468,banner169.stm,1";
      private string bannerFR_2 = @"2,fr,468,banner170.stm,1";
      private string bannerCN_1 = @"1,zh-CN,468,banner171.stm,1";
      private string bannerCN_2 = @"2,zh-CN,468,banner172.stm,1";
      private string bannerHK_1 = @"1,zh-TW,468,banner173.stm,1";
      private string bannerHK_2 = @"2,zh-TW,468,banner174.stm,1";
      #endregion

      /// <summary>
      /// Built once, on type initialization, from the saved config value or the defaults.
      /// </summary>
      static readonly KDS2ConfigInfoClass instance = new KDS2ConfigInfoClass();
      public static KDS2ConfigInfoClass Instance { get { return instance; } }

      #region Read from Registry and set default values
      private KDS2ConfigInfoClass()
      {
        string savedValue;
        string[] registryValues = null;
        string[] mainDelimeter = { ConfigDelimeter };
        string[] notifDelimeter = { NotifDelimeter };
        int count = 0;

        try
        {
          // The lists are created before reading, so they exist even when parsing fails, and the
          // catch can clear bannerSpots without a null check.
          this.bannerSpots = new List<KDSBannerInfo>();
          this.bannerData = new List<string>();
          this.notifData = new List<string>();
          this.notification = new List<KcastHelperClass.KDSNotificationInfo>();
          savedValue = ReadFromRegistry(ConfigKey);

          if (!string.IsNullOrEmpty(savedValue))
          {
            // Splitting on the whole delimiter string with StringSplitOptions.None keeps empty
            // parts, so every field stays at a fixed position. The layout is [0] refresh rate, [1]
            // charts URI, [2] data URI, [3] banner base URI, [4] to [11] eight banners, [12]
            // update, and [13] to [16] up to four notifications, as many as were saved. Fewer than
            // 13 parts throws, and the catch falls back to the default banners.
            registryValues = savedValue.Split(mainDelimeter, StringSplitOptions.None);

            // The stored number is in seconds; for example "60" becomes 60000.
            refreshRate = Convert.ToInt32(registryValues[count]) * 1000; //1000 multiplier for main thread timer
            count++;
            chartsUri = registryValues[count].ToString();
            count++;
            dataUri = registryValues[count].ToString();
            count++;
            bannerBaseUri = registryValues[count].ToString();
            count++;
            // Each banner is kept raw in bannerData for saving and also parsed into bannerSpots,
            // using the base URI read just before.
            for (int i = count; i < count + 8; i++)
            {
              bannerData.Add(registryValues[i].ToString());
              bannerSpots.Add(new KDSBannerInfo(bannerBaseUri, registryValues[i].ToString().Split(',')));
            }
            count += 8;
            update = registryValues[count].ToString();
            count++;
            // Stops after four entries or at the end of the parts, so a saved value can yield zero
            // to four notifications. Each entry is split on the notification delimiter with empty
            // parts kept.
            for (int i = count; i < count + 4 && i < registryValues.Length; i++)
            {
              notifData.Add(registryValues[i].ToString());
              notification.Add(new KcastHelperClass.KDSNotificationInfo(registryValues[i].ToString().Split(notifDelimeter, StringSplitOptions.None)));
            }
            count += 4;
          }
          else
          {
            // With no saved value the eight default banners are used, combined with the base URI
            // from the field initializer.
            bannerData = new List<string>() { bannerEN_1, bannerEN_2, bannerFR_1, bannerFR_2, bannerCN_1, bannerCN_2, bannerHK_1, bannerHK_2 };
            foreach (string s in bannerData)
            {
              bannerSpots.Add(new KDSBannerInfo(bannerBaseUri, s.Split(','))); 
            }
          }
        }
        catch (Exception)
        {
          // On a parse failure the default banner set is used, together with whatever base URI was
          // read before the failure, in place of any banner read before it.
          bannerSpots.Clear();
          // Only the banner lists are replaced, so notifications parsed before a failure are kept.
          bannerData = new List<string>() { bannerEN_1, bannerEN_2, bannerFR_1, bannerFR_2, bannerCN_1, bannerCN_2, bannerHK_1, bannerHK_2 };
          foreach (string s in bannerData)
          {
            bannerSpots.Add(new KDSBannerInfo(bannerBaseUri, s.Split(',')));
          }
        }

      }
      #endregion

      #region Gets & Sets
      public int RefreshRate
      {
        get { return refreshRate; }
        set { refreshRate = value; }
      }
      public string DataUri
      {
        get { return dataUri; }
        set { dataUri = value; }
      }
      public string ChartsUri
      {
        get { return chartsUri; }
        set { chartsUri = value; }
      }
      public string BannerBaseUri
      {
        get { return bannerBaseUri; }
        set { bannerBaseUri = value; }
      }
      public List<string> BannerData
      {
        get { return bannerData; }
        set { bannerData = value; }
      }
      public List<KDSBannerInfo> BannerSpots
      {
        get { return bannerSpots; }
        set { bannerSpots = value; }
      }
      public string Update
      {
        get { return update; }
        set { update = value; }
      }
      public List<KcastHelperClass.KDSNotificationInfo> Notification
      {
        get { return notification; }
        set { notification = value; }
      }
      public List<string> NotificationData
      {
        get { return notifData; }
        set { notifData = value; }
      }
      #endregion

      #region Write to Registry
      /// <summary>
      /// Writes the layout the constructor reads: refresh rate in seconds, charts URI, data URI,
      /// banner base URI, each banner, update, then each notification, each followed by the
      /// delimiter until the last one is trimmed. Returns false on any exception.
      /// </summary>
      public bool WriteToRegistry()
      {
        string ConfigData = string.Empty;
        RegistryKey settingsKey = null;

        // build a string representation of class data
        System.Text.StringBuilder data = new System.Text.StringBuilder("");
        try
        {
          // Integer division drops any remainder; for example 60000 is saved as "60", and 60500
          // would also be saved as "60".
          data.Append(refreshRate / 1000); // stored in seconds, as the constructor reads it
          data.Append(ConfigDelimeter);
          data.Append(chartsUri);
          data.Append(ConfigDelimeter);
          data.Append(dataUri);
          data.Append(ConfigDelimeter);
          data.Append(bannerBaseUri);
          data.Append(ConfigDelimeter);
          // Saves bannerData, not bannerSpots, so a change made only to BannerSpots is not stored.
          // The constructor reads exactly eight banners before the update field, so bannerData
          // must hold eight entries for the update and notifications to be read back in their
          // places.
          foreach (string s in bannerData)
          {
            data.Append(s);
            data.Append(ConfigDelimeter);
          }
          data.Append(update);
          data.Append(ConfigDelimeter);
          // Writes notifData, so a change made only to the Notification list is not stored; with
          // no entries the value ends after the update field and reads back with no notifications.
          foreach (string s in notifData)
          {
            data.Append(s); 
            data.Append(ConfigDelimeter);
          }
          // A delimiter is always appended after the update and after each notification, so the
          // string always ends with one. The Replace range starts two characters before the end
          // and spans the delimiter's length, which removes just that final delimiter; for example
          // "...update┼┼" becomes "...update".
          data = data.Replace(ConfigDelimeter,"", data.Length - 2, ConfigDelimeter.Length);

          ConfigData = data.ToString();
          settingsKey = Registry.CurrentUser.CreateSubKey(KcastRegistryPath);
          settingsKey.SetValue(ConfigKey, ConfigData);
        }
        catch (Exception e)
        {
          return false;
        }
        finally
        {
          settingsKey.Close();
        }
        return true;
      }
      #endregion
    }
    #endregion
  }
}
