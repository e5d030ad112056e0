/*
 * Declares a void callback type that receives one EventArgsData argument.
 */
namespace Analytics
{
    public delegate void EmptyEvent(EventArgsData e);
}
