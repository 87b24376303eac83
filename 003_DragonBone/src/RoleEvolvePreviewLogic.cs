/*
 * Builds three preview cards for a hero at stars 1, 11 and 21, the first star of each tier. Each
 * card gets a new role of the same config and level that shares the owned hero's equipment, but
 * skills are not copied. The close button destroys the whole panel.
 */
using UnityEngine;

public class RoleEvolvePreviewLogic : MonoBehaviour 
{
    public GameObject CloseBtn;
    public RoleEvlolveItemCardLogic roleEvolve1;
    public RoleEvlolveItemCardLogic roleEvolve2;
    public RoleEvlolveItemCardLogic roleEvolve3;

	void Start ()
    {
        UIEventListener.Get(CloseBtn).onClick = OnCloseBtnClick;
    }

    public void SetPreviewData(RoleData role)
    {
        RoleData roleEvolve1_1 = RoleDataMG.GetRoleDataForPlayer(role._ConfigId, role._Level);
		roleEvolve1_1._equipments = role._equipments;
        RoleData roleEvolve1_11 = RoleDataMG.GetRoleDataForPlayer(role._ConfigId, role._Level);
		roleEvolve1_11._equipments = role._equipments;
        RoleData roleEvolve1_21 = RoleDataMG.GetRoleDataForPlayer(role._ConfigId, role._Level);
		roleEvolve1_21._equipments = role._equipments;

        roleEvolve1_1.SetEvoloveStar(1);
        roleEvolve1_11.SetEvoloveStar(11);
        roleEvolve1_21.SetEvoloveStar(21);
        roleEvolve1.SetCardData(roleEvolve1_1);
        roleEvolve2.SetCardData(roleEvolve1_11);
        roleEvolve3.SetCardData(roleEvolve1_21);
    }

    void OnCloseBtnClick(GameObject obj)
    {
        GameObject.Destroy(this.gameObject);
    }

	void Update () {}
}
