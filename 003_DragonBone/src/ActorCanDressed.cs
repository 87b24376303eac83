/*
 * Applies equipment visuals to an actor. ChangeAvatar reads the avatar item config and copies its
 * width and height into the actor data. It then asks the combat side to swap the whole avatar, and
 * finally applies the equipped weapon through ChangeWeapon. ChangeWeapon sends up to two partial
 * avatar swaps, one for each bone and texture pair in the weapon config. In both methods a missing
 * config is logged and the method returns without changing anything.
 */
using UnityEngine;


public class ActorCanDressed : ActorBase
{
    public void ChangeAvatar(int iItemID)
    {
        AvatarEquipmentConfig Item = Singleton<ConfigMG>.Ins.m_AvatarEquipmentTable.GetConfigByKey(iItemID);
        if (null == Item)
        {
            DebugEx.Error("Faild read avatar item config from id ", iItemID);
            return;
        }

        _ActorDataRef._Width = Item.Width;
        _ActorDataRef._Height = Item.Height;

        CombatEventData WholeAvatarData = new CombatEventData(Item.AnimationName, Item.ResAtalasName);
        SendEventToCombat(CombatEvent.Actor_View_Change_Whole_Avatar, _iUID, WholeAvatarData);

        // When no weapon gear is recorded, id 0 is looked up, and a missing config for it only
        // logs an error.
        int iWeapon = 0;
        if (_ActorDataRef._OriginDatas._Gears.ContainsKey(GearType.Weapon))
        {
            iWeapon = _ActorDataRef._OriginDatas._Gears[GearType.Weapon];
        }
        ChangeWeapon(iWeapon);
    }

    public void ChangeWeapon(int iItemID)
    {
        WeaponConfig Item = Singleton<ConfigMG>.Ins.m_WeaponTable.GetConfigByKey(iItemID);
        if (null == Item)
        {
            DebugEx.Error("Faild read Weapon item config through id ", iItemID);
            return;
        }

        // A pair is sent only when its bone, its texture and the shared atlas are all non-empty,
        // so one weapon may produce zero, one or two swaps.
        if (string.Empty != Item.BoneName1 &&
            string.Empty != Item.TextureName1 &&
            string.Empty != Item.ResAtalas)
        {
            CombatEventData PartialAvatar1Data = new CombatEventData(Item.BoneName1, Item.TextureName1, Item.ResAtalas);
            SendEventToCombat(CombatEvent.Actor_View_Change_Partial_Avatar, _iUID, PartialAvatar1Data);
        }

        if (string.Empty != Item.BoneName2 &&
            string.Empty != Item.TextureName2 &&
            string.Empty != Item.ResAtalas)
        {
            CombatEventData PartialAvatar2Data = new CombatEventData(Item.BoneName2, Item.TextureName2, Item.ResAtalas);
            SendEventToCombat(CombatEvent.Actor_View_Change_Partial_Avatar, _iUID, PartialAvatar2Data);
        }
    }
}
