namespace Uninstall.ViewModel
{
  /// <summary>
  /// Has no members of its own: the finished page only shows text and the recommendations.
  /// </summary>
  class UninstallFinishedViewModel : ViewModelBase
  {
  }
}
