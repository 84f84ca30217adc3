/*
 * Callbacks for a video ad: loaded, failed to load, shown, finished and closed.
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
