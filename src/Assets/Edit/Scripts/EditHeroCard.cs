using UnityEngine;

namespace Assets.Edit.Scripts
{
    /// <summary>
    /// A hero card of the team editing screen.
    /// </summary>
    public class EditHeroCard : MonoBehaviour
    {
    }
}
