/*
 * Empty view model for a confirm window; all behavior comes from ViewModelBase.
 */
namespace Uninstall.ViewModel.Windows
{
  class ConfirmWindowViewModel : ViewModelBase
  {
  }
}
