// Stand-in for NGUI (a locally modified 2.x), written from the game's calls: UIAnchor, which pins its object to a side of the screen.
using UnityEngine;

public class UIAnchor : MonoBehaviour
{
}
