/*
 * Declares a parameterless void callback type within the Analytics namespace.
 */
namespace Analytics
{
    public delegate void GameObjectEvent();
}
