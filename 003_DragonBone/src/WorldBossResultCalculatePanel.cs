/*
 * Shows a world boss result: the damage number counts up to the stored hurt value over one second
 * while reward slots appear one at a time. Update redraws the label from the tweened field each
 * frame, and a click leaves the level only after both animations have set their flags.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;

public class WorldBossResultCalculatePanel : MonoBehaviour
{
    public UILabel BossDamageLabel;
    public GameObject RweardItemsRoot;
    public int BossDamageValue = 0;
    public UILabel InformLabel;

    private bool _IsDamageValueAnimFinished = false;
    private bool _IsRewardItemAnimFinished = false;

    void Start ()
    {
        InformLabel.text = Localization.Localize("prefabs_100_01");
        // HOTween finds the field by this string name, so renaming BossDamageValue breaks the
        // tween.
        HOTween.To(this,1,new TweenParms()
                   .Prop("BossDamageValue", DataCenter.Ins.m_WorldBossData.m_iHurtValue)
                   .OnComplete(OnDamageValueAnimComplited));
        StartCoroutine(AddRewardItems());
    }

    void Update()
    {
        BossDamageLabel.text = string.Format(Localization.Localize("TheWorldBOSS_text_006"), BossDamageValue);
    }

    void OnClick()
    {
        if(_IsDamageValueAnimFinished && _IsRewardItemAnimFinished)
        {
            LevelMG.Ins.CommitQuitLevel(string.Empty);
        }
    }

    private IEnumerator AddRewardItems()
    {
        // The grid script is given the final item count before any child slot exists.
        RweardItemsRoot.GetComponent<UIGridOnCenterScript>().m_TotalItems = DataCenter.Ins.m_WorldBossData.m_BossResult.list.Count;
        RweardItemsRoot.GetComponent<UIGridOnCenterScript>().enabled = true;
        foreach (var itemData in DataCenter.Ins.m_WorldBossData.m_BossResult.list)
        {
            // The wait comes before each slot, so three rewards finish at about 0.9 seconds, and
            // an empty list sets the flag at once.
            yield return new WaitForSeconds(0.3f);
            GameObject prefabItem = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/LevelUIs/LevelVictory/LevelItemSlot", typeof(GameObject)) as GameObject;
            GameObject go = NGUITools.AddChild(RweardItemsRoot, prefabItem, true);
            AwardItemSlot sc = go.GetComponent<AwardItemSlot>();
            sc.SetItemByConfig(itemData.itemidx, true, default(Vector3), itemData.itemnum);

            UIGrid g = RweardItemsRoot.GetComponent<UIGrid>();
            g.Reposition();
        }

        _IsRewardItemAnimFinished = true;
        yield break;
    }

    private void OnDamageValueAnimComplited(TweenEvent p_callbackData)
    {
        _IsDamageValueAnimFinished = true;
    }
}
