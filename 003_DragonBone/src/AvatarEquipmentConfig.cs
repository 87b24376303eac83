/*
 * One AvatarEquipment row: an ID, three text columns, then integer Width and Height.
 */
using UnityEngine;

public class AvatarEquipmentConfig
{
    public int ID;
    public string Name;
    public string AnimationName;
    public string ResAtalasName;
    public int Width;
    public int Height;

    public AvatarEquipmentConfig()
    {
      
    }
}
