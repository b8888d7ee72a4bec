/// <summary>
/// Generic callback delegates with zero to three arguments; one returns T.
/// </summary>
public delegate void Callback();

public delegate void CallbackNoRet<T>(T arg1);

public delegate T Callback<T>(T arg1);
public delegate void Callback<T, U>(T arg1, U arg2);
public delegate void Callback<T, U, V>(T arg1, U arg2, V arg3);
