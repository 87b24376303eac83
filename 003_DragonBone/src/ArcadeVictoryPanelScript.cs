/*
 * Victory panel for arcade-style modes. Start fills the left and right items with figures chosen
 * by level mode, starts their animations and spawns a victory effect every second. Clicks are
 * ignored until the ArcadeVictory_Right_Displayed notification sets _CanQuit; after that a click
 * closes the panel and switches the level to FinishOneLevel.
 */
using UnityEngine;
using System.Collections;

public class ArcadeVictoryPanelScript : MonoBehaviour
{
    public ArcadeVictoryItemScript leftitem;
    public ArcadeVictoryItemScript rightitem;
    public GameObject PrefabVictoryEffect;
    public UILabel ClickToContinueLabel;
    /// <summary>
    /// Set only by the notification listener; it gates OnClick.
    /// </summary>
    bool _CanQuit;
    private void Awake()
    {
        // Added in Awake and removed in OnDestroy, so the singleton keeps no listener for a
        // destroyed panel.
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.ArcadeVictory_Right_Displayed, _setCanQuite);
    }
    private void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.ArcadeVictory_Right_Displayed, _setCanQuite);
    }
    public void Start()
    {
        ClickToContinueLabel.text = Localization.Localize("prefabs_09_01");
        // Modes not listed give neither item new figures but still animate both.
        switch (Singleton<DataCenter>.Ins.m_CombatData.m_Mode)
        {
            case LevelMode.GoblinChallenge:
            case LevelMode.GuildNormal:
                int killed = Singleton<DataCenter>.Ins.m_CombatData.killed;
                // Gold comes from the first reward entry, so rewardItem must hold at least one
                // item here.
                int gold = Singleton<DataCenter>.Ins.m_CombatData.rewardItem[0].itemnum;
                leftitem.UpdateInformation(TypeArcadeIcon.MonsterKilled, killed);
                rightitem.UpdateInformation(TypeArcadeIcon.GoldEarned, gold);
                break;
            case LevelMode.GiantChallenge:
                int Bosskilled = Singleton<DataCenter>.Ins.m_CombatData.killed;
                int Bossexp = Singleton<DataCenter>.Ins.m_CombatData.expBossChallange;
                leftitem.UpdateInformation(TypeArcadeIcon.MonsterKilled, Bosskilled);
                rightitem.UpdateInformation(TypeArcadeIcon.ExpEarned, Bossexp);
                // Giant challenge also broadcasts each chosen role's target level and exp, looked
                // up by hero ID in the combat actor data.
                foreach (RoleData data in Singleton<DataCenter>.Ins.m_PlayerData.choosedRole)
                {
                    ActorData actdata = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[data.heroID];
                    Singleton<NotificationMG>.Ins.Broadcast<int, int, int>(AllEvent.Role_LevelUp, data.heroID, actdata._TargetLevel, actdata._TargetExp);
                }
                break;
            case LevelMode.Arcade:
                int Arcadekilled = Singleton<DataCenter>.Ins.m_CombatData.killed;
                int score = Singleton<DataCenter>.Ins.m_CombatData.ScoreEarned;
                leftitem.UpdateInformation(TypeArcadeIcon.MonsterKilled, Arcadekilled);
                rightitem.UpdateInformation(TypeArcadeIcon.ScoreEarned, score);
                break;
        }
        leftitem.DisplayAnimation();
        rightitem.DisplayAnimation();
        StartCoroutine("_ShowEffect");
    }

    public IEnumerator _ShowEffect()
    {
        while (true)
        {
            // The int overload of Random.Range excludes its maximum, so x falls in -400 to 399 and
            // y in -300 to 299.
            float x = Random.Range(-400, 400);
            float y = Random.Range(-300, 300);
            Vector3 vpos = new Vector3(x, y, -50);
            GameObject go = Instantiate(PrefabVictoryEffect) as GameObject;
            go.transform.parent = this.gameObject.transform;
            go.transform.localPosition = vpos;
            go.transform.localScale = new Vector3(1, 1, 1);
            // Loops until the coroutine is stopped or the panel is disabled or destroyed, spawning
            // one effect per second.
            yield return new WaitForSeconds(1);
        }
    }

    private void _setCanQuite()
    {
        _CanQuit = true;
    }

    private void OnClick()
    {
        if (_CanQuit)
        {
            UiFactory.Ins.UnshowUI(gameObject);
            LevelMG.Ins.SwitchToLevelState(LevelState.FinishOneLevel);
        }
    }
}
