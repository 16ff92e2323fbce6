/// <summary>
/// Weapon events: CLIKC is zero and CANCEL is one.
/// </summary>
public enum WeaponsEventType
{
	CLIKC,
	CANCEL
}
