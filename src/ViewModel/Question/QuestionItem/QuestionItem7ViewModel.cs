/*
 * Option B shows the discount image with the Buy button and its URL key, while A and C to F show
 * the feedback image with no button. A submit first needs a software name whatever the option;
 * then option A needs Answer1 and option D needs Answer2. For example, option C with a name passes
 * with no answers at all.
 */
using Uninstall.Utilites;

namespace Uninstall.ViewModel.Question.QuestionItem
{
  class QuestionItem7ViewModel : QuestionItemViewModelBase
  {
    public override void OnReasonChanged(CheckedType type)
    {
      switch (type)
      {
        case CheckedType.Index_A:
        case CheckedType.Index_C:
        case CheckedType.Index_D:
        case CheckedType.Index_E:
        case CheckedType.Index_F:
          EventManager.OnChangeQuestionImage("IMG_Question_Feedback");
          break;
        case CheckedType.Index_B:
          EventManager.OnChangeQuestionImage("IMG_Question_Discount", (int)QuestionButtonType.Buy, "Uninstalling_Q7_Tip2_B_URL");
          break;
        default:
          break;
      }
    }

    public override bool IsCurrentQuestionAvailable()
    {
      if (string.IsNullOrEmpty(SoftwareName))
      {
        return false;
      }
      var available = true;
      switch (LastCheckedType)
      {
        case CheckedType.Index_A:
          available = !string.IsNullOrEmpty(Answer1);
          break;
        case CheckedType.Index_D:
          available = !string.IsNullOrEmpty(Answer2);
          break;
        default:
          break;
      }
      return available;
    }
  }
}
