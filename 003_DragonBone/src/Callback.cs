/// <summary>
/// Declares two spellings of a parameterless callback, an object callback, and generic callbacks
/// taking one to four typed arguments.
/// </summary>
public delegate void CallBack();
public delegate void Callback();
public delegate void CallbackDelegate(object _Obj);
public delegate void Callback<T>(T arg1);
public delegate void Callback<T, U>(T arg1, U arg2);
public delegate void Callback<T, U, V>(T arg1, U arg2, V arg3);
public delegate void Callback<T, U, V, W>(T arg1, U arg2, V arg3, W arg4);
