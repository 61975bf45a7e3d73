/// <summary>
/// Told how one ad request ended; WLSDKManager keeps one per ad kind.
/// </summary>
public interface IAdCallback
{
    void OnAdSuccess(string position, string message);
    void OnAdFailed(string position, string message);
}
