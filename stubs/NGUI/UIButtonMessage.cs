// Stand-in for NGUI (a locally modified 2.x), written from the game's views: UIButtonMessage, on a click sends
// functionName to target (its own object when none is set), with the clicked object as the argument.
using UnityEngine;

public class UIButtonMessage : MonoBehaviour
{
    public GameObject target;
    public string functionName;

    void OnClick()
    {
        if (string.IsNullOrEmpty(functionName))
            return;
        GameObject go = target != null ? target : gameObject;
        go.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
    }
}
