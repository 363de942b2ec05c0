/*
 * Every option from A to F shows the bug image with no button, and any other option leaves the
 * image alone. A submit is accepted unless option F is checked with Answer1 empty.
 */
using Uninstall.Utilites;

namespace Uninstall.ViewModel.Question.QuestionItem
{
  class QuestionItem4ViewModel : QuestionItemViewModelBase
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
          EventManager.OnChangeQuestionImage("IMG_Question_Bug");
          break;
        default:
          break;
      }
    }

    public override bool IsCurrentQuestionAvailable()
    {
      var available = true;
      if (LastCheckedType == CheckedType.Index_F)
      {
        available = !string.IsNullOrEmpty(Answer1);
      }
      return available;
    }
  }
}
