using UnityEngine;

public class TransferSkillItem : MonoBehaviour {

    public SkillMainConfig m_SkillConfig;               // 当前技能
    public TransferDetailLogic m_ParentScript;          // 上层

	// Use this for initialization
	void Start () {
	
	}

    /**
     * 选择
     */
    void OnSelect(bool bSelect)
    {
        if (bSelect)
        {
            m_ParentScript.SelectItemObject(gameObject, m_SkillConfig);
        }
        else
        {
            m_ParentScript.SelectItemObject(gameObject, null);
        }
    }

	// Update is called once per frame
	void Update () {
	
	}
}
