/*
 * A button that keeps the server type it stands for and shows that server's name.
 */
using UnityEngine;
using HeavyDutyInspector;

public class LoginServerBtn : MonoBehaviour
{
    [Comment( "伺服器名稱", CommentType.Info )]
    public UnityEngine.UI.Text ServerName;

    public ServerType Type { get; private set; }

    public void SetInfo( ServerType type, string name )
    {
        Type = type;
        ServerName.text = name;
    }
}
