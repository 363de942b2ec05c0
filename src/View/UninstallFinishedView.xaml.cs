/*
 * Code-behind whose only work is loading the finished page's XAML through InitializeComponent.
 */
using System.Windows.Controls;

namespace Uninstall.View
{
    public partial class UninstallFinishedView : UserControl
    {
        public UninstallFinishedView()
        {
            InitializeComponent();
        }
    }
}
