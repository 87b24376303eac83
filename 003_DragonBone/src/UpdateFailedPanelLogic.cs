/*
 * Confirming the update-failure dialog restarts the version-check coroutine by name on the
 * resource manager and closes this panel.
 */
using UnityEngine;

public class UpdateFailedPanelLogic : MonoBehaviour
{
    public GameObject confirmBtn;
    
    void Start()
    {
        UIEventListener.Get(confirmBtn).onClick = OnConfirmBtnClick;
    }

    void OnConfirmBtnClick(GameObject obj)
    {
        DynamicResourceMG.Ins.StartCoroutine("CheckVersionNeedDownLoad");
        Destroy(gameObject);
    }
}
