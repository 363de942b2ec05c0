/*
 * Tracing event categories; product-link clicks are reported under Uninstall_SW.
 */
namespace Uninstall.Utilites.Tracing.Enum
{
    public enum EventCategory
    {
        None,

        Uninstall_SW
    }
}
