/*
 * A singleton relay that lets view models signal each other without holding references: senders
 * call the static On methods and subscribers attach to the instance events. With no subscriber,
 * OnChangeQuestionImage does nothing and OnWindowClosing returns false. With several subscribers,
 * the closing result is the last handler's return value.
 */
using System;

namespace Uninstall.Utilites
{
  class EventManager
  {
    private static object _lockInit = new object();
    private static EventManager _instance;

    public event Action<string, int, string> EventChangeImageSource;
    public event Func<bool> EventWindowClosing;

    private EventManager()
    {

    }
    public static EventManager Instance
    {
      get
      {
        if (_instance == null)
        {
          lock (_lockInit)
          {
            if (_instance == null)
            {
              _instance = new EventManager();
            }
          }
        }
        return _instance;
      }
    }

    public static void OnChangeQuestionImage(string imgKey, int showButtonType = -1, string urlKey = "")
    {
      Instance.EventChangeImageSource?.Invoke(imgKey, showButtonType, urlKey);
    }
    public static bool OnWindowClosing()
    {
      return Instance.EventWindowClosing?.Invoke() ?? false;
    }
  }
}
