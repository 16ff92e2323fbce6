using UnityEngine.UI;

namespace Cyrevio.UI
{
    public class ButtonEx2 : Button
    {
    }
}
