/*
 * Keeps a 1-based page number and page count shown as "n/total", and turns the previous and next
 * buttons into page changes within that range, reporting each through onPageChanged.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Cyrevio.UI
{
    /// <summary>
    /// Page n of TotalPage with previous / next buttons; a button that changes the page sends
    /// onPageChanged with { page }.
    /// </summary>
    public class CommonPageSelector : MonoBehaviour
    {
        [Serializable]
        public class PageEvent : UnityEvent<object[]>
        {
        }

        public Text PageTxt;
        public PageEvent onPageChanged = new PageEvent();
        private int _currentPage = 1;
        private int _totalPage = 1;

        public int CurrentPage
        {
            get { return _currentPage; }
            // Setting the page or the total directly only redraws the text: there is no range
            // check and no event.
            set { _currentPage = value; updateText(); }
        }

        public int TotalPage
        {
            get { return _totalPage; }
            set { _totalPage = value; updateText(); }
        }

        void updateText()
        {
            PageTxt.text = _currentPage + "/" + _totalPage;
        }

        public void OnClickPrev()
        {
            changePage(_currentPage - 1);
        }

        public void OnClickNext()
        {
            changePage(_currentPage + 1);
        }

        void changePage(int page)
        {
            // Example: on page 1 of 3, Prev asks for 0 and is ignored; Next on page 3 asks for 4
            // and is ignored.
            if (page < 1 || page > _totalPage)
            {
                return;
            }
            CurrentPage = page;
            onPageChanged.Invoke(new object[] { page });
        }
    }
}
