/*
 * Holds a guide book target as a main tab, a sub page and a page number, with the page defaulting
 * to 1.
 */
namespace GuideBook
{
    public class GuideBookPointerData
    {
        public MainPageType MainPage;
        public SubPageType SubPage;
        public int PageNumber = 1;

        public GuideBookPointerData(MainPageType mainPage, SubPageType subPage, int pageNumber = 1)
        {
            MainPage = mainPage;
            SubPage = subPage;
            PageNumber = pageNumber;
        }
    }
}
