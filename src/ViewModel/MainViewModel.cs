/*
 * Backs the first page, which offers to keep or uninstall the program. Uninstall traces the click
 * and swaps the shell content to the questionnaire. Keep traces the click, then a pool task waits
 * 300 ms and shuts the application down through the dispatcher, because Shutdown must run on the
 * UI thread.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Uninstall.Utilites;
using Uninstall.Utilites.Tracing;
using Uninstall.Utilites.Tracing.Enum;
using Uninstall.View;
using Uninstall.View.Question;
using Uninstall.ViewModel.Question;

namespace Uninstall.ViewModel
{
  class MainViewModel : ViewModelBase
  {
    public ICommand CommandKeep { get; set; }
    public ICommand CommandUninstall { get; set; }

    public MainViewModel()
    {
      CommandKeep = new ClickCommand(OnKeep);
      CommandUninstall = new ClickCommand(OnUninstall);
    }

    private void OnUninstall(object obj)
    {
      TracingService.Tracing(EventCategory.Uninstall_SW, EventAction.US_Uninstall_Button, "");
      var view = new QuestionMainView();
      view.DataContext = new QuestionMainViewModel();
      CacheTool.GetMainWindowViewModel().SwitchView(view);
    }

    private void OnKeep(object obj)
    {
      TracingService.Tracing(EventCategory.Uninstall_SW, EventAction.US_Keep_Button, "");
      Task.Run(
        async () =>
        {
          await Task.Delay(300);
          Application.Current.Dispatcher.Invoke(
            () =>
            {
              Application.Current.Shutdown();
            });
        });
    }
  }
}
