/*
 * Keeps a list of click registrations, each a screen rectangle, an object and a callback. On every
 * UI press it calls each registration whose rectangle contains the press point or whose object was
 * the one pressed. Entries are added and removed by reference.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class ClickData
{
    public Rect _Rect;
    public GameObject _Obj;
    public CallbackDelegate _CallBack;
}

public class OnClickRectMG : Singleton<OnClickRectMG>
{
    private List<ClickData> m_ClickCallbacks = new List<ClickData>();

    // 初始化.
    public void Init()
    {
        UICamera.OnPress = OnPress;
    }

    // 卸载.
    public void Release()
    {
        UICamera.OnPress = null;
    }

    public void OnPress()
    {
        UnityEngine.Object pressed = UICamera.currentTouch.pressed;

        Vector2 vMousePosition = UICamera.currentTouch.pos;
        // Flips y so the test runs with the origin at the top; for example, pos.y 100 on a
        // 720-pixel-high screen becomes 620.
        vMousePosition.y = Screen.height - vMousePosition.y;

        // Walking backwards lets a callback remove its own entry with Del without skipping the
        // entry before it.
        for (int i = m_ClickCallbacks.Count - 1; i >= 0; --i)
        {
            if (m_ClickCallbacks[i]._Rect.Contains(vMousePosition)
                || m_ClickCallbacks[i]._Obj == pressed)
            {
                m_ClickCallbacks[i]._CallBack(null);
            }
        }
    }

    public void Add(ClickData _Data)
    {
        m_ClickCallbacks.Add(_Data);
    }

    public void Del(ClickData _Data)
    {
        m_ClickCallbacks.Remove(_Data);
    }
}
