/*
 * Forwards the global All_UpdateData event to panel callbacks. Initialize creates a named host
 * object carrying this component. AddDataUpdateFunc records the owning panel, chains a callback
 * and subscribes, and each event then fires the chained callbacks.
 */
using UnityEngine;

public class DataUpdatePanel : MonoBehaviour {
    
    
    public delegate void OnDataUpdateCallback();
    
    public OnDataUpdateCallback mCallback;
    
    
    private GameObject PanelObj;
    
    private static GameObject _Obj;
    
    public static DataUpdatePanel Initialize()
    {
        _Obj = new GameObject();
        DataUpdatePanel _Ins = _Obj.AddComponent<DataUpdatePanel>();
        GameObject.DontDestroyOnLoad(_Ins);
        _Obj.name = "DataUpdatePanel";
        return _Ins;
    }
    
    public static void Release()
    {
        GameObject.DestroyObject( _Obj );
    }
    
    private void OnDestroy()
    {
        EventMG.DataUpdateEvent.DelFunc( DataUpdateEventType.All_UpdateData, OnDataUpdate );
    }

    private void OnDataUpdate( object _obj )
    {
        // Unity's overloaded == makes a destroyed panel compare equal to null, so the handler
        // unsubscribes itself instead of calling back into a panel that is gone.
        if( PanelObj == null )
        {
            EventMG.DataUpdateEvent.DelFunc( DataUpdateEventType.All_UpdateData, OnDataUpdate );
            return;
        }
        if( mCallback != null )
        {
            mCallback();
        }
    }
    
    public void AddDataUpdateFunc( OnDataUpdateCallback _Func, GameObject thisPanel )
    {
        PanelObj = thisPanel;
        mCallback +=  _Func;
        EventMG.DataUpdateEvent.AddFunc( DataUpdateEventType.All_UpdateData, OnDataUpdate );
    }
}
