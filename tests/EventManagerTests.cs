/*
 * Checks that OnWindowClosing returns the EventWindowClosing subscriber's answer, and false after
 * it unsubscribes; MainWindow uses this value as its close-cancel flag.
 */
using System;
using Uninstall.Utilites;
using Xunit;

namespace Uninstall.Tests
{
  public class EventManagerTests
  {
    [Fact]
    public void OnWindowClosing_ReturnsTheSubscribersAnswer_AndFalseWithNone()
    {
      Func<bool> keepOpen = () => true;
      EventManager.Instance.EventWindowClosing += keepOpen;
      Assert.True(EventManager.OnWindowClosing());

      EventManager.Instance.EventWindowClosing -= keepOpen;
      Assert.False(EventManager.OnWindowClosing());
    }
  }
}
