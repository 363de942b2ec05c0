/*
 * Holds the shell's current page in ContentControl, which only SwitchView can change and which
 * raises a change notice on every switch. Construction shows MainView with a new MainViewModel and
 * traces the launch.
 */
using Uninstall.Utilites.Tracing;
using Uninstall.Utilites.Tracing.Enum;
using Uninstall.View;

namespace Uninstall.ViewModel
{
  class MainWindowViewModel : ViewModelBase
  {
    private object contentControl;
    public object ContentControl
    {
      get => contentControl;
      private set
      {
        contentControl = value;
        OnPropertyChanged(nameof(ContentControl));
      }
    }

    public MainWindowViewModel()
    {
      var mainView = new MainView();
      mainView.DataContext = new MainViewModel();
      SwitchView(mainView);
      TracingService.Tracing(EventCategory.Uninstall_SW, EventAction.US_Launch_App, "");
    }

    public void SwitchView(object control)
    {
      ContentControl = control;
    }

  }
}
