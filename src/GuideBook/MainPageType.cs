namespace GuideBook
{
    /// <summary>
    /// Main tabs of the guide book; the value minus one indexes GuideBookController.MainPageTabBtn.
    /// </summary>
    public enum MainPageType
    {
        NONE = 0,
        BATTLE,
        EDIT_TEAM,
        CITY,
        WORLD,
        FIGHT,
        ALLIANCE
    }
}
