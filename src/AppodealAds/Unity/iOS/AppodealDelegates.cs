/*
 * Delegate types: a rewarded-video finish that carries an amount and a name, and a parameterless
 * one.
 */
namespace AppodealAds.Unity.iOS
{
    delegate void AppodealRewardedVideoDidFinishDelegate(int amount, string name);
    delegate void AppodealNativeDelegate();
}
