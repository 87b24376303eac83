/// <summary>
/// 英雄属性种类
/// </summary>
public enum RoleAttributeDataType
{
    Basic = 0,        //基础属性
    Talent,            //天赋属性
    Equip,             //装备属性
    HeroComnination,   //阵法属性
    HeroEvolve,        //英雄进阶

    BasicAndTalent,     //基础属性+天赋属性
	BasicAndTalentAndEvolve,//基础属性+天赋属性+英雄进阶属性
	ToralWithOutHeroComnination,//total without herocombine 不含阵法的总属性
    Total,              //总属性
    /// <summary>
    /// Count must stay last so it equals the number of attribute kinds, 9.
    /// </summary>
    Count           //计数
};
