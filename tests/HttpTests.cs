/*
 * Starts an HttpListener on a local prefix, triggers ServiceAPI.Submit or TracingService.Tracing,
 * and checks the exact form body each one posts: pairs joined by '&' with the values sent as
 * given.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Uninstall.Utilites.HttpAPI;
using Uninstall.Utilites.Tracing;
using Uninstall.Utilites.Tracing.Enum;
using Xunit;

namespace Uninstall.Tests
{
  /// <summary>
  /// The tests' App.config points both URLs at these listeners.
  /// </summary>
  public class HttpTests
  {
    /// <summary>
    /// Returns the body of the first POST that reaches the prefix, and closes the listener in
    /// finally even when an assertion fails.
    /// </summary>
    private static string ReceiveOne(string prefix, Action send)
    {
      var listener = new HttpListener();
      listener.Prefixes.Add(prefix);
      listener.Start();
      try
      {
        // The context is awaited before send runs, so the request made from the pool thread has a
        // listener to land on.
        var received = listener.GetContextAsync();
        send();
        // Both senders post from Task.Run and drop failures, so only this timed wait can show that
        // a request never arrived.
        Assert.True(received.Wait(TimeSpan.FromSeconds(20)), "nothing reached " + prefix);
        var context = received.Result;
        Assert.Equal("POST", context.Request.HttpMethod);
        string body;
        using (var reader = new StreamReader(context.Request.InputStream))
        {
          body = reader.ReadToEnd();
        }
        context.Response.Close();
        return body;
      }
      finally
      {
        listener.Close();
      }
    }

    [Fact]
    public void Submit_PostsTheFieldsAsOneForm_KeepingTheAnswersEncodedAmpersands()
    {
      var body = ReceiveOne("http://localhost:5181/feedback/", () => ServiceAPI.Submit(new Dictionary<string, string>()
      {
        {"answer", "selectIndex=2%26selectsubindex=A%26competitor=null%26suggest=too expensive"},
        {"lang", "fr" },
        {"topic", "uninstall" },
        {"source", "Win" }
      }));

      // The answer's %26 sequences arrive as sent and only the real '&' splits fields, because
      // HttpHelper does not encode values.
      Assert.Equal("answer=selectIndex=2%26selectsubindex=A%26competitor=null%26suggest=too expensive&lang=fr&topic=uninstall&source=Win", body);
    }

    [Fact]
    public void Tracing_PostsCategoryActionLabelAndLanguage()
    {
      // This is set first because Tracing reads the singleton's language while it builds the form.
      TracingUserAction.Instance.CurrentLanguage = "de-DE";

      var body = ReceiveOne("http://localhost:5182/tracing/", () => TracingService.Tracing(EventCategory.Uninstall_SW, EventAction.US_Click_Buy, "Replacement"));

      Assert.Equal("category=Uninstall_SW&action=US_Click_Buy&label=Replacement&lang=de-DE", body);
    }
  }
}
