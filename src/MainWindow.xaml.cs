using System.ComponentModel;
using System.Windows;
using Uninstall.Utilites;

namespace Uninstall
{
    /// <summary>
    /// Hosts the current page of the shared MainWindowViewModel.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            DataContext = CacheTool.GetMainWindowViewModel();
        }

        /// <summary>
        /// The subscriber of EventManager.EventWindowClosing may keep the window open.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            e.Cancel = Utilites.EventManager.OnWindowClosing();
        }
    }
}
