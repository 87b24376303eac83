using System;
using System.Collections;
using System.Collections.Generic;
using UniLua;

/// <summary>
/// Value conversions between C# and the Lua stack for the functions given to Lua.
/// </summary>
public static class InterfaceForLua
{
    /// <summary>
    /// Pushes a C# value as Lua: null nil, bool boolean, a small whole number an integer, any other
    /// number a number, string string, a dictionary a table of its entries, a list an array table
    /// from 1; other objects as their text.
    /// </summary>
    public static void PushRawValue(object value, ILuaState lua)
    {
        if (value == null)
        {
            lua.PushNil();
        }
        else if (value is bool)
        {
            lua.PushBoolean((bool)value);
        }
        else if (value is string)
        {
            lua.PushString((string)value);
        }
        else if (value is IDictionary)
        {
            lua.NewTable();
            foreach (DictionaryEntry entry in (IDictionary)value)
            {
                PushRawValue(entry.Key, lua);
                PushRawValue(entry.Value, lua);
                lua.SetTable(-3);
            }
        }
        else if (value is IList)
        {
            IList list = (IList)value;
            lua.NewTable();
            for (int i = 0; i < list.Count; i++)
            {
                lua.PushInteger(i + 1);
                PushRawValue(list[i], lua);
                lua.SetTable(-3);
            }
        }
        else if (value is int || value is short || value is ushort || value is byte || value is sbyte)
        {
            lua.PushInteger(Convert.ToInt32(value));
        }
        else if (value is IConvertible && !(value is char) && !(value is DateTime))
        {
            lua.PushNumber(Convert.ToDouble(value));
        }
        else
        {
            lua.PushString(value.ToString());
        }
    }

    /// <summary>
    /// Pushes the list as a Lua array (keys from 1).
    /// </summary>
    public static void PushList(List<int> list, ILuaState lua)
    {
        PushRawValue(list, lua);
    }

    /// <summary>
    /// A value that came from Lua (double, bool, string, table) as the C# type wanted; nil gives
    /// the type's default.
    /// </summary>
    public static object reConvertLuaparam(Type type, object value)
    {
        if (value == null)
        {
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }
        if (type.IsInstanceOfType(value))
        {
            return value;
        }
        if (type.IsEnum)
        {
            return Enum.ToObject(type, Convert.ToInt64(value));
        }
        if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(type))
        {
            return Convert.ChangeType(value, type);
        }
        return value;
    }
}
