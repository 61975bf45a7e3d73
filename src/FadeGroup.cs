/*
 * Fades a CanvasGroup from opaque to transparent over fadeOutTime seconds after the level loads,
 * using its own CanvasGroup when none is assigned, and never blocks input.
 */
using UnityEngine;

public class FadeGroup : MonoBehaviour
{
    public CanvasGroup fadeGroupImage;
    public float fadeOutTime = 3.0f;

    // Start is called before the first frame update
    void Start()
    {
        if (fadeGroupImage == null)
        {
            fadeGroupImage = GetComponent<CanvasGroup>();
        }

        fadeGroupImage.alpha = 1.0f;
        fadeGroupImage.interactable = false;
        fadeGroupImage.blocksRaycasts = false;
    }
    // Update is called once per frame
    void Update()
    {
        if (fadeGroupImage.alpha > 0)
        {
            // Alpha comes from time since level load, e.g. fadeOutTime 3 and 1.5 s gives 0.5; once
            // alpha reaches 0 the check above stops all further updates.
            fadeGroupImage.alpha = 1.0f - Time.timeSinceLevelLoad / fadeOutTime;
            if (fadeGroupImage.alpha <= 0)
            {
                fadeGroupImage.interactable = false;
                fadeGroupImage.blocksRaycasts = false;
            }
        }
    }

   
}
