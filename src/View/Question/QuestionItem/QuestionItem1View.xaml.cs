/*
 * Code-behind for one survey option view; InitializeComponent loads its XAML markup.
 */
using System.Windows.Controls;

namespace Uninstall.View.Question.QuestionItem
{
    public partial class QuestionItem1View : UserControl
    {
        public QuestionItem1View()
        {
            InitializeComponent();
        }
    }
}
