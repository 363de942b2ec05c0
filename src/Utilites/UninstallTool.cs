using System;
using System.IO;

namespace Uninstall.Utilites
{
  /// <summary>
  /// Removes the product's files and reports each one and the progress.
  /// </summary>
  class UninstallTool
  {
    private static object _lockInit = new object();
    private static UninstallTool _instance;

    public event Action<double> EventProgress;
    public event Action<string> EventLog;

    /// <summary>
    /// The folder whose files are removed: by default the one the uninstaller runs from.
    /// </summary>
    public string InstallFolder { get; set; } = AppDomain.CurrentDomain.BaseDirectory;

    private UninstallTool()
    {
    }

    public static UninstallTool Instance
    {
      get
      {
        if (_instance == null)
        {
          lock (_lockInit)
          {
            if (_instance == null)
            {
              _instance = new UninstallTool();
            }
          }
        }
        return _instance;
      }
    }

    /// <summary>
    /// Deletes every file under InstallFolder. Each path is logged, or the error of a file that
    /// can't be removed (such as the running uninstaller), and the progress in percent follows
    /// each file, so the last report is 100.
    /// </summary>
    public void Uninstall()
    {
      var files = Directory.GetFiles(InstallFolder, "*", SearchOption.AllDirectories);
      for (var i = 0; i < files.Length; i++)
      {
        try
        {
          File.Delete(files[i]);
          EventLog?.Invoke(files[i]);
        }
        catch (Exception e)
        {
          EventLog?.Invoke(e.Message);
        }
        EventProgress?.Invoke(100.0 * (i + 1) / files.Length);
      }
    }
  }
}
