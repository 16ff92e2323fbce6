using Common.Players;
using UnityEngine;

namespace Assets.Edit.Scripts
{
    /// <summary>
    /// A hero card of the team editing screen: the hero's small card and the army it leads.
    /// </summary>
    public class EditHeroCard : MonoBehaviour
    {
        public GameObject CardContainer;

        public PlayerBase Player { get; private set; }
        public PlayerNewArmy Army { get; private set; }

        public static EditHeroCard AddCardObj(GameObject container, PlayerBase player, PlayerNewArmy army)
        {
            var prefab = Resources.Load("prefabs/Edit/EditHeroCard", typeof(GameObject)) as GameObject;
            var card = container.ExAddChild(prefab).GetComponent<EditHeroCard>();
            card.Player = player;
            card.Army = army;
            player.AddSmallCardObj(card.CardContainer);
            return card;
        }
    }
}
