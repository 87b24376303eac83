/// <summary>
/// Message table ids of the account and role name checks of the login, register and role create
/// screens.
/// </summary>
public enum InformationEvent
{
    usernameNull = 210300001,           // account name or password empty
    passwordIhconformity = 210300002,   // the two passwords differ
    roleNameInvalid = 210300003,        // role name empty
    keyWords = 210300004,               // role name has characters that are not allowed
    uncivilized = 210300005,            // role name has a forbidden word
}
