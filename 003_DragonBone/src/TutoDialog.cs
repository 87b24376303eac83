/*
 * Tutorial dialog that queues talks and shows them one at a time. The first talk passed to
 * DisplayTalk is shown at once; later talks are only appended. Each close shows the next queued
 * talk. After the last one it broadcasts Tuto_Fini_One_Talk and destroys the dialog.
 * updateAnimator is overridden to build a DragonBones portrait for the speaker of each talk.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class TutoDialog : LevelTalkBlockPanelScript
{
    bool _isDisplayed = false;
    /// <summary>
    /// Index of the next queued talk to show. It becomes 1 as soon as the first talk is displayed.
    /// </summary>
    int _CurId = 0;
    public List<EventBaseConfig> listTalks = new List<EventBaseConfig>();

    public void DisplayTalk(EventBaseConfig ec)
    {
        listTalks.Add(ec);
        // Once a talk is on screen, later calls only enqueue. The queued talks appear through
        // close.
        if (_isDisplayed == false)
        {
            upatetalkUI(ec);
            _isDisplayed = true;
            _CurId++;
        }
    }

    protected override void updateAnimator(EventBaseConfig ec)
    {
        //look for the avatar of the hero
        string AmName;
        // "leader" is resolved to the default avatar animation of the player's first chosen role.
        // Other names are used directly as the animation name.
        if (ec.FileName == "leader")
        {
            int ConfigId = Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[0]._ConfigId;
            int DAID = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(ConfigId).DefaultAvatarID;
            AmName = Singleton<ConfigMG>.Ins.m_AvatarEquipmentTable.GetConfigByKey(DAID).AnimationName;
        }
        else
        {
            AmName = ec.FileName;
        }

        // The previous portrait is destroyed so that only one animator exists at a time.
        if (_animator != null)
        {
            Destroy(_animator.gameObject);
        }

        DBAnimationMG dbAm = DBAnimationMG.Instance;

        dbAm.preloadSkeletonAndAtlas(AmName, AmName);
        _animator = dbAm.createOneAnimator(AmName, AmName);
        float Scale = EventBaseConfigEx.HeadImageScale(ec);

        // Direction 1 places the portrait under the left root and mirrors it with a negative x
        // scale. Any other value uses the right root unmirrored.
        if (ec.iDirection == 1)
        {
            _animator.transform.parent = actorRoot.transform;
            _animator.transform.localScale = new Vector3(-Scale, Scale, 1);
        }
        else
        {
            _animator.transform.parent = actorRightRoot.transform;
            _animator.transform.localScale = new Vector3(Scale, Scale, 1);
        }
        
        _animator.transform.localPosition = new Vector3(0, 0, (float)-1.0);
        Transform[] transforms = _animator.gameObject.GetComponentsInChildren<Transform>();
        // Every child transform is moved to UILayer so the whole skeleton is on the UI's layer.
        foreach (Transform onetr in transforms)
        {           
            onetr.gameObject.layer = LayerMask.NameToLayer("UILayer");
        }
        _animator.Play("idle");
    }


    protected override void close()
    {
        // For example, with three talks queued: DisplayTalk shows the first, the first close shows
        // the second, the second close shows the third, and the third close broadcasts and
        // destroys the dialog.
        if (_CurId < listTalks.Count)
        {

            upatetalkUI(listTalks[_CurId]);
            _CurId++;
            return;
        }
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Tuto_Fini_One_Talk);
        Destroy(this.gameObject);
    }
}
