/*
 * The two shine targets for main menu buttons: daily task and guide mission.
 */
namespace Common.Data
{
    public enum MainMenuBtnShineType
    {
        DAILY_TASK,
        GUIDE_MISSION
    }
}
