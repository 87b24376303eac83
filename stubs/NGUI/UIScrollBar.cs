// Stand-in for NGUI (a locally modified 2.x), written from the game's calls: UIScrollBar, the bar beside a scrolled list.
using UnityEngine;

public class UIScrollBar : MonoBehaviour
{
}
