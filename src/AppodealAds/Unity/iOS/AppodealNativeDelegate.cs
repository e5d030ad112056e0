/*
 * Declares an internal parameterless void callback type in the iOS namespace.
 */
namespace AppodealAds.Unity.iOS
{
    delegate void AppodealNativeDelegate();
}
