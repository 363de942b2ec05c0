using System;
using System.Windows.Input;

namespace Uninstall.ViewModel
{
  /// <summary>
  /// A command that is always enabled and runs the given action with the command parameter.
  /// </summary>
  class ClickCommand : ICommand
  {
    private readonly Action<object> action;

    public ClickCommand(Action<object> action)
    {
      this.action = action;
    }

    public event EventHandler CanExecuteChanged { add { } remove { } }

    public bool CanExecute(object parameter)
    {
      return true;
    }

    public void Execute(object parameter)
    {
      action(parameter);
    }
  }
}
