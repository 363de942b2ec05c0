/*
 * Code-behind whose only work is loading the progress page's XAML through InitializeComponent.
 */
using System.Windows.Controls;

namespace Uninstall.View
{
    public partial class UninstallingView : UserControl
    {
        public UninstallingView()
        {
            InitializeComponent();
        }
    }
}
