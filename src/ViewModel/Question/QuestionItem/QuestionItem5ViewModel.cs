/*
 * Options A to F all show the feedback image with no button. A submit needs text for the chosen
 * option: A needs Answer1, B needs Answer2 and C needs Answer3, while any other option passes. For
 * example, option B with Answer2 empty blocks the submit even when Answer1 has text.
 */
using Uninstall.Utilites;

namespace Uninstall.ViewModel.Question.QuestionItem
{
  class QuestionItem5ViewModel : QuestionItemViewModelBase
  {
    public override void OnReasonChanged(CheckedType type)
    {
      switch (type)
      {
        case CheckedType.Index_A:
        case CheckedType.Index_B:
        case CheckedType.Index_C:
        case CheckedType.Index_D:
        case CheckedType.Index_E:
        case CheckedType.Index_F:
          EventManager.OnChangeQuestionImage("IMG_Question_Feedback");
          break;
        default:
          break;
      }
    }
    public override bool IsCurrentQuestionAvailable()
    {
      var available = true;
      switch (LastCheckedType)
      {
        case CheckedType.Index_A:
          available = !string.IsNullOrEmpty(Answer1);
          break;
        case CheckedType.Index_B:
          available = !string.IsNullOrEmpty(Answer2);
          break;
        case CheckedType.Index_C:
          available = !string.IsNullOrEmpty(Answer3);
          break;
        default:
          break;
      }
      return available;
    }
  }
}
