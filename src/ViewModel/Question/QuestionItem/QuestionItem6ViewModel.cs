/*
 * Options A to F all show the compatibility image with no button. Option A requires Answer1 and
 * option B requires Answer2 before a submit is accepted, and any other option passes. A filled
 * Answer1 alone therefore never unblocks option B.
 */
using Uninstall.Utilites;

namespace Uninstall.ViewModel.Question.QuestionItem
{
  class QuestionItem6ViewModel : QuestionItemViewModelBase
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
          EventManager.OnChangeQuestionImage("IMG_Question_Compatibility");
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
        default:
          break;
      }
      return available;
    }
  }
}
