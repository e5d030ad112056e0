/*
 * Empty data class: no fields or methods, so instances carry nothing.
 */
namespace Analytics
{
    public class EventArgsData
    {
    }
}
