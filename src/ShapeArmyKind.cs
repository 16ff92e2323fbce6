/// <summary>
/// Shape army kinds, from Nil at zero to VirtualWeapon at four.
/// </summary>
public enum ShapeArmyKind
{
	Nil,
	Hero,
	Army,
	Weapon,
	VirtualWeapon
}
