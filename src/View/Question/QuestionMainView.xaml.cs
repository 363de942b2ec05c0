/*
 * Code-behind whose only work is loading the survey page's XAML through InitializeComponent.
 */
using System.Windows.Controls;

namespace Uninstall.View.Question
{
    public partial class QuestionMainView : UserControl
    {
        public QuestionMainView()
        {
            InitializeComponent();
        }
    }
}
