/*
 * Holds the scene references that one level slot toggles and fills.
 */
using UnityEngine;

public class ArcadeLevelNodeItemLogic : MonoBehaviour
{
    public GameObject LockNode;
    public GameObject PassNode;
    public UITexture LevelTexture;
    public UILabel LevelNameLabel;
}
