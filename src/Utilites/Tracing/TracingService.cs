using System.Collections.Generic;
using System.Configuration;
using System.Threading.Tasks;
using Uninstall.Utilites.HttpAPI;
using Uninstall.Utilites.Tracing.Enum;

namespace Uninstall.Utilites.Tracing
{
  /// <summary>
  /// Records user actions by posting them to the tracing URL of App.config.
  /// </summary>
  class TracingService
  {
    /// <summary>
    /// Posts on a pool thread, so the caller never waits. A failed post is dropped.
    /// </summary>
    public static void Tracing(EventCategory category, EventAction action, string label)
    {
      var data = new Dictionary<string, string>()
      {
        {"category", category.ToString() },
        {"action", action.ToString() },
        {"label", label },
        {"lang", TracingUserAction.Instance.CurrentLanguage }
      };
      Task.Run(() => HttpHelper.Send(ConfigurationManager.AppSettings["TracingUrl"], HttpMethod.POST, data));
    }
  }
}
