public enum RolePanelTagType
{
    /// <summary>
    /// Members have no explicit values and take 0 to 7 by order.
    /// </summary>
    EquipStrengthen,    /// 装备强化
    RoleAttribute,      /// 角色属性
    RoleSkill,          /// 角色天赋
    RoleUpStar,         /// 角色升星
    RoleEvolve,         /// 角色进阶
    EquipEvolve,        /// 装备升阶
    EquipReform,        /// 装备重铸
    RoleLevelUp         /// 角色升级
};
