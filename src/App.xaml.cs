using System.Windows;
using Uninstall.Utilites;

namespace Uninstall
{
    /// <summary>
    /// Loads the language, then shows the main window.
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// The first command-line argument, if any, is the language code to use.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            LanguageTool.Instance.LoadResource(e.Args.Length > 0 ? e.Args[0] : "");
            new MainWindow().Show();
        }
    }
}
