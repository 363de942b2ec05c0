/*
 * Actions sent with tracing events; the product-link handlers send US_Click_Product, and None is
 * the zero default.
 */
namespace Uninstall.Utilites.Tracing.Enum
{
    public enum EventAction
    {
        None,

        US_Launch_App,
        US_Uninstall_Button,
        US_Start_Uninstall,
        US_Uninstall_Finished,
        US_Keep_Button,
        US_Close,
        US_Submit_Email,
        US_Click_Upgrade,
        US_Click_Guide,
        US_Click_Product,
        US_Click_Buy,
        US_Submit_Button,
        US_UnhandledEx,
        US_Unhandled_DispatcherEx

    }
}
