/*
 * Options A and B both show the unable-to-open image; A also shows the Upgrade button with its URL
 * key, while B shows no button. A submit with option B requires Answer1, and any other option is
 * always accepted.
 */
using Uninstall.Utilites;

namespace Uninstall.ViewModel.Question.QuestionItem
{
  class QuestionItem3ViewModel : QuestionItemViewModelBase
  {
    public override void OnReasonChanged(CheckedType type)
    {
      switch (type)
      {
        case CheckedType.Index_A:
          EventManager.OnChangeQuestionImage("IMG_Question_Unable_to_Open", (int)QuestionButtonType.Upgrade, "Uninstalling_Q3_A_URL");
          break;
        case CheckedType.Index_B:
          EventManager.OnChangeQuestionImage("IMG_Question_Unable_to_Open");
          break;
        default:
          break;
      }
    }
    public override bool IsCurrentQuestionAvailable()
    {
      var available = true;
      if (LastCheckedType == CheckedType.Index_B)
      {
        available = !string.IsNullOrEmpty(Answer1);
      }
      return available;
    }
  }
}
