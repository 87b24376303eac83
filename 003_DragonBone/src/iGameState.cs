/*
 * Base MonoBehaviour for game states, holding the current and previous state values. By default
 * InState and OutState only wait one frame. Pause and Resume start OutState or InState by name as
 * separate coroutines and return one frame later without waiting for them.
 */
using System;
using System.Collections;
using UnityEngine;

public class iGameState : MonoBehaviour
{

    protected GameState _myGameState;
    protected GameState _lastGameState;
    public iGameState()
        : base()
    {
    }


    public GameState myGameState
    {
        get { return _myGameState; }
        set { _myGameState = value; }
    }

    public GameState lastGameState
    {
        get { return _lastGameState; }
        set { _lastGameState = value; }
    }



    virtual public IEnumerator InState(System.Object addtionalInfo = null)
    {
        yield return null;
    }

    virtual public IEnumerator OutState()
    {
        yield return null;
    }

    virtual public IEnumerator Pause()
    {
        // Started by name, so the override in the subclass runs.
        StartCoroutine("OutState");
        yield return null;
    }

    virtual public IEnumerator Resume(System.Object addtionalInfo = null)
    {
        StartCoroutine("InState", addtionalInfo);
        yield return null;
    }

    virtual public void Release()
    {

    }


}
