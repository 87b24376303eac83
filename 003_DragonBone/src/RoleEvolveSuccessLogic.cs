/*
 * Success popup: Start adds an effect under the Title child, SetHeroEvolveData shows attributes
 * without increase markers, and a click destroys the popup and then runs _clickDele when it is
 * set.
 */
using System;
using UnityEngine;

public class RoleEvolveSuccessLogic : MonoBehaviour 
{
    public RoleEvolveItemLogic AfterEvolveLogic;
	public Action _clickDele;

	void Start ()
	{
		GameObject go = this.transform.FindChild ("Title").gameObject;
		if(null != go)
		{
			UnityUtility.AddUiEffect("EffectActorAdvancedUp", go);
		}

	}
    public void SetHeroEvolveData(RoleData role)
    {
        AfterEvolveLogic.SetAttributeData(role);
    }

    void OnClick()
    {
        GameObject.Destroy(this.gameObject);
        if(null != _clickDele)
        {
            _clickDele();
        }
    }
	void Update () {}
}
