/*
 * Closes the quest panel by destroying its GameObject when OnQuitBtn runs.
 */
using UnityEngine;

public class QuestPanelUI : MonoBehaviour
{
    //关闭按钮
    private void OnQuitBtn()
    {
        Destroy(gameObject);
    }
}
