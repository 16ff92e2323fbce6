/// <summary>
/// Resource bag categories numbered 1 to 7, so zero matches none.
/// </summary>
public enum ResourceBagType
{
	SOUL = 1,
	OFFICE,
	CLIP,
	BOOK,
	ENHANCE,
	BUILDING,
	OTHER
}
