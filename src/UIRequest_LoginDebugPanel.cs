/*
 * Gives the resource path used for the login debug panel request.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIRequest_LoginDebugPanel : UIRequest
{
    public override string Path
    {
        get
        {
            return "Login/UI/LoginDebugPanel";
        }
    }
}
