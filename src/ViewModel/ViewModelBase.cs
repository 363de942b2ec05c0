using System.Windows.Media;
using Uninstall.Model;
using Uninstall.Utilites;

namespace Uninstall.ViewModel
{
  /// <summary>
  /// Base of the page view models: resource lookups passed on to LanguageTool.
  /// </summary>
  class ViewModelBase : ModelBase
  {
    protected ImageSource GetResourceImage(string key)
    {
      return LanguageTool.GetResourceImage(key);
    }

    protected string GetResourceString(string key)
    {
      return LanguageTool.GetResourceString(key);
    }
  }
}
