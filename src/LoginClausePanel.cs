/*
 * Fills the title and body from the first two show arguments; OK sets the request's IsAgree to
 * true before closing, while Cancel closes and leaves it unchanged.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using HeavyDutyInspector;

public class LoginClausePanel : UIPanel
{
    [Comment("使用者條款標題", CommentType.Info, space = 0)]
    public Text TxRuleTitle;
    [Comment("使用者條款內文", CommentType.Info, space = 0)]
    public Text TxRuleContent;

    protected override IEnumerator ImplementReadyShow(params object[] showData)
    {
        // Needs at least two string arguments, or this throws.
        TxRuleTitle.text = ((string)showData[0]);
        TxRuleContent.text = ((string)showData[1]);

        yield break;
    }

    public void OnClick_OK()
    {
        ((UIRequest_LoginClausePanel)_request).IsAgree = true;
        Close();
    }

    public void OnClick_Cancel()
    {
        Close();
    }
}
