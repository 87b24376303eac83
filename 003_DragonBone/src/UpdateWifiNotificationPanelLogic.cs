/*
 * Asks whether to download the update: confirming sets isConfirmWifiDownload on the assigned
 * resource manager, cancelling calls its OnUpdateFailed, and either choice destroys this panel.
 */
using UnityEngine;

public class UpdateWifiNotificationPanelLogic : MonoBehaviour
{
    public GameObject ConfirmBtn;
    public GameObject CancelBtn;
    public DynamicResourceMG UpdateLogic;
    
    void Start()
    {
        UIEventListener.Get(ConfirmBtn).onClick = OnConfirmBtnClick;
        UIEventListener.Get(CancelBtn).onClick = OnCancelBtnClick;
    }

    void OnConfirmBtnClick(GameObject go)
    {
        UpdateLogic.isConfirmWifiDownload = true;
        Destroy(gameObject);    
    }

    void OnCancelBtnClick(GameObject go)
    {
        UpdateLogic.OnUpdateFailed();
        Destroy(gameObject);
    }
}
