/*
 * Declares the delegate type for C# functions that take an ILuaState and return an int.
 */
using DWORD = System.UInt32;
using System;

namespace UniLua
{
  public delegate int CSharpFunctionDelegate(ILuaState state);

}
