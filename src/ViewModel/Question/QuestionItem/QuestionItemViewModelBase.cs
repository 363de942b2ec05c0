/*
 * Shared base for the question item view models. It records the last option clicked, forwards each
 * click to the subclass's OnReasonChanged, holds the free-text fields a subclass may require, and
 * builds the submit data. Subclasses override IsCurrentQuestionAvailable to demand text for
 * certain options, while the default accepts any.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Uninstall.Model;

namespace Uninstall.ViewModel.Question.QuestionItem
{
  abstract class QuestionItemViewModelBase : ModelBase
  {
    protected CheckedType LastCheckedType { get; private set; }

    private string softwareName = "";
    public string SoftwareName
    {
      get => softwareName;
      set
      {
        softwareName = value;
        OnPropertyChanged("SoftwareName");
      }
    }

    private string answer1;
    public string Answer1
    {
      get => answer1;
      set
      {
        answer1 = value;
        OnPropertyChanged("Answer1");
      }
    }

    private string answer2;
    public string Answer2
    {
      get => answer2;
      set
      {
        answer2 = value;
        OnPropertyChanged("Answer2");
      }
    }

    private string answer3;
    public string Answer3
    {
      get => answer3;
      set
      {
        answer3 = value;
        OnPropertyChanged("Answer3");
      }
    }

    public ICommand CommandClick { get; private set; }

    public QuestionItemViewModelBase()
    {
      // Defaults to option A, so replaying the selection before any click reports option A.
      LastCheckedType = CheckedType.Index_A;
      CommandClick = new ClickCommand(OnClick);
    }

    public void OnQuestionChecked()
    {
      OnClick(LastCheckedType);
    }

    private void OnClick(object obj)
    {
      // OnQuestionChecked passes a CheckedType, whose ToString is its name. Enum.Parse turns that
      // name back into the value, and it throws when the parameter is null.
      var tagValue = (CheckedType)Enum.Parse(typeof(CheckedType), obj?.ToString());
      LastCheckedType = tagValue;
      OnReasonChanged(tagValue);
    }

    public abstract void OnReasonChanged(CheckedType type);

    public virtual bool IsCurrentQuestionAvailable()
    {
      return true;
    }

    public Dictionary<string, string> GetSubmitData()
    {
      Dictionary<string, string> data = new Dictionary<string, string>();

      // The option letter is 'A' offset by the enum's integer value, so a value of 2 gives "C".
      data.Add("selectsubindex", ((char)('A' + (int)LastCheckedType)).ToString());
      if (string.IsNullOrEmpty(softwareName))
      {
        data.Add("competitor", "null");
      }
      else
      {        
        data.Add("competitor", softwareName);
      }

      // Only one text answer is sent: the first non-empty of Answer1, Answer2 and Answer3. An
      // empty software name or answer is sent as the literal "null". Example: Answer1 empty and
      // Answer2 "slow" gives suggest=slow.
      var strSuggest = string.Empty;
      if (!string.IsNullOrEmpty(answer1))
      {
        strSuggest = answer1;
      }
      else if (!string.IsNullOrEmpty(answer2))
      {        
        strSuggest = answer2;
      }
      else if (!string.IsNullOrEmpty(answer3))
      {        
        strSuggest = answer3;
      }
      if (string.IsNullOrEmpty(strSuggest))
      {        
        data.Add("suggest", "null");
      }
      else
      {
        data.Add("suggest", strSuggest);
      }      

      return data;
    }
  }
}
