namespace Uninstall.ViewModel.Question.QuestionItem
{
    /// <summary>
    /// The action button a survey option shows; the values are those the survey page switches on.
    /// </summary>
    public enum QuestionButtonType
    {
        Guide = 1,
        Buy = 2,
        Upgrade = 3
    }
}
