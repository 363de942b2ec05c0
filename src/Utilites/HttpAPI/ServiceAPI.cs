using System.Collections.Generic;
using System.Configuration;
using System.Threading.Tasks;

namespace Uninstall.Utilites.HttpAPI
{
  /// <summary>
  /// The feedback service that receives the survey's answers.
  /// </summary>
  class ServiceAPI
  {
    /// <summary>
    /// Posts the fields to the feedback URL of App.config on a pool thread, so the page moves on
    /// at once. A failed post is dropped.
    /// </summary>
    public static void Submit(Dictionary<string, string> data)
    {
      Task.Run(() => HttpHelper.Send(ConfigurationManager.AppSettings["FeedbackUrl"], HttpMethod.POST, data));
    }
  }
}
