/*
 * Option A shows the discount image with the Buy button and its URL key, and B shows the feedback
 * image with no button. Other options change nothing, and no text is required to submit.
 */
using Uninstall.Utilites;

namespace Uninstall.ViewModel.Question.QuestionItem
{
  class QuestionItem2ViewModel : QuestionItemViewModelBase
  {
    public override void OnReasonChanged(CheckedType type)
    {
      switch (type)
      {
        case CheckedType.Index_A:
          EventManager.OnChangeQuestionImage("IMG_Question_Discount", (int)QuestionButtonType.Buy, "Uninstalling_Q2_A_URL");
          break;
        case CheckedType.Index_B:
          EventManager.OnChangeQuestionImage("IMG_Question_Feedback");
          break;
        default:
          break;
      }
    }
  }
}
