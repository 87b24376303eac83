using UnityEngine;

/// <summary>
/// This holds labels for a battle report entry; it has no behaviour of its own.
/// </summary>
public class BattleReportItemLogic : MonoBehaviour
{
    public UILabel DescLabel;
    public UILabel TimeLabel;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
