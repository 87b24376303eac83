/*
 * Plain data for one ActorAttribute row; ActorAttributeTable.processConfigData fills the fields in
 * declaration order from cells 0 to 19, and any field it cannot reach stays 0.
 */
using UnityEngine;

public class ActorAttributeConfig
{
    public int ID;
    public int Power;
    public int Dexterity;
    public int Constitution;
    public int Stamina;
    public int Attack;
    public int Defense;
    public int HP;
    public int Recover;
    public int AttackSpeed;
    public int MoveSpeed;
    public int Dodge;
    public int Hit;
    public int Critical;
    public int Coefficient1;
    public int Coefficient2;
    public int Coefficient3;
    public int Coefficient4;
    public int Coefficient5;
    public int Coefficient6;

    public ActorAttributeConfig()
    {
      
    }
}
