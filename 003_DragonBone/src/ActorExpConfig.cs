/*
 * One ActorExp row of three integers, filled by ActorExpTable.
 */
using UnityEngine;

public class ActorExpConfig
{
    public int ID;
    public int Level;
    public int LevelExp;

    public ActorExpConfig()
    {
      
    }
}
