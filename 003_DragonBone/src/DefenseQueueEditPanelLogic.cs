/*
 * Edits the three coliseum defense queues, reusing the attack queue editor but reading and writing
 * DataCenter's m_defenseQueues. Clicking a hero adds it to or removes it from the selected queue,
 * and every change redraws through refreshOutFightHeros. The confirm button only destroys the
 * panel. OnDestroy then sends all three queues and their average fighting capacity to the main
 * server, so closing the panel is what saves the defense setup.
 */
using UnityEngine;
using System.Collections.Generic;
using Cmd;
using Net;

public class DefenseQueueEditPanelLogic : AttackQueueEditPanelLogic
{
    public override void Start()
    {
        base.Start();

        // Assigned after base.Start, so this handler is the one left on the start button even if
        // the base set one.
        UIEventListener.Get(StartBtn).onClick = OnConfirmBtnClick;
    }
    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Update_Equip_FinalSkill_UI, OnRefreshFinalSkillUi);
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.On_Check_Hero_Attribute, OnCheckHeroAttribute);

        // Each of queues 0 to 2 becomes one TeamData: heroid1..4 take the first four heroes in
        // order, and missing places stay unset. Indexing [i].list directly needs all three queues
        // to exist.
        KTeamData_list team_list = new KTeamData_list();
        for (int i = 0; i < 3;i++)
        {
            TeamData item = new TeamData();
            if (Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues[i].list.Count > 0)
            {
                item.heroid1 = Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues[i].list[0].heroID;
            }
            if (Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues[i].list.Count > 1)
            {
                item.heroid2 = Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues[i].list[1].heroID;
            }
            if (Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues[i].list.Count > 2)
            {
                item.heroid3 = Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues[i].list[2].heroID;
            }
            if (Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues[i].list.Count > 3)
            {
                item.heroid4 = Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues[i].list[3].heroID;
            }

            team_list.list.Add(item);
        }
        team_list.avgfc = GetFc();
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<KTeamData_list>(NetProtocol.CP_SETUP_KEEPTEAM, team_list);
    }

    public override void LabelTextInit()
    {
        StartBtnLabel.text = Localization.instance.Get("prefabs_36_01");
        Queue1BtnLabel.text = Localization.instance.Get("prefabs_36_09");
        Queue2BtnLabel.text = Localization.instance.Get("prefabs_36_11");
        Queue3BtnLabel.text = Localization.instance.Get("prefabs_36_10");
        NextQueueBtnLabel.text = Localization.instance.Get("prefabs_36_02");
        SelectAllBtnLabel.text = Localization.instance.Get("prefabs_36_03");
        SelectAssistBtnLabel.text = Localization.instance.Get("prefabs_36_04");
        SelectDamageBtnLabel.text = Localization.instance.Get("prefabs_36_05");
        SelectTankBtnLabel.text = Localization.instance.Get("prefabs_36_06");
        FightCLabel.text = Localization.instance.Get("prefabs_36_07");
        FinalSkillLabel.text = Localization.instance.Get("prefabs_36_08");

    }

    int GetFc()
    {
        // Sums the fighting capacity of every hero in every defense queue and divides by 3 with
        // integer division: 3000 + 2500 + 1000 = 6500, and 6500 / 3 = 2166.
        int fc = 0;
        foreach(ColiseumQueue item in Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues)
        {
            for (int i = 0, count = item.list.Count; i < count; i++)
            {
                fc += item.list[i].fightingCapacity;
            }
        }
        return fc / 3;
    }

	/// <summary>
	/// Destroying the panel triggers OnDestroy, which sends the queues to the server.
	/// </summary>
	void OnConfirmBtnClick(GameObject obj)
	{
		Destroy(this.gameObject);
	}
	
    public override void refreshOutFightHeros()
    {
        // Only the last queue (index 2) offers the confirm button; earlier queues show the
        // next-queue button.
        if (currentSelectQueue >= 2)
        {
            StartBtn.SetActive(true);
            NextQueueBtn.SetActive(false);
        }
        else
        {
            StartBtn.SetActive(false);
            NextQueueBtn.SetActive(true);
        }
        // Four hero slots per queue: slot i shows the i-th hero of the selected queue, or is
        // hidden.
        for (int i = 0; i < 4; i++)
        {

            GameObject GridSlotItem = outFightHerosGridLayer.transform.FindChild("HeroAvatarSlot" + (1 + i).ToString()).gameObject;

            ((Transform)GridSlotItem.transform).GetComponent<ColiseumHeroItemLogic>().m_OnClickedDelegate = OnHeroItemClicked;

            ColiseumQueue TheQueue = Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues[currentSelectQueue];

            // A missing queue is created so its count below can be read.
            if (TheQueue == null)
            {
                Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues[currentSelectQueue] = new ColiseumQueue();
            }

            int iCount = Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues[currentSelectQueue].list.Count;
            if (i < iCount)
            {
                setOutFightHero(GridSlotItem, Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues[currentSelectQueue].list[i].heroID);
                GridSlotItem.SetActive(true);
            }
            else
            {
                GridSlotItem.SetActive(false);
            }

        }

        // After the slots change, the grid is repositioned; then the base redraws the hero list,
        // the fight capacity and the per-queue counts.
        outFightHerosGridLayer.GetComponent<UIGrid>().Reposition();

        resetPosition();
        UpdateAllItems();
        setFightCapability();
        refreshQueuecheck();

    }

    public override void refreshQueuecheck()
    {
        // Shows each queue's hero count against four places, for example (3/4).
        Queue1Count.text = "(" + Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues[0].list.Count.ToString() + "/4)";
        Queue2Count.text = "(" + Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues[1].list.Count.ToString() + "/4)";
        Queue3Count.text = "(" + Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues[2].list.Count.ToString() + "/4)";
    }

    public override int GtQueueIndex(int heroID)
    {
        // Returns the index of the first queue holding the hero, or -1 when none does.
        for (int iIndex = 0; iIndex < Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues.Length; iIndex++)
        {
            foreach (RoleData rdata in Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues[iIndex].list)
            {
                if (rdata.heroID == heroID)
                {
                    return iIndex;
                }
            }
        }
        return -1;
    }

    public override void setFightCapability()
    {
        int FC = 0;
        int iCount = Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues[currentSelectQueue].list.Count;

        // The label is written inside the loop, so an empty queue leaves its previous text.
        for (int j = 0; j < iCount; j++)
        {
            FC += Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues[currentSelectQueue].list[j].fightingCapacity;
            FCLabel.text = FC.ToString();
        }
    }

    #region 队伍删减
    public override void OnHeroItemClicked(ColiseumHeroItemLogic col)
    {
        // A hero in storage and not yet out goes into the selected queue; any other click sends it
        // back to storage.
        if (col.m_inHeroStorage && !col.m_OutFight)
        {
            HeroOutFight(col);
        }
        else
        {
            HeroBackToStorage(col);
        }
    }

    public override bool isOutFightHero(int thisHeroId)
    {
        for (int iIndex = 0; iIndex < Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues.Length; iIndex++)
        {
            ColiseumQueue queue = Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues[iIndex];
            // Null queues are skipped; a hero counts as out if any queue holds it.
            if (queue == null)
                continue;
            for (int i = 0; i < Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues[iIndex].list.Count; i++)
            {
                if (Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues[iIndex].list[i].heroID == thisHeroId)
                {
                    return true;
                }
            }
        }
        return false;
    }

    public override void HeroOutFight(ColiseumHeroItemLogic col)
    {
        // Queue capacity comes from the number of opened out-fight grids.
        int iMaxOutFightHeroNum = Singleton<SystemMG>.Ins.GetOpenedOutFightGridNum();

        ColiseumQueue thequee = Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues[currentSelectQueue];
        if (thequee != null)
        {
            // A full queue, or a hero already in this queue, shows an alert and changes nothing;
            // other queues are not checked here.
            if (thequee.list.Count >= iMaxOutFightHeroNum)
            {

                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100013), null, null);
                return;
            }
            foreach (RoleData item in thequee.list)
            {
                if (col.heroId == item.heroID)
                {
                    BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100070), null, null);
                    return;
                }
            }
        }
        else
        {
            Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues[currentSelectQueue] = new ColiseumQueue();
        }

        // Hero data comes from the player's role data keyed by hero ID and is added at the end of
        // the queue.
        RoleData data = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[col.heroId];
        Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues[currentSelectQueue].list.Add(data);

        refreshOutFightHeros();
    }

    public override void HeroBackToStorage(ColiseumHeroItemLogic col)
    {
        ColiseumQueue thequee = Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues[currentSelectQueue];
        if (thequee != null)
        {
            // A queue with fewer than two heroes refuses removal, so removal here never empties a
            // queue.
            if (thequee.list.Count < 2)
            {
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100003), null, null);
                return;
            }
            foreach (RoleData item in thequee.list)
            {
                if (col.heroId == item.heroID)
                {
                    // Break right after Remove, because the foreach enumerator cannot continue
                    // over a changed list; only the first match is removed.
                    thequee.list.Remove(item);
                    break;
                }
            }
        }

        refreshOutFightHeros();

    }
    #endregion
    // Update is called once per frame
    void Update()
    {

    }
}
