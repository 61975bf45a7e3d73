using UnityEngine;

public class BannerCall : MonoBehaviour
{
    private float lastRefreshTime;
    private float elapsedTime;
    // Start is called before the first frame update
    void Start()
    {
        WLSDKManager.Instance.ShowBanner("YOUR_BANNER_AD_UNIT_ID", null);
      
    }

    // Update is called once per frame
    public void Update()
    {

        elapsedTime += Time.deltaTime;//累计时间
        // Refreshes come at least 10 scaled seconds apart, and timeScale 0 stops the count.
        if (elapsedTime - lastRefreshTime >= 10)
        {
            lastRefreshTime = elapsedTime;
            WLSDKManager.Instance.ShowBanner("YOUR_BANNER_AD_UNIT_ID", null);
        }

    }
}
