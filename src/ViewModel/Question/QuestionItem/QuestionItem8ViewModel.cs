/*
 * Any option shows the other-reasons image with no button, and a submit always needs Answer1 text.
 */
using Uninstall.Utilites;

namespace Uninstall.ViewModel.Question.QuestionItem
{
  class QuestionItem8ViewModel : QuestionItemViewModelBase
  {
    public override void OnReasonChanged(CheckedType type)
    {
      EventManager.OnChangeQuestionImage("IMG_Question_OtherReasons");
    }

    public override bool IsCurrentQuestionAvailable()
    {
      return !string.IsNullOrEmpty(Answer1);
    }
  }
}
