/*
 * Every option shows the guide image with the Guide button and the Q1 URL key; submitting never
 * needs text.
 */
using Uninstall.Utilites;

namespace Uninstall.ViewModel.Question.QuestionItem
{
  class QuestionItem1ViewModel : QuestionItemViewModelBase
  {
    public override void OnReasonChanged(CheckedType type)
    {
      EventManager.OnChangeQuestionImage("IMG_Question_Guide", (int)QuestionButtonType.Guide, "Uninstalling_Q1_URL");
    }
  }
}
