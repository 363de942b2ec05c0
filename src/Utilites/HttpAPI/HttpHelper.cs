using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;

namespace Uninstall.Utilites.HttpAPI
{
  /// <summary>
  /// Sends forms to the web services.
  /// </summary>
  class HttpHelper
  {
    /// <summary>
    /// The form goes as key=value pairs joined by '&amp;', UTF-8, with the values as they are:
    /// callers encode what must be encoded. Throws when the request fails.
    /// </summary>
    public static void Send(string url, HttpMethod method, Dictionary<string, string> form)
    {
      var body = Encoding.UTF8.GetBytes(string.Join("&", form.Select(p => $"{p.Key}={p.Value}")));
      var request = WebRequest.Create(url);
      request.Method = method.ToString();
      request.ContentType = "application/x-www-form-urlencoded; charset=UTF-8";
      using (var stream = request.GetRequestStream())
      {
        stream.Write(body, 0, body.Length);
      }
      request.GetResponse().Close();
    }
  }
}
