/*
 * Provides stateless combat queries for deciding what an actor can do and where it should go. The
 * Can* checks read state flags from the shared actor table. The attack-slot methods hand out
 * numbered positions around a target, record which attacker holds each one, and turn a slot number
 * into a position offset. The screen methods test or clamp actor positions against the Main Camera
 * view, inset by TouchManager's margins. The Find*Target methods scan every actor and return the
 * best uid, with 0 meaning none was found.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Net.Sockets;
using Cmd;
using Net;
public static class PreDecitionLogic
{

    /// <summary>
    /// Returns whatever SkillLogic.IsLongRangeAttack reports for the actor.
    /// </summary>
    public static bool IsRangedAttacker(int fromUID)
    {
        if (SkillLogic.IsLongRangeAttack(fromUID) == false)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Each Can* check indexes the actor table directly, so an unknown uid throws
    /// KeyNotFoundException. The result is false only when the matching blocking state is set.
    /// </summary>
    public static bool CanControl(int actorUID)
    {
        ActorData _actor = DataCenter.Ins.m_CombatData.m_CombatActorDatas[actorUID];
        if (_actor._State.IsState(ActorStateType.CannotControl))
        {
            return false;
        }
        return true;
    }

    public static bool CanAttack(int actorUID)
    {
        ActorData _actor = DataCenter.Ins.m_CombatData.m_CombatActorDatas[actorUID];
        if (_actor._State.IsState(ActorStateType.CannotAttack))
        {
            return false;
        }
        return true;
    }

    public static bool CanCastSkill(int actorUID)
    {
        ActorData _actor = DataCenter.Ins.m_CombatData.m_CombatActorDatas[actorUID];
        if (_actor._State.IsState(ActorStateType.CannotCastSkill))
        {
            return false;
        }
        return true;
    }

    public static bool CanMove(int actorUID)
    {
        ActorData _actor = DataCenter.Ins.m_CombatData.m_CombatActorDatas[actorUID];
        if (_actor._State.IsState(ActorStateType.CannotMove))
        {
            return false;
        }
        return true;
    }

    public static bool CanRefreshHatred(int actorUID)
    {
        ActorData _actor = DataCenter.Ins.m_CombatData.m_CombatActorDatas[actorUID];
        if (_actor._State.IsState(ActorStateType.CannotRefreshHatred))
        {
            return false;
        }
        return true;
    }


    /// <summary>
    /// Points the attacker at its new target, frees every slot it holds on any actor (0 marks a
    /// free slot), then claims a new one. Slot keys are copied into a list before any value is
    /// written, so the dictionary is not changed while its own key collection is being enumerated.
    /// </summary>
    public static int FindAttackSlot(int fromID,int targetID)
    {
        DataCenter.Ins.m_CombatData.m_CombatActorDatas[fromID]._TargetUID = targetID;
        //clear the fromActor's position if it had one
    
        foreach (KeyValuePair<int,ActorData> _keyPair1 in DataCenter.Ins.m_CombatData.m_CombatActorDatas)
        {
            ActorData _target = _keyPair1.Value;
            List<int> _slotKey = new List<int>(_target._AttackSlotDict.Keys);
            foreach(int _key in _slotKey)
            {
                if (_target._AttackSlotDict[_key] == fromID)
                {
                    _target._AttackSlotDict[_key] = 0;
                }
            }
        }


        return FindAttackSlotNormal(fromID, targetID);
    }



    /// <summary>
    /// Picks a free slot on the target in an order set by where the attacker stands. Slot 1 comes
    /// first from the right and slot 5 from the left, and the above/below test decides which
    /// neighbours follow. Every slot in these lists must exist as a key in the target's dictionary.
    /// </summary>
    public static int FindAttackSlotNormal(int fromID, int targetID)
    {
        //dic save the logic attack position around target actor
        int[] temp1 = { 1, 2, 8, 5, 4, 6 };
        int[] temp2 = { 1, 8, 2, 5, 6, 4 };
        int[] temp3 = { 5, 4, 6, 1, 2, 8 };
        int[] temp4 = { 5, 6, 4, 1, 8, 2 };

        ActorData _fromActor = DataCenter.Ins.m_CombatData.m_CombatActorDatas[fromID];
        ActorData _targetActor = DataCenter.Ins.m_CombatData.m_CombatActorDatas[targetID];


        int _index = -1;
        // Both comparisons are strict, so equal coordinates fall into the else branches; an
        // attacker at the same x and y as its target uses temp4.
        if (_fromActor._Transform.localPosition.x > _targetActor._Transform.localPosition.x)
        {
            if (_fromActor._Transform.localPosition.y > _targetActor._Transform.localPosition.y)
            {
                for (int i = 0; i < temp1.Length; i++)
                {
                    if (_targetActor._AttackSlotDict[temp1[i]] == 0)
                    {
                        _index = temp1[i];
                        break;
                    }
                }
            }
            else
            {
                for (int i = 0; i < temp2.Length; i++)
                {
                    if (_targetActor._AttackSlotDict[temp2[i]] == 0)
                    {
                        _index = temp2[i];
                        break;
                    }
                }
            }
        }
        else
        {
            if (_fromActor._Transform.localPosition.y > _targetActor._Transform.localPosition.y)
            {
                for (int i = 0; i < temp3.Length; i++)
                {
                    if (_targetActor._AttackSlotDict[temp3[i]] == 0)
                    {
                        _index = temp3[i];
                        break;
                    }
                }
            }
            else
            {
                for (int i = 0; i < temp4.Length; i++)
                {
                    if (_targetActor._AttackSlotDict[temp4[i]] == 0)
                    {
                        _index = temp4[i];
                        break;
                    }
                }
            }
        }

        // When every listed slot is taken, the attacker gets slot 1 or 5 anyway and overwrites the
        // current holder's entry.
        if (_index == -1)
        {
            Debug.LogWarning("target has no empty attack slot!!!");
            if (_fromActor._Transform.localPosition.x > _targetActor._Transform.localPosition.x)
            {
                _index = 1;
            }
            else
            {
                _index = 5;
            }
        }

        _targetActor._AttackSlotDict[_index] = fromID;

        return _index;
    }

    /// <summary>
    /// Odd slots sit at multiples of 90 degrees, and even slots add the configured AttackPosAngle.
    /// The integer division (slotIndex - 1) / 2 picks the quarter turn, and (slotIndex + 1) % 2 is
    /// 1 only for even slots. With angle 30, distance 100 and widths 20 and 30, slot 2 gives 30
    /// degrees, y = 50 and x ≈ 129.9; slot 5 gives 180 degrees, x = -150 and y ≈ 0.
    /// </summary>
    public static Vector3 AttackSlotOffset(int slotIndex, int selfWidth, int targetWidth)
    {
        // Both settings are parsed with int.Parse, which throws when a value is not an integer.
        string configString = ConfigMG.Ins.m_SettingTable.GetConfigByKey("AttackPosAngle").Value;
        int angle = int.Parse(configString);
        string configString2 = ConfigMG.Ins.m_SettingTable.GetConfigByKey("AttackPosDistance").Value;
        int attackDis = int.Parse(configString2);

        Vector3 _offSet;
        _offSet = new Vector3();
        double  _radian = (slotIndex - 1) / 2 * (System.Math.PI / 2)
            + ((slotIndex + 1) % 2 * PreDecitionLogic.DegreeToRadian(angle));

        _offSet.y = (float)System.Math.Sin(_radian) * attackDis;

        // The widths widen only the x offset, because y has already been computed from the bare
        // distance.
        attackDis += selfWidth + targetWidth;  
        _offSet.x = (float)System.Math.Cos(_radian) * attackDis;

        _offSet.z = 0;
        return _offSet;


    }

    public static double DegreeToRadian(double angle)
    {
        return System.Math.PI*angle / 180.0; 
    }
    public static double RadianToDegree(double angle)
    {
        return (angle * (180 / System.Math.PI));  
    }

    /// <summary>
    /// Finds the camera by name on each call. Actors with no transform count as off screen. A boss
    /// AI, where AIConfigID / 1000 % 100 == 99 (for example 199005 → 199 → 99), always counts as on
    /// screen.
    /// </summary>
    public static bool IsActorInScreen(int uid)
    {
        Camera _camera = GameObject.Find("Main Camera").GetComponent<Camera>();
        if (DataCenter.Ins.m_CombatData.m_CombatActorDatas[uid]._Transform == null)
        {
            return false;
        }

        if (AIMG.ListOfAI.ContainsKey(uid))
        {
            int nAIConfigID = AIMG.ListOfAI[uid].AIConfigID;
            int nAIConfigType = nAIConfigID / 1000 % 100;
            if (nAIConfigType == 99)        //boss
            {
                return true;
            }
        }




        Vector3 vActorPos = _camera.WorldToScreenPoint(DataCenter.Ins.m_CombatData.m_CombatActorDatas[uid]._Transform.position);


        // On screen means inside the screen inset by ScreenBoundaryX on the left and right and by
        // separate bottom and top margins. A point lying exactly on a margin still counts as
        // inside.
        if (vActorPos.x < TouchManager.ScreenBoundaryX || vActorPos.x > Screen.width - TouchManager.ScreenBoundaryX ||
            vActorPos.y < TouchManager.ScreenBoundaryYDown || vActorPos.y > Screen.height - TouchManager.ScreenBoundaryYUp)
        {
            return false;
        }

        return true;
    }

    public static Vector2 FindRandomPosInScreen()
    {
        Camera _camera = GameObject.Find("Main Camera").GetComponent<Camera>();

        Vector2 vTouchPos = new Vector2();
        // Picks a screen point inside the same margins that IsActorInScreen uses.
        vTouchPos.x = NGUITools.RandomRange((int)TouchManager.ScreenBoundaryX, (int)(Screen.width - TouchManager.ScreenBoundaryX));
        vTouchPos.y = NGUITools.RandomRange((int)TouchManager.ScreenBoundaryYDown, (int)(Screen.height - TouchManager.ScreenBoundaryYUp));
        // The screen point has z 0, so ScreenToWorldPoint places it at the camera's own depth;
        // only x and y are returned.
        Vector3 vLocalTouch = _camera.ScreenToWorldPoint(vTouchPos);

        return (Vector2)vLocalTouch;

    }

    /// <summary>
    /// Moves an off-screen actor's screen position to 40 pixels inside the margin on each axis it
    /// crosses, leaving in-range axes untouched. With Screen.width 1280 and ScreenBoundaryX 50, x =
    /// 1300 becomes 1280 - 50 - 40 = 1190. The result keeps the actor's world z; a missing
    /// transform logs an error and returns the zero vector.
    /// </summary>
    public static Vector3 FindInScreenEdgePosition(int uid)
    {
        Camera _camera = GameObject.Find("Main Camera").GetComponent<Camera>();
        if (DataCenter.Ins.m_CombatData.m_CombatActorDatas[uid]._Transform == null)
        {
            Debug.LogError("find actor transform error!");
            return new Vector3(0f, 0f, 0f);
        }

        Vector3 vActorLocalPos = DataCenter.Ins.m_CombatData.m_CombatActorDatas[uid]._Transform.position;



        Vector3 vActorPos = _camera.WorldToScreenPoint(DataCenter.Ins.m_CombatData.m_CombatActorDatas[uid]._Transform.position);

        float tempdis = 40f;
        if (vActorPos.x > Screen.width - TouchManager.ScreenBoundaryX)
        {
            vActorPos.x = Screen.width - TouchManager.ScreenBoundaryX - tempdis;
        }
        else if (vActorPos.x < TouchManager.ScreenBoundaryX)
        {
            vActorPos.x = TouchManager.ScreenBoundaryX + tempdis;
        }

        if (vActorPos.y > Screen.height - TouchManager.ScreenBoundaryYUp)
        {
            vActorPos.y = Screen.height - TouchManager.ScreenBoundaryYUp - tempdis;
        }
        else if (vActorPos.y < TouchManager.ScreenBoundaryYDown)
        {
            vActorPos.y = TouchManager.ScreenBoundaryYDown + tempdis;
        }

        Vector3 vLocalPosition = _camera.ScreenToWorldPoint(vActorPos);

        return new Vector3(vLocalPosition.x, vLocalPosition.y, vActorLocalPos.z);


     }

    /// <summary>
    /// Projects a screen x of -120, past the left edge, at the actor's screen y and depth. It
    /// returns that world x with the actor's own world y and z, or the zero vector when the
    /// transform is missing.
    /// </summary>
    public static Vector3 FindScreenEdgePosition(int uid)
    {
        Camera _camera = GameObject.Find("Main Camera").GetComponent<Camera>();
        if (DataCenter.Ins.m_CombatData.m_CombatActorDatas[uid]._Transform == null)
        {
            return new Vector3(0f, 0f, 0f);
        }

        Vector3 vActorLocalPos = DataCenter.Ins.m_CombatData.m_CombatActorDatas[uid]._Transform.position;
        
        Vector3 vActorPos = _camera.WorldToScreenPoint(DataCenter.Ins.m_CombatData.m_CombatActorDatas[uid]._Transform.position);

        Vector3 vWorldTarget;
        vWorldTarget = new Vector3();
        vWorldTarget = new Vector3(-120, vActorPos.y, vActorPos.z);

        return new Vector3(_camera.ScreenToWorldPoint(vWorldTarget).x, vActorLocalPos.y, vActorLocalPos.z);

    }

    /// <summary>
    /// Returns the nearest living, on-screen actor for which IsSameTeamActor returns 0, within
    /// maxDist inclusive, measured in x and y with z zeroed. It returns 0 when fromId is unknown or
    /// nothing qualifies. On equal distances, the first actor met in the dictionary is kept.
    /// </summary>
    public static int FindTargetInRange(int fromId,float maxDist)
    {
        if (!(DataCenter.Ins.m_CombatData.m_CombatActorDatas.ContainsKey(fromId)))
        {
            return 0;
        }
        Vector3 vActorLocalPos = DataCenter.Ins.m_CombatData.m_CombatActorDatas[fromId]._Transform.localPosition;
        vActorLocalPos.z = 0;
        float mindis = 9999999f;
        int index = 0;
        foreach (KeyValuePair<int, ActorData> _keyPair in DataCenter.Ins.m_CombatData.m_CombatActorDatas)
        {
            if (_keyPair.Value._State.IsState(ActorStateType.Dead))
            {
                continue;
            }
            if (!PreDecitionLogic.IsActorInScreen(_keyPair.Key))     //outside screen
            {
                continue;
            }

            if (ActorUtility.IsSameTeamActor(fromId, _keyPair.Value._Uid) == 0)
            {
                Vector3 vTarActorLocalPos = _keyPair.Value._Transform.localPosition;
                vTarActorLocalPos.z = 0;
                float dis = (vActorLocalPos - vTarActorLocalPos).magnitude;
                if (dis > maxDist)
                {
                    continue;
                }

                if (dis < mindis)
                {
                    mindis = dis;
                    index = _keyPair.Key;
                }
            }
        }

        return index;
    }

    /// <summary>
    /// Picks the living, on-screen, same-team actor with the lowest HP ratio, among those below
    /// full HP and strictly closer than maxDist. Here mindis holds that ratio, not a distance:
    /// actors at 30/100 and 80/100 HP give 0.3 and 0.8, so the first is chosen. Unlike
    /// FindTargetInRange, an unknown fromId throws.
    /// </summary>
    public static int FindHealTarget(int fromId, float maxDist)
    {
        Vector3 vActorLocalPos = DataCenter.Ins.m_CombatData.m_CombatActorDatas[fromId]._Transform.localPosition;
        vActorLocalPos.z = 0;
        float mindis = 9999999f;
        int index = 0;
        foreach (KeyValuePair<int, ActorData> _keyPair in DataCenter.Ins.m_CombatData.m_CombatActorDatas)
        {
            if (_keyPair.Value._State.IsState(ActorStateType.Dead))
            {
                continue;
            }
            if (!PreDecitionLogic.IsActorInScreen(_keyPair.Key))     //outside screen
            {
                continue;
            }
            if (ActorUtility.IsSameTeamActor(fromId, _keyPair.Value._Uid) == 1)// has same camp
            {
                float percent = (float)_keyPair.Value._HP / _keyPair.Value._MaxHP;

                if (percent >= 1f)
                {
                    continue;
                }

                Vector3 vTarActorLocalPos = _keyPair.Value._Transform.localPosition;
                vTarActorLocalPos.z = 0;
                float dis = (vActorLocalPos - vTarActorLocalPos).magnitude;
                if (dis >= maxDist)
                {
                    continue;
                }

                if (percent < mindis)
                {
                    mindis = percent;
                    index = _keyPair.Key;
                }
            }
        }

        return index;
    }

    /// <summary>
    /// Returns the nearest major actor that is not alive and is still on screen, or 0 when there is
    /// none. Distance here uses the full local position, z included.
    /// </summary>
    public static int FindReviveTarget(int fromId)
    {
        Vector3 vActorLocalPos = DataCenter.Ins.m_CombatData.m_CombatActorDatas[fromId]._Transform.localPosition;
        float mindis = 9999999f;
        int index = 0;
        foreach (KeyValuePair<int, ActorData> _keyPair in DataCenter.Ins.m_CombatData.m_CombatActorDatas)
        {
            if (!(_keyPair.Value._Mark.IsMajor()))
            {
                continue;
            }
            if (ActorUtility.IsActorAlive(_keyPair.Key))        //alive
            {
                continue;
            }
            if (!PreDecitionLogic.IsActorInScreen(_keyPair.Key))     //outside screen
            {
                continue;
            }

            Vector3 vTarActorLocalPos = DataCenter.Ins.m_CombatData.m_CombatActorDatas[_keyPair.Key]._Transform.localPosition;
            float dis = (vActorLocalPos - vTarActorLocalPos).magnitude;


            if (dis < mindis)
            {
                mindis = dis;
                index = _keyPair.Key;
            }

        }

        return index;
    }
}
