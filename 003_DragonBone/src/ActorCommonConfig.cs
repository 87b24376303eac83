/*
 * Holds one ActorCommon row. ActorCommonTable.processConfigData fills each field in declaration
 * order from cells 0 to 25, converting numeric columns to int and keeping text columns such as
 * Name, Title and MonsterDropID as raw strings.
 */
using UnityEngine;
using System;

public class ActorCommonConfig
{
    public int ID;
    public string Name;
    public string Describe;
    public int Type;
    public string ImageAtlas;
    public string ImageIcon;
    public string InsetAtlas;
    public string Inset;
    public int AttackType;
    public int ArmorType;
    public int DefaultAttackID;
    public int DefaultAvatarID;
    public int AttributeID;
    public int SkillID;
    public int AiID;
    public string Title;
    public int HatredWeight;
    public int DeathStatus;
    public int RelateActor;
    public string BirthEffect;
    public string MonsterDropID;
    public int HeroRate;
    public string StartLvAtlas;
    public string StartLv1;
    public string StartLv2;
    public int AdvancedLevelMax;

    public ActorCommonConfig()
    {
      
    }
}
