/*
 * Picks the UI language code from the current thread's UI culture or from a caller override, and
 * records it for submits and tracing. It then swaps the language resource dictionary in the
 * application's merged dictionaries. The static lookups search application resources by key and
 * cast the result to a string, image or brush, yielding null for an empty key or a missing
 * resource. Language stays null until LoadResource has run, so it must run before Language is
 * read.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using Uninstall.Utilites.Tracing;

namespace Uninstall.Utilites
{
  class LanguageTool
  {
    private static object _lockInit = new object();
    private static LanguageTool _instance;
    public static string Language { get; private set; }

    private LanguageTool()
    {
    }

    public static LanguageTool Instance
    {
      get
      {
        if (_instance == null)
        {
          lock (_lockInit)
          {
            if (_instance == null)
            {
              _instance = new LanguageTool();
            }
          }
        }
        return _instance;
      }
    }

    public void LoadResource(string lan = "")
    {
      var ci = Thread.CurrentThread.CurrentUICulture;
      var cultureName = ci.Name.ToLower();
      // Cultures that match none of the tests below stay "en". The tests run in order and the
      // first match wins, using a lowercase substring test so any region passes: "fr-CA" becomes
      // "fr" and "pt-BR" becomes "br". Korean needs exactly "ko-kr", and Chinese needs one of the
      // three listed regions, so "zh-CN" ends as "en".
      string language = "en";
      if (ci != null)
      {
        //如果是法语
        if (cultureName.Contains("fr-"))
        {
          language = "fr";
        }
        //如果是西班牙语
        else if (cultureName.Contains("es-"))
        {
          language = "es";
        }
        //如果是德语
        else if (cultureName.Contains("de-"))
        {
          language = "de";
        }
        //如果是阿拉伯语
        else if (cultureName.Contains("ar-"))
        {
          language = "ar";
        }
        //如果是日语
        else if (cultureName.Contains("ja-"))
        {
          language = "ja";
        }
        //如果是意大利语
        else if (cultureName.Contains("it-"))
        {
          language = "it";
        }
        //如果是葡萄牙语
        else if (cultureName.Contains("pt-"))
        {
          language = "br";
        }
        //如果是繁体中文
        else if (cultureName.Contains("zh-tw") || cultureName.Contains("zh-hk") || cultureName.Contains("zh-mo"))
        {
          language = "tw";
        }
        //如果是韩语
        else if (cultureName.Contains("ko-kr"))
        {
          language = "kr";
        }

        //如果是荷兰语
        else if (cultureName.Contains("nl-"))
        {
          language = "nl";
        }

        //如果是土耳其语
        else if (cultureName.Contains("tr-"))
        {
          language = "tr";
        }
      }
      // backupLanguage keeps the detected code so a failed load of an override can fall back to
      // it. A non-empty lan replaces the code without being checked against the known list.
      var backupLanguage = language;
      if (!string.IsNullOrEmpty(lan))
      {
        language = lan;
      }
      Language = language;
      // Maps the code to the culture name that tracing reports. "pt" is accepted here even though
      // detection yields "br". Any unlisted code traces as "en-US" while Language keeps the code
      // itself.
      switch (language)
      {
        case "ar":
          TracingUserAction.Instance.CurrentLanguage = "ar-AR";
          break;
        case "de":
          TracingUserAction.Instance.CurrentLanguage = "de-DE";
          break;
        case "es":
          TracingUserAction.Instance.CurrentLanguage = "es-MX";
          break;
        case "fr":
          TracingUserAction.Instance.CurrentLanguage = "fr-FR";
          break;
        case "ja":
          TracingUserAction.Instance.CurrentLanguage = "ja-JP";
          break;
        case "it":
          TracingUserAction.Instance.CurrentLanguage = "it-IT";
          break;
        case "pt":
        case "br":
          TracingUserAction.Instance.CurrentLanguage = "pt-PT";
          break;
        case "tw":
          TracingUserAction.Instance.CurrentLanguage = "zh-TW";
          break;
        case "kr":
          TracingUserAction.Instance.CurrentLanguage = "ko-KR";
          break;
        case "nl":
          TracingUserAction.Instance.CurrentLanguage = "nl-NL";
          break;
        case "tr":
          TracingUserAction.Instance.CurrentLanguage = "tr-TR";
          break;
        default:
          TracingUserAction.Instance.CurrentLanguage = "en-US";
          break;
      }
      ResourceDictionary resource = new ResourceDictionary();
      try
      {
        // Setting Source loads the dictionary, so a missing file for an override throws here and
        // the detected language's file is loaded instead. A failure of that second load is not
        // caught.
        resource.Source = new Uri(@"/Resource/Language/Language." + language + ".xaml", UriKind.Relative);
      }
      catch (Exception)
      {
        resource.Source = new Uri(@"/Resource/Language/Language." + backupLanguage + ".xaml", UriKind.Relative);
      }
      var app = App.Current.Resources;
      ResourceDictionary oldResource = null;
      // Finds the currently merged language dictionary by its path; if several match, the last one
      // is taken.
      foreach (var item in app.MergedDictionaries)
      {
        if (item.Source.ToString().Contains("/Resource/Language/Language."))
        {
          oldResource = item;
        }
      }
      // The new dictionary is swapped in only when a language dictionary is already merged.
      // Otherwise the merged dictionaries stay unchanged, so one must be present beforehand for a
      // language change to show.
      if (oldResource != null)
      {
        app.MergedDictionaries.Remove(oldResource);
        app.MergedDictionaries.Add(resource);
      }
    }

    public static string GetResourceString(string key)
    {
      return GetResourceObject(key)?.ToString();
    }

    public static ImageSource GetResourceImage(string key)
    {
      return GetResourceObject(key) as ImageSource;
    }

    public static Brush GetResourceBrush(string key)
    {
      return GetResourceObject(key) as Brush;
    }

    public static object GetResourceObject(string key)
    {
      // Null or empty keys return null without a lookup, and TryFindResource also returns null for
      // a missing key, so the typed wrappers yield null either way.
      if (string.IsNullOrEmpty(key))
      {
        return null;
      }
      return Application.Current.TryFindResource(key);
    }
  }
}
