/*
 * Base for actor creators: holds the generated actor ID and the config ID, and Create must return
 * the new actor's ID.
 */
using UnityEngine;

public abstract class ActorCreator : ActorEvent
{
    protected int m_iID;
    protected int m_iConfigID;

    public abstract int Create(int _iID, object _Data);
}
