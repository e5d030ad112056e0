/*
 * Defines parameterless callbacks for video load, load failure, display, finish and close.
 */
namespace AppodealAds.Unity.Common
{
    public interface IVideoAdListener
    {
        void onVideoLoaded();
        void onVideoFailedToLoad();
        void onVideoShown();
        void onVideoFinished();
        void onVideoClosed();
    }
}
