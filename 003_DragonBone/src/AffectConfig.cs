/*
 * One Affect row: an ID, a Fomular number and six integer parameters.
 */
using UnityEngine;

public class AffectConfig
{
    public int ID;
    public int Fomular;
    public int Param1;
    public int Param2;
    public int Param3;
    public int Param4;
    public int Param5;
    public int Param6;

    public AffectConfig()
    {
      
    }
}
