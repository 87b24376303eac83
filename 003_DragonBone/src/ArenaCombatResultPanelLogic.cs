/*
 * Shows one round's win or loss view, counts down from three seconds on a label, then closes
 * itself and asks ArenaMG to start the next round.
 */
using UnityEngine;

public class ArenaCombatResultPanelLogic : MonoBehaviour {

    public GameObject WinNode;

    public GameObject LooseNode;

    public bool CombatResult;

    public UILabel LeftSecLabel;

    int leftSec = 3;

    public void SetResult(bool result)
    {
        if (result)
        {
            WinNode.SetActive(true);
        }
        else
        {
            LooseNode.SetActive(true);
        }
        LeftSecLabel.text = string.Format(Localization.Localize("JueDouText_004"), leftSec + "s"); 
        // The first tick comes after one second and then every second, so the label reads 3s, 2s,
        // 1s and the panel closes on the third tick.
        InvokeRepeating("LeftSecCount",1,1);
    }

    void LeftSecCount()
    {
        leftSec--;
        if (leftSec <= 0)
        {
            CancelInvoke("LeftSecCount");
            ClosePanel();
        }
        else
        {
            LeftSecLabel.text = string.Format(Localization.Localize("JueDouText_004"), leftSec + "s"); 
        }
    }

    void ClosePanel()
    {
        Singleton<ArenaMG>.Ins.OnStartNextCombat();
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);
    }
}
