using System.Diagnostics;

namespace Uninstall.Utilites
{
  /// <summary>
  /// Opens links in the default browser.
  /// </summary>
  class URLTool
  {
    /// <summary>
    /// A null or empty URL opens nothing.
    /// </summary>
    public static void OpenUrl(string url)
    {
      if (string.IsNullOrEmpty(url))
      {
        return;
      }
      Process.Start(url);
    }
  }
}
