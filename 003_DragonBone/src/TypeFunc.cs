using UnityEngine;

public static class TypeFunc
{
    /// <summary>
    /// 类型转换
    /// </summary>
    /// <typeparam name="TFrom">转换前类型</typeparam>
    /// <typeparam name="TTo">转换后类型</typeparam>
    /// <param name="_Object">待转换对象</param>
    /// <returns>转换后的对象</returns>
    public static TTo ChangeType<TFrom, TTo>(TFrom _Object)
    {
        try
        {
            return (TTo)System.Convert.ChangeType(_Object, typeof(TTo));
        }
        catch (System.ArgumentNullException _Error)
        {
            DebugEx.Error(_Error.Message);
        }
        catch (System.InvalidCastException _Error)
        {
            DebugEx.Error(_Error.Message);
        }

        return default(TTo);
    }


    /// <summary>
    /// int类型转换
    /// </summary>
    /// <param name="str">待转换对象</param>
    /// <returns></returns>
    public static int GetIntFromString(string str)
    {
        int i_target;
        if (int.TryParse(str, out i_target))
            return i_target;

        return 0;
    }
    /// <summary>
    /// 解析Vector3
    /// </summary>
    /// <param name="_StrOffset"></param>
    /// <returns>0,0,0</returns>
    public static Vector3 ParseVector3FromString(string _StrOffset)
    {
        // A bare "0" is shorthand for the zero vector. Anything else needs at least three
        // comma-separated numbers, read with the invariant culture. "1.5,0,-2" gives (1.5, 0, -2);
        // extra parts are ignored, and fewer than three throws.
        if (_StrOffset == "0")
        {
            _StrOffset = "0,0,0";
        }

        string[] _Offset = _StrOffset.Split(',');
        System.IFormatProvider _Culture = System.Globalization.CultureInfo.InvariantCulture;
        Vector3 _V3 = new Vector3(System.Convert.ToSingle(_Offset[0], _Culture), System.Convert.ToSingle(_Offset[1], _Culture), System.Convert.ToSingle(_Offset[2], _Culture));
        return _V3;
    }
}
