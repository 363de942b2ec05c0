/*
 * Six option indexes, Index_A through Index_F, valued zero to five.
 */
namespace Uninstall.ViewModel.Question.QuestionItem
{
    public enum CheckedType
    {
        Index_A,
        Index_B,
        Index_C,
        Index_D,
        Index_E,
        Index_F
    }
}
