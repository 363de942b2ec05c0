/*
 * Keeps one lazily created MainWindowViewModel behind a double-checked-lock singleton, so any view
 * model can reach the shell and swap its content. GetMainWindowViewModel itself takes no lock: the
 * first call creates the view model and later calls return the same one.
 */
using Uninstall.ViewModel;

namespace Uninstall.Utilites
{
  class CacheTool
  {
    private static object _lockInit = new object();
    private static CacheTool _instance;
    private CacheTool()
    {
    }
    public static CacheTool Instance
    {
      get
      {
        if (_instance == null)
        {
          lock (_lockInit)
          {
            if (_instance == null)
            {
              _instance = new CacheTool();
            }
          }
        }
        return _instance;
      }
    }

    private MainWindowViewModel MainVM { get; set; }
    public static MainWindowViewModel GetMainWindowViewModel()
    {
      if (Instance.MainVM == null)
      {
        Instance.MainVM = new MainWindowViewModel();
      }
      return Instance.MainVM;
    }    
  }
}
