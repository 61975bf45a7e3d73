using UnityEngine;

public class BannerCall : MonoBehaviour
{
    private float t1;
    private float t2;
    // Start is called before the first frame update
    void Start()
    {
        WLSDKManager.Instance.ShowBanner("YOUR_BANNER_AD_UNIT_ID", null);
      
    }

    // Update is called once per frame
    public void Update()
    {

        t2 += Time.deltaTime;//累计时间
        // Refreshes come at least 10 scaled seconds apart, and timeScale 0 stops the count.
        if (t2 - t1 >= 10)
        {
            t1 = t2;
            WLSDKManager.Instance.ShowBanner("YOUR_BANNER_AD_UNIT_ID", null);
        }

    }
}
