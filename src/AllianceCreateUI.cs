/*
 * Adds the alliance creation screen under the given parent, returning null when its prefab does
 * not load.
 */
using UnityEngine;

public class AllianceCreateUI : MonoBehaviour
{
	public static GameObject addObject(GameObject parent)
	{
		var r = Resources.Load( "Alliance/Prefab/AllianceCreateUI" , typeof( GameObject ) ) as GameObject;
		if( r == null )
		{
			return null;
		}
		return parent.ExAddChild( r );
	}
}
