/*
 * Runs the uninstall questionnaire page. It builds eight question items, each pairing a view with
 * its own item view model, and tracks which item the user checked last. Item view models report
 * option changes through the shared EventManager, and the handler here swaps the hint image, shows
 * at most one of the Guide, Buy or Upgrade buttons, and remembers the URL that CommandOpenWeb
 * opens. Submit checks the selected item's required text, posts its answer data, records a tracing
 * event and switches the shell to the uninstalling view. The constructor subscribes to the
 * EventManager event, and only OnSubmit unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Uninstall.Model;
using Uninstall.Utilites;
using Uninstall.Utilites.HttpAPI;
using Uninstall.Utilites.Tracing;
using Uninstall.Utilites.Tracing.Enum;
using Uninstall.View;
using Uninstall.View.Question.QuestionItem;
using Uninstall.ViewModel.Question.QuestionItem;

namespace Uninstall.ViewModel.Question
{
  class QuestionMainViewModel : ViewModelBase
  {
    /// <summary>
    /// The item whose check fired last; it stays null until the first check, which keeps OnSubmit
    /// from doing anything before a choice is made.
    /// </summary>
    private QuestionModel selectedItem;

    public ObservableCollection<QuestionModel> DataList { get; set; }

    private ImageSource questionImage;
    public ImageSource QuestionImage
    {
      get => questionImage;
      set
      {
        questionImage = value;
        OnPropertyChanged("QuestionImage");
      }
    }

    //展示guide的Submit按钮
    private string _openUrl = "";
    /// <summary>
    /// At most one of the three button visibilities is Visible at a time, because the image-change
    /// handler collapses all three before opening one.
    /// </summary>
    private Visibility visibilityGuide = Visibility.Collapsed;
    public Visibility VisibilityGuide
    {
      get => visibilityGuide;
      set
      {
        visibilityGuide = value;
        OnPropertyChanged("VisibilityGuide");
      }
    }

    //展示Buy按钮
    private Visibility visibilityBuy = Visibility.Collapsed;
    public Visibility VisibilityBuy
    {
      get => visibilityBuy;
      set
      {
        visibilityBuy = value;
        OnPropertyChanged("VisibilityBuy");
      }
    }

    //展示Upgrade按钮
    private Visibility visibilityUpgrade = Visibility.Collapsed;
    public Visibility VisibilityUpgrade
    {
      get => visibilityUpgrade;
      set
      {
        visibilityUpgrade = value;
        OnPropertyChanged("VisibilityUpgrade");
      }
    }

    /// <summary>
    /// Starts false and becomes true on the first item check; nothing here turns it off again.
    /// </summary>
    private bool isSubmitEnabled;
    public bool IsSubmitEnabled
    {
      get => isSubmitEnabled;
      set
      {
        isSubmitEnabled = value;
        OnPropertyChanged("IsSubmitEnabled");
      }
    }

    public ICommand CommandOpenWeb { get; private set; }
    public ICommand CommandSubmit { get; private set; }

    public QuestionMainViewModel()
    {
      // The subscription must exist before any item is checked, or the first option change would
      // not update the image or buttons. Until then the feedback image is shown.
      Uninstall.Utilites.EventManager.Instance.EventChangeImageSource += Instance_EventChangeImageSource;
      CreateDataList();
      QuestionImage = GetResourceImage("IMG_Question_Feedback");
      CommandOpenWeb = new ClickCommand(OnOpenWeb);
      CommandSubmit = new ClickCommand(OnSubmit);
      TracingService.Tracing(EventCategory.Uninstall_SW, EventAction.US_Start_Uninstall, "");
    }

    /// <summary>
    /// Traces which button was clicked by testing the visibilities in Guide, Buy, Upgrade order,
    /// then opens the URL stored by the last image change. The Buy label is "From Price" when
    /// question 2 is selected and "Replacement" otherwise, which covers question 7, the other item
    /// that shows Buy.
    /// </summary>
    private void OnOpenWeb(object obj)
    {
      //当前的点击tracing
      if (VisibilityGuide == Visibility.Visible)
      {
        TracingService.Tracing(EventCategory.Uninstall_SW, EventAction.US_Click_Guide, "");
      }
      else if (VisibilityBuy == Visibility.Visible)
      {
        TracingService.Tracing(EventCategory.Uninstall_SW, EventAction.US_Click_Buy, selectedItem.Index == 2 ? "From Price" : "Replacement");
      }
      else if (VisibilityUpgrade == Visibility.Visible)
      {
        TracingService.Tracing(EventCategory.Uninstall_SW, EventAction.US_Click_Upgrade, "");
      }
      URLTool.OpenUrl(_openUrl);
    }

    /// <summary>
    /// Receives every option change from the item view models. Example: question 3 option A sends
    /// the unable-to-open image, the Upgrade button type and "Uninstalling_Q3_A_URL", so Upgrade
    /// becomes the only visible button and _openUrl is looked up from that key. Option B sends no
    /// button type and an empty key, so all buttons collapse.
    /// </summary>
    private void Instance_EventChangeImageSource(string imgKey, int showButtonType, string urlKey)
    {
      //按钮展示
      VisibilityGuide = Visibility.Collapsed;
      VisibilityBuy = Visibility.Collapsed;
      VisibilityUpgrade = Visibility.Collapsed;
      // Values 1, 2 and 3 open Guide, Buy and Upgrade respectively. The -1 that EventManager
      // passes by default, and any other value, leave all three collapsed.
      switch (showButtonType)
      {
        case 1:
          VisibilityGuide = Visibility.Visible;
          break;
        case 2:
          VisibilityBuy = Visibility.Visible;
          break;
        case 3:
          VisibilityUpgrade = Visibility.Visible;
          break;
        default:
          break;
      }
      //更新关于tip的url
      _openUrl = GetResourceString(urlKey);
      //更新暗示图
      var src = GetResourceImage(imgKey);
      QuestionImage = src;
    }

    /// <summary>
    /// Items are numbered 1 to 8 in insertion order, and OnSubmit and OnOpenWeb rely on those
    /// numbers to pick tracing labels; only the eighth is flagged as the last item. Each item's
    /// view model is reached later through its Control's DataContext, so that must stay a
    /// QuestionItemViewModelBase for a submit to post anything.
    /// </summary>
    private void CreateDataList()
    {
      DataList = new ObservableCollection<QuestionModel>();
      var index = 1;
      DataList.Add(new QuestionModel("Uninstalling_Q1", index++)
      {
        Control = new QuestionItem1View() { DataContext = new QuestionItem1ViewModel() },
      });
      DataList.Add(new QuestionModel("Uninstalling_Q2", index++)
      {
        Control = new QuestionItem2View() { DataContext = new QuestionItem2ViewModel() },
      });
      DataList.Add(new QuestionModel("Uninstalling_Q3", index++)
      {
        Control = new QuestionItem3View() { DataContext = new QuestionItem3ViewModel() },
      });
      DataList.Add(new QuestionModel("Uninstalling_Q4", index++)
      {
        Control = new QuestionItem4View() { DataContext = new QuestionItem4ViewModel() },
      });
      DataList.Add(new QuestionModel("Uninstalling_Q5", index++)
      {
        Control = new QuestionItem5View() { DataContext = new QuestionItem5ViewModel() },
      });
      DataList.Add(new QuestionModel("Uninstalling_Q6", index++)
      {
        Control = new QuestionItem6View() { DataContext = new QuestionItem6ViewModel() },        
      });
      DataList.Add(new QuestionModel("Uninstalling_Q7", index++)
      {
        Control = new QuestionItem7View() { DataContext = new QuestionItem7ViewModel() },
      });
      DataList.Add(new QuestionModel("Uninstalling_Q8", index++)
      {
        Control = new QuestionItem8View() { DataContext = new QuestionItem8ViewModel() },
        IsLastItem = true,
      });
      foreach (var q in DataList)
      {
        // The handler casts its argument to QuestionModel and stores it as the current selection.
        q.EventItemChecked += Item_EventItemChecked;
      }
    }

    /// <summary>
    /// Once any reason is checked, Submit is enabled, the item's current option applies to the
    /// image and button, and the last checked item is the one submitted.
    /// </summary>
    private void Item_EventItemChecked(ModelBase obj)
    {
      IsSubmitEnabled = true;
      selectedItem = (QuestionModel)obj;
      (selectedItem.Control.DataContext as QuestionItemViewModelBase)?.OnQuestionChecked();
    }

    private void OnSubmit(object obj)
    {
      // Returns with no effect until an item has been checked.
      if (selectedItem == null)
      {
        return;
      }
      var itemViewModel = selectedItem.Control.DataContext as QuestionItemViewModelBase;
      // While the checked item's required text is empty, nothing is posted and the page stays.
      if (itemViewModel != null && !itemViewModel.IsCurrentQuestionAvailable())
      {
        return;
      }
      // If the DataContext is not a QuestionItemViewModelBase, nothing is posted, but tracing and
      // the view switch still happen.
      if (itemViewModel != null)
      {
        var postData = itemViewModel.GetSubmitData();
        StringBuilder sb = new StringBuilder();

        // Builds one answer value joined by %26, the URL-encoded ampersand, so all sub-fields
        // travel inside the single answer field. Example: question 3 with option letter B, Answer1
        // "crash" and no software name gives
        // selectIndex=3%26selectsubindex=B%26competitor=null%26suggest=crash. The pairs after
        // selectIndex follow the dictionary's enumeration order. LanguageTool.Language is null if
        // LoadResource never ran.
        sb.Append($"selectIndex={selectedItem.Index}");
        foreach (var item in postData)
        {
          sb.Append($"%26{item.Key}={item.Value}");
        }
        ServiceAPI.Submit(new Dictionary<string, string>()
        {
          {"answer", $"{sb}"},
          {"lang",LanguageTool.Language },
          {"topic", "AnyUnlock uninstall" },
          {"source", "Win" }
        });
      }
      var tracingAction = "";
      // Maps question numbers 1 to 8 to their tracing labels; any other number traces an empty
      // label.
      switch (selectedItem.Index)
      {
        case 1:
          tracingAction = "From Complicate";
          break;
        case 2:
          tracingAction = "Price";
          break;
        case 3:
          tracingAction = "Usage";
          break;
        case 4:
          tracingAction = "Solve";
          break;
        case 5:
          tracingAction = "Need";
          break;
        case 6:
          tracingAction = "Compatible";
          break;
        case 7:
          tracingAction = "Replacement";
          break;
        case 8:
          tracingAction = "Other";
          break;
        default:
          break;
      }
      TracingService.Tracing(EventCategory.Uninstall_SW, EventAction.US_Submit_Button, tracingAction);
      // Unsubscribing removes the EventManager singleton's reference to this page, so later option
      // events no longer reach it.
      Uninstall.Utilites.EventManager.Instance.EventChangeImageSource -= Instance_EventChangeImageSource;
      var v = new UninstallingView();
      v.DataContext = new UninstallingViewModel();
      CacheTool.GetMainWindowViewModel().SwitchView(v);
    }
  }
}
