/// <summary>
/// Top bar objects indexed zero to four, with TopBarReturnObj first.
/// </summary>
public enum TopBarObj
{
	TopBarReturnObj,
	TopBarGoldObj,
	TopBarMoneyObj,
	TopBarStaminaObj,
	TopBarLevelObj
}
