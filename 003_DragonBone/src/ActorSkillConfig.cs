/*
 * Plain data for one ActorSkill row: an ID followed by eleven skill ID and level pairs.
 * ActorSkillTable reads pair n from cells 2n-1 and 2n, so Skill4ID comes from cell 7.
 */
using UnityEngine;

public class ActorSkillConfig
{
    public int ID;
    public int Skill1ID;
    public int SkillLevel1;
    public int Skill2ID;
    public int SkillLevel2;
    public int Skill3ID;
    public int SkillLevel3;
    public int Skill4ID;
    public int SkillLevel4;
    public int Skill5ID;
    public int SkillLevel5;
    public int Skill6ID;
    public int SkillLevel6;
    public int Skill7ID;
    public int SkillLevel7;
    public int Skill8ID;
    public int SkillLevel8;
    public int Skill9ID;
    public int SkillLevel9;
    public int Skill10ID;
    public int SkillLevel10;
    public int Skill11ID;
    public int SkillLevel11;

    public ActorSkillConfig()
    {
      
    }
}
