/*
 * The affect stage spawns four monsters of one fixed config ID and then ends the skill. It does
 * not apply the response's target values.
 */
using UnityEngine;

public class SkillActiveSkillSpiderQueen : SkillActiveSkillNormal
{
    public SkillActiveSkillSpiderQueen()
        : base()
    {
    }
    protected override void OnAffect()
    {
        TriggerNewMonsters();
        OnFinishSkill();
    }

    private void TriggerNewMonsters()
    {
        // Four screen points forming a rectangle, (70,340), (70,70), (730,70) and (730,340), are
        // converted to world positions with ScreenToBeijingPos, so the spawn points depend on the
        // current camera.
        Vector3 iBornPos = CameraControl.Instance.ScreenToBeijingPos(new Vector3(70, 340));
        ClientLogic.Ins._actorLogic.CreateMonster(100300004, iBornPos, 0, 0, 0, 0);

        iBornPos = CameraControl.Instance.ScreenToBeijingPos(new Vector3(70, 70));
        ClientLogic.Ins._actorLogic.CreateMonster(100300004, iBornPos, 0, 0, 0, 0);

        iBornPos = CameraControl.Instance.ScreenToBeijingPos(new Vector3(730, 70));
        ClientLogic.Ins._actorLogic.CreateMonster(100300004, iBornPos, 0, 0, 0, 0);

        iBornPos = CameraControl.Instance.ScreenToBeijingPos(new Vector3(730, 340));
        ClientLogic.Ins._actorLogic.CreateMonster(100300004, iBornPos, 0, 0, 0, 0);
    }

}
