/*
 * Converts a RectTransform's anchoredPosition and sizeDelta to and from Left/Top/Right/Bottom
 * values held in AnchorPosition, so a layout can be stored as data and applied again later.
 */
using UnityEngine;


public struct AnchorPosition
{
    public float Left;
    public float Top;
    public float Right;
    public float Bottom;

    public AnchorPosition(float left, float top, float right, float bottom)
    {
        Left = left;
        Top = top;
        Right = right;
        Bottom = bottom;
    }
}


public static class RectTransformExtension
{
    // 앵커링된 좌표는 아래의 값을 사용할 수 없어서 데이터로 저장해서 사용해야 하는 경우가 있다.
    public static AnchorPosition ExGetAnchorPosition(this RectTransform trans)
    {
        var anchoredPos = trans.anchoredPosition;
        var sizeDelta = trans.sizeDelta;
        // Example: anchoredPosition (10,-20) and sizeDelta (-30,-40) give Left 10, Top 20, Right
        // -(-30+10)=20, Bottom -20-(-40)=20.
        return new AnchorPosition(anchoredPos.x, -anchoredPos.y, -(sizeDelta.x + anchoredPos.x), anchoredPos.y - sizeDelta.y);
    }

    public static void ExSetAnchorPosition(this RectTransform trans, AnchorPosition pos)
    {
        var anchoredPos = new Vector2(pos.Left, -pos.Top);
        // This inverts ExGetAnchorPosition: Left 10, Top 20, Right 20, Bottom 20 give back
        // sizeDelta (-30,-40) and anchoredPosition (10,-20).
        var sizeDelta = new Vector2(-pos.Left - pos.Right, -pos.Top - pos.Bottom);

        trans.anchoredPosition = anchoredPos;
        trans.sizeDelta = sizeDelta;
    }
}
