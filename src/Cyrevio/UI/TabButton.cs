using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace Cyrevio.UI
{
    /// <summary>
    /// A tab that stays on or off. A tap turns it on, or toggles it when it has no Group; tabs of
    /// one nonzero Group under the same parent are on one at a time.
    /// </summary>
    public class TabButton : MonoBehaviour, IPointerClickHandler
    {
        [Serializable]
        public class TabEvent : UnityEvent<TabButton>
        {
        }

        [Serializable]
        public class ValueEvent : UnityEvent<bool>
        {
        }

        public int Group;
        [SerializeField] bool _isOn;
        /// <summary> Raised on every change of IsOn. </summary>
        public ValueEvent onValueChanged = new ValueEvent();
        /// <summary> Raised when IsOn turns on. </summary>
        public TabEvent onSelect = new TabEvent();

        public bool IsOn
        {
            get { return _isOn; }
            set
            {
                if (_isOn == value)
                {
                    return;
                }
                IsOnWithoutDispatchEvent = value;
                onValueChanged.Invoke(value);
                if (value)
                {
                    onSelect.Invoke(this);
                }
            }
        }

        public bool IsOnWithoutDispatchEvent
        {
            set
            {
                _isOn = value;
                if (value && Group != 0 && transform.parent != null)
                {
                    foreach (Transform sibling in transform.parent)
                    {
                        var other = sibling.GetComponent<TabButton>();
                        if (other != null && other != this && other.Group == Group)
                        {
                            other._isOn = false;
                        }
                    }
                }
            }
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            IsOn = Group != 0 || !_isOn;
        }
    }
}
