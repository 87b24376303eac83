/*
 * Counts down once per second on a label and then closes itself; a start of 3 shows 3, 2, 1 over
 * three seconds.
 */
using UnityEngine;
using System.Collections;


public class LevelCDTimerScript : MonoBehaviour {

    public UILabelAnimSetter labelTimer;

    private int timeToCd;

    //Set me up
    public void startCoolDown(int time)
    {
        timeToCd = time;
        StartCoroutine("_start");
    }

    IEnumerator _start()
    {
        // A start of zero or less skips the display and ends at once.
        while(timeToCd >= 1)
        {
            labelTimer.UpdateLabel( timeToCd.ToString());
            timeToCd--;
            yield return new WaitForSeconds(1);
        }
        // Only Challenge mode reports the end of ready time to the combat logic.
        if (Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.Challenge)
        {
            ClientLogic.Ins.SendEventToLogic(CombatEvent.Player_Ready_Time_Over,0,0);
        }
        UiFactory.Ins.UnshowUI(gameObject);
    }

    
}
