using System;
using System.Windows;
using Uninstall.Utilites;

namespace Uninstall.Model
{
  /// <summary>
  /// One reason on the survey page: its title from the language dictionary, its item view and
  /// whether it is the checked one.
  /// </summary>
  class QuestionModel : ModelBase
  {
    public event Action<ModelBase> EventItemChecked;

    public QuestionModel(string titleKey, int index)
    {
      Title = LanguageTool.GetResourceString(titleKey);
      Index = index;
    }

    public string Title { get; }
    public int Index { get; }
    public FrameworkElement Control { get; set; }
    public bool IsLastItem { get; set; }

    private bool isChecked;
    /// <summary>
    /// Setting true reports this item through EventItemChecked.
    /// </summary>
    public bool IsChecked
    {
      get => isChecked;
      set
      {
        isChecked = value;
        OnPropertyChanged("IsChecked");
        if (value)
        {
          EventItemChecked?.Invoke(this);
        }
      }
    }
  }
}
