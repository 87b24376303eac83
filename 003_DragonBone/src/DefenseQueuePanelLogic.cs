/*
 * Shows three defense queues read-only. SetData fills the child objects SelectHeros1 to
 * SelectHeros3, each with four hero slots under HerosLayer and a FightValue label. A click on the
 * panel calls mClickDele when one is set.
 */
using UnityEngine;
using Cmd;

public class DefenseQueuePanelLogic : MonoBehaviour
{
    public System.Action mClickDele;
    public void SetData(ColiseumQueue[] queues)
    {
        // A null array does nothing and null queues are skipped; the array must hold at least
        // three entries.
        if(queues == null)
            return;
        for(int i =0;i<3;i++)
        {
            if(queues[i] == null)
            {
                continue;
            }
            refreshOutFightHeros("SelectHeros"+ (i+1).ToString(), queues[i]);
        }
    }

    //更新出征英雄
    void refreshOutFightHeros(string childName, ColiseumQueue queue)
    {

        if (queue == null)
            return;

        for (int i = 0; i < 4; i++)
        {
            GameObject GridSlotItem = transform.FindChild(childName).FindChild("HerosLayer/HeroAvatarSlot" + (1 + i).ToString()).gameObject;

            int iCount = queue.list.Count;
            // Slots past the queue's hero count are hidden.
            if (i < iCount)
            {
                GridSlotItem.GetComponent<ColiseumHeroItemLogic>().SetHeroItemData(queue.list[i]);

                GridSlotItem.SetActive(true);
            }
            else
            {
                GridSlotItem.SetActive(false);
            }
        }

        UILabel FCLabel = transform.FindChild(childName).FindChild("FightValue").GetComponent<UILabel>();
        setFightCapability(FCLabel, queue);

    }

    ////刷新出征英雄
    void setOutFightHero(GameObject obj, int heroId)
    {
        foreach (ShopHeroData item in Singleton<HeroShopMG>.Ins.shopHerosList)
        {
            if (item.heroShopConfig.ActorHeroID == heroId)
            {
                obj.GetComponent<HeroAvatarSlot>().SetHeroItemData(item, false, false, false, false);

                break;
            }
        }
    }

    void setFightCapability(UILabel FCLabel, ColiseumQueue queue)
    {
        if (queue == null)
            return;
        int FC = 0;
        int iCount = queue.list.Count;

        // FightValue shows the queue's total fighting capacity; an empty queue leaves the label
        // unchanged.
        for (int j = 0; j < iCount; j++)
        {
            FC += queue.list[j].fightingCapacity;
            FCLabel.text = FC.ToString();
        }
    }

    void OnClick()
    {
        if(mClickDele != null)
        {
            mClickDele();
        }
    }
}
