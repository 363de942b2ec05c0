namespace Uninstall.Utilites.Tracing
{
  /// <summary>
  /// What every traced event carries about the user: the locale chosen by LanguageTool.
  /// </summary>
  class TracingUserAction
  {
    private static object _lockInit = new object();
    private static TracingUserAction _instance;

    public string CurrentLanguage { get; set; } = "en-US";

    private TracingUserAction()
    {
    }

    public static TracingUserAction Instance
    {
      get
      {
        if (_instance == null)
        {
          lock (_lockInit)
          {
            if (_instance == null)
            {
              _instance = new TracingUserAction();
            }
          }
        }
        return _instance;
      }
    }
  }
}
