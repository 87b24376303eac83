/*
 * Holds a list of award items and opens the award popup for it. The two ShowAwardFromSrv overloads
 * broadcast each item one by one, then pass the whole list to the controller held by GlobalMG.
 * That controller's ShowAwardByItemList stores the list and opens a modal AwardPopBox.
 */
using UnityEngine;
using System.Collections.Generic;
using Cmd;

public class AwardControllerMG : IAwardController
{
    List<Cmd.ItemData_Response> mItemIdList;
    
    public AwardControllerMG()
    {
        
    }

    public static AwardControllerMG Initialize()
    {
        AwardControllerMG pController = new AwardControllerMG();
        return pController;
    }

    public void SetAwardItemList(List<Cmd.ItemData_Response> list)
    {
        mItemIdList = list;
    }
    public List<Cmd.ItemData_Response> GetAwardItemList()
    {
        return mItemIdList;
    }


    public void ShowAwardFromSrv(List<Cmd.ItemData_Response> response_data)
    {
        foreach (var what in response_data)
        {
            Singleton<NotificationMG>.Ins.Broadcast<Cmd.ItemData_Response>(AllEvent.Items_Load_One_With_Srv, what);
        }
        // The list is stored on the GlobalMG controller, which may be a different instance from
        // this one.
        Singleton<GlobalMG>.Ins.m_AwardController.ShowAwardByItemList(response_data);
    }


    public void ShowAwardFromSrv(Cmd.ItemList_Response reponse_data)
    {
        foreach (var what in reponse_data.list)
        {
            Singleton<NotificationMG>.Ins.Broadcast<Cmd.ItemData_Response>(AllEvent.Items_Load_One_With_Srv, what);
        }
        Singleton<GlobalMG>.Ins.m_AwardController.ShowAwardByItemList(reponse_data.list);
    }

    public void ShowAwardByItemList(List<Cmd.ItemData_Response> list, bool isAutoClose = false)
    {
        SetAwardItemList(list);

        GameObject awardPopBox = UiFactory.Ins.ShowModalUI(UiPrefabName.AwardPopBox, false, UIEffectType.None);
        if (isAutoClose)
        {
            // With isAutoClose set, the popup's SetAutoClose is called with 5.
            awardPopBox.GetComponent<AwardPopBox>().SetAutoClose(5);
        }

    }
}
