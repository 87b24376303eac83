/*
 * Plain data holder for an actor attribute row: twenty Int32 fields, from ID through the base
 * stats and combat values to Coefficient1–Coefficient6, with no behavior of its own.
 */
using System;

public class ActorAttributeConfig
{
    public Int32 ID;
    public Int32 Power;
    public Int32 Dexterity;
    public Int32 Constitution;
    public Int32 Stamina;
    public Int32 Attack;
    public Int32 Defense;
    public Int32 HP;
    public Int32 Recover;
    public Int32 AttackSpeed;
    public Int32 MoveSpeed;
    public Int32 Dodge;
    public Int32 Hit;
    public Int32 Critical;
    public Int32 Coefficient1;
    public Int32 Coefficient2;
    public Int32 Coefficient3;
    public Int32 Coefficient4;
    public Int32 Coefficient5;
    public Int32 Coefficient6;
}
