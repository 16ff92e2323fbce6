/// <summary>
/// Carries one login request through its stages: the constructor starts it at Start, To moves it to
/// another stage and ToError moves it to Error with a message, each returning the same object so
/// calls can be chained.
/// </summary>
public class LoginReq
{
    public LoginReq( bool isInherit = false )
    {
        IsInherit = isInherit;
        Type = LoginReqType.Start;
    }

    public LoginReqType Type { get; set; }
    public bool IsInherit { get; set; }

    public Common.Platform.PlatformRequest Platform { get; set; }
    public string UUID { get; set; }
    public string ADID { get; set; }
    public string DeviceID { get; set; }
    public string InheritCode { get; set; }
    public Json InheritInfo { get; set; }

    /// <summary>
    /// Set only by ToError; a later To call leaves an earlier message in place.
    /// </summary>
    public string Error { get; private set; }

    public LoginReq To( LoginReqType type )
    {
        Type = type;
        return this;
    }

    public LoginReq ToError( string error )
    {
        Type = LoginReqType.Error;
        Error = error;
        return this;
    }
}
