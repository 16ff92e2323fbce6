/// <summary>
/// 登入協議頁面
/// </summary>
public class UIRequest_LoginClausePanel : UIRequest
{
    public UIRequest_LoginClausePanel( string strTitle, string strContent )
    {
        // Packs the title and the content, in that order, as the data to show.
        ShowData = new object[] { strTitle, strContent };
        IsAgree = false;
    }

    /// <summary>
    /// Fixed path for the login clause panel.
    /// </summary>
    public override string Path { get { return "Login/UI/LoginClausePanel"; } }

    /// <summary>
    /// Starts false on each new request.
    /// </summary>
    public bool IsAgree { get; set; }
}
