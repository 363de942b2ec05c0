/*
 * Code-behind for one survey option view; InitializeComponent loads its XAML markup.
 */
using System.Windows.Controls;

namespace Uninstall.View.Question.QuestionItem
{
    public partial class QuestionItem3View : UserControl
    {
        public QuestionItem3View()
        {
            InitializeComponent();
        }
    }
}
