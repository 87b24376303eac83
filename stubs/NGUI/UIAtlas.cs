// Stand-in for NGUI (a locally modified 2.x), written from the game's calls: UIAtlas, the sprite sheet a sprite names its sprite in.
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
}
