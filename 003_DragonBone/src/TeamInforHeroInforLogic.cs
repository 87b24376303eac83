/*
 * Shows one hero of a viewed team: six equipment slots, attribute labels, combat power and a model
 * of the hero. RefreshHeroInforWithData stores the hero, then fills the slots, the labels and the
 * model in that order. Slot lookups are done once and reused.
 */
using UnityEngine;

public class TeamInforHeroInforLogic : MonoBehaviour
{
    public UILabel HeroName;
    public UILabel HeroAtkValue;
    public UILabel HeroDefValue;
    public UILabel HeroHpValue;
    public UILabel HeroDodgeValue;
    public UILabel HeroHitValue;
    public UILabel HeroCritValue;
    public UILabel CombatPowerLabel;
    public GameObject HeroFigure;

    private iCombatInstance _HeroCombatInstance;
    private RoleData _CurSelectedTeamMemberData;
    private FriendEquipItemSlot[] _HeroEquipSlots = new FriendEquipItemSlot[6];
    void OnEnable()
    {
        FindResoueces();
    }

    /// <summary>
    /// Looks up EquipSolt1 to EquipSolt6 under EquipInfor and gives each slot its index as grid id.
    /// A non-null first slot means this already ran, so later enables skip it.
    /// </summary>
    private void FindResoueces()
    {
        if (_HeroEquipSlots[0] != null)
        {
            return;
        }
        for (int i = 0; i < _HeroEquipSlots.Length; i++)
        {
            string equipSlotName = "EquipSolt" + (i + 1).ToString();
            _HeroEquipSlots[i] = transform.FindChild("EquipInfor").FindChild(equipSlotName).GetComponent<FriendEquipItemSlot>();
            _HeroEquipSlots[i].SetGridId(i);
        }

    }

    public void RefreshHeroInforWithData(RoleData roleData, Cmd.ItemList_Response equipList)
    {
        _CurSelectedTeamMemberData = roleData;
        
        refreshEquipSlots(equipList);
        refreshHeroAttriLabels();
        refreshHeroAnimation();
        
    }

    private void refreshHeroAnimation()
    {
        // Destroys the previous model first, so only one figure stays under HeroFigure.
        if (_HeroCombatInstance != null)
        {
            Destroy(_HeroCombatInstance.gameObject);
            _HeroCombatInstance = null;
        }

        _HeroCombatInstance = new UIPlayerCreator().CreateIns(_CurSelectedTeamMemberData, HeroFigure.transform);
    }

    private void refreshHeroAttriLabels()
    {
        RoleData roleData = _CurSelectedTeamMemberData;
        // Every value comes from attribute data entry 8, with each label reading its own fixed
        // index of that array.
        int[] attribute = roleData.m_AttributeDatas[8]._PropertiesChangeByValue;
        HeroName.text = UnityUtility.GetColourStringByQuality(roleData._Name, _CurSelectedTeamMemberData.GetQuality());
        HeroAtkValue.text = attribute[3].ToString();
        HeroDefValue.text = attribute[4].ToString();
        HeroHpValue.text = attribute[5].ToString();
        HeroDodgeValue.text = attribute[9].ToString();
        HeroHitValue.text = attribute[8].ToString();
        HeroCritValue.text = attribute[10].ToString();
    }

    private void refreshEquipSlots(Cmd.ItemList_Response equipList)
    {
        FindResoueces();
        // Slot i shows the item the hero has in equipment place i, and 0 there means an empty
        // slot. Otherwise the reply list is scanned, and the last item with a matching index wins.
        for (int i = 0; i < _HeroEquipSlots.Length; i++)
        {
            int equipIndx = _CurSelectedTeamMemberData._equipments[i];
            Cmd.ItemData_Response equip = null;
            foreach (Cmd.ItemData_Response itemData in equipList.list)
            {
                if (itemData.itemidx == equipIndx)
                {
                    equip = itemData;
                }
            }
            if (equipIndx != 0)
            {
                _HeroEquipSlots[i].IsSmallIcon = true;
                _HeroEquipSlots[i].SetItemDataByConfigId(equip.templateidx);
                _HeroEquipSlots[i].EquipItemData = new ItemData(equip);
            }
            else
            {
                _HeroEquipSlots[i].ResetItemData(false);
            }
        }

        CombatPowerLabel.text = _CurSelectedTeamMemberData.CalculateHeroAttribute(equipList).ToString();
    }
}
