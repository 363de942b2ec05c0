/*
 * Handles clicks on the control's product links. Each handler records a tracing event under
 * category Uninstall_SW with action US_Click_Product and its own label, then opens the URL from
 * the language resource string whose key carries that label.
 */
using System.Windows;
using System.Windows.Controls;
using Uninstall.Utilites;
using Uninstall.Utilites.Tracing;
using Uninstall.Utilites.Tracing.Enum;

namespace Uninstall.Control
{
    /// <summary>
    /// RecommendControl.xaml 的交互逻辑
    /// </summary>
    public partial class RecommendControl : UserControl
    {
        public RecommendControl()
        {
            InitializeComponent();
        }

        private void Click_More(object sender, RoutedEventArgs e)
        {
            // The tracing call comes before the URL is opened, so the click is recorded even if
            // opening the link throws.
            TracingService.Tracing(EventCategory.Uninstall_SW, EventAction.US_Click_Product, "More Product");
            // The resource key, not the tracing label, picks the target, so changing a link means
            // editing the resource.
            URLTool.OpenUrl(LanguageTool.GetResourceString("Uninstall_Completed_Product_More_URL"));
        }

        private void Click_ATI(object sender, RoutedEventArgs e)
        {
            TracingService.Tracing(EventCategory.Uninstall_SW, EventAction.US_Click_Product, "ATI");
            URLTool.OpenUrl(LanguageTool.GetResourceString("Uninstall_Completed_Product_ATI_URL"));
        }

        private void Click_PRI(object sender, RoutedEventArgs e)
        {
            TracingService.Tracing(EventCategory.Uninstall_SW,EventAction.US_Click_Product,"PRI");
            URLTool.OpenUrl(LanguageTool.GetResourceString("Uninstall_Completed_Product_PRI_URL"));
        }

        private void Click_AF(object sender, RoutedEventArgs e)
        {
            TracingService.Tracing(EventCategory.Uninstall_SW, EventAction.US_Click_Product, "AF");
            URLTool.OpenUrl(LanguageTool.GetResourceString("Uninstall_Completed_Product_AF_URL"));
        }

        private void Click_DK(object sender, RoutedEventArgs e)
        {
            TracingService.Tracing(EventCategory.Uninstall_SW, EventAction.US_Click_Product, "DK");
            URLTool.OpenUrl(LanguageTool.GetResourceString("Uninstall_Completed_Product_DK_URL"));
        }
    }
}
