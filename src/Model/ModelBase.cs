using System.ComponentModel;

namespace Uninstall.Model
{
  /// <summary>
  /// Base of every bindable object: raises PropertyChanged for the named property.
  /// </summary>
  class ModelBase : INotifyPropertyChanged
  {
    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged(string propertyName)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
