/*
 * Builds one sample hero card on wake. It passes a PlayerBase made from PlayerConfigId and a
 * PlayerNewArmy made from ArmyConfigId to EditHeroCard.AddCardObj, with Container as the parent.
 */
using UnityEngine;
using Common.Players;
using Common.Resource;
using Assets.Edit.Scripts;

namespace GuideBook.ContextPage
{
    public class GBContextPageEditTeam02 : MonoBehaviour
    {
        public GameObject Container;
        public int PlayerConfigId;
        public int ArmyConfigId;

        private EditHeroCard EditObj;

        void Awake()
        {
            // Builds the card only when none has been created yet.
            if (EditObj == null)
            { 
                var playerDB = new PlayerBase(PlayerConfigId, 2, 1, 1);
                var playerArmy = new PlayerNewArmy(ArmyConfigId);                
                EditObj = EditHeroCard.AddCardObj(Container, playerDB, playerArmy);
            }
        }        
    }
}
