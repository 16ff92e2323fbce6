using System;
using UnityEngine;
using UnityEngine.UI;

namespace Common.Players
{
    /// <summary>
    /// The small card view: the card art and level of one player; a tap (the view's button) calls the
    /// click event.
    /// </summary>
    public class PlayerSmallCardV2 : MonoBehaviour
    {
        public Image ImgCard;
        public Text TxLevel;
        public Animator CardEffect;
        private Action _clickEvent;
        private Action _longPressDownEvent;

        public void ResetUI(PlayerBase player, object[] param = null)
        {
            ImgCard.ExSetSprite(Resources.Load<Sprite>("Textures/Card/Small/" + player.CardId), false);
            TxLevel.text = "Lv." + player.Level;
        }

        public void ResetClickEvent(Action action)
        {
            _clickEvent = action;
        }

        public void ResetLongPressDownEvent(Action action)
        {
            _longPressDownEvent = action;
        }

        /// <summary>
        /// Stops the card's effect animator.
        /// </summary>
        public void ClearCardEffect()
        {
            if (CardEffect) CardEffect.enabled = false;
        }

        public void OnClick()
        {
            if (_clickEvent != null) _clickEvent();
        }
    }
}
