/*
 * Shows and spins an activity sprite in response to three notifications: delayed show, immediate
 * show and hide. isRotated marks the sprite as shown and drives the rotation in Update; the
 * delayed show is scheduled with Invoke and hide cancels it.
 */
using UnityEngine;



public class ActivityPanelScript : MonoBehaviour {

    public UISprite activitySprite;

    public bool isRotated;

    void Awake()
    {
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Show_Activity, OnShowActivity);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Show_Activity_Immediately, OnShowActivityImmediately);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Hide_Activity, OnHideActivity);
        // Starts hidden.
        activitySprite.gameObject.SetActive(false);
        isRotated = false;
    }

    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Show_Activity, OnShowActivity);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Show_Activity_Immediately, OnShowActivityImmediately);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Hide_Activity, OnHideActivity);
    }

    void delayStartActivity()
    {
        // Repeat starts while spinning are ignored, so the rotation is reset only on the first
        // start.
        if (isRotated)
        {
            return;
        }
        isRotated = true;
        activitySprite.gameObject.SetActive(true);
        activitySprite.gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
    }

    public void OnShowActivityImmediately()
    {
        delayStartActivity();
    }

    public void OnShowActivity()
    {
        // Only one delayed start can be pending; another Show_Activity within 0.5 seconds does not
        // push it back.
        if (!IsInvoking("delayStartActivity"))
        {
            Invoke("delayStartActivity", 0.5f);
        }
    }

    public void OnHideActivity()
    {
        // Cancelling the pending start keeps it from showing the sprite again after a hide.
        CancelInvoke("delayStartActivity");
        isRotated = false;
        activitySprite.gameObject.SetActive(false);
    }

    void Update()
    {
        if (isRotated)
        {
            // 500 degrees per second about z, scaled by frame time.
            activitySprite.transform.Rotate(0, 0, 500f * Time.deltaTime);
        }
    }
}
