/*
 * Shows uninstall progress. The constructor subscribes to UninstallTool's progress and log events
 * and starts Uninstall without awaiting it, so construction returns while the work runs on a pool
 * thread. Each progress value goes into the bound ProgressValue. When the work ends, the handlers
 * are removed and the finished view is switched in.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using Uninstall.Utilites;
using Uninstall.Utilites.Tracing;
using Uninstall.Utilites.Tracing.Enum;
using Uninstall.View;

namespace Uninstall.ViewModel
{
  class UninstallingViewModel : ViewModelBase
  {
    private double progressValue;
    public double ProgressValue
    {
      get { return progressValue; }
      set
      {
        progressValue = value;
        OnPropertyChanged("ProgressValue");
      }
    }

    public UninstallingViewModel()
    {
      // Handlers are attached before Uninstall starts, or early progress reports would be missed.
      UninstallTool.Instance.EventProgress += Instance_EventProgress;
      UninstallTool.Instance.EventLog += Instance_EventLog;
      //立刻执行操作反而会导致ui没有来得及显示进度就开始卸载了
      //故先等ui加载完成再开始卸载
      Uninstall();
    }

    private void Instance_EventLog(string obj)
    {
    }

    private void Instance_EventProgress(double obj)
    {
      ProgressValue = obj;
    }

    /// <summary>
    /// Runs on a pool thread. A failure is appended to uninstalllog.txt in the current directory,
    /// and the finish event and completion view still follow, even when that log can't be written.
    /// </summary>
    private async Task Uninstall()
    {
      await Task.Run(async () =>
      {        
        await Task.Delay(200);
        try
        {
          UninstallTool.Instance.Uninstall();
        }
        catch (Exception e)
        {
          try
          {
            System.IO.File.AppendAllText("uninstalllog.txt", e.ToString());
          }
          catch (Exception)
          {
          }
        }
        // Detaching before the view switch stops the singleton tool from keeping this view model
        // alive.
        UninstallTool.Instance.EventProgress -= Instance_EventProgress;
        UninstallTool.Instance.EventLog -= Instance_EventLog;
        TracingService.Tracing(EventCategory.Uninstall_SW, EventAction.US_Uninstall_Finished, "");
        // The finished view is created on the dispatcher thread because WPF elements belong to the
        // thread that creates them.
        Application.Current.Dispatcher.Invoke(() =>
        {
          var v = new UninstallFinishedView();
          v.DataContext = new UninstallFinishedViewModel();
          CacheTool.GetMainWindowViewModel().SwitchView(v);
        });
      });
    }
  }
}
