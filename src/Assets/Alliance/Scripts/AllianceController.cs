using UnityEngine;
using Assets.Alliance.Scripts.Enums;

namespace Assets.Alliance.Scripts
{
	public static class AllianceController
	{
		/// <summary>
		/// Closes the alliance stage on the canvas and opens the one that InAllianceType names;
		/// of the stages, only RANK is in this part of the game, the others leave the canvas empty.
		/// </summary>
		public static void UpdateStage()
		{
			var canvas = MainControl.NowCanvas;
			foreach( var ui in canvas.GetComponentsInChildren<AllianceRankUI>(true) )
			{
				Object.Destroy( ui.gameObject );
			}
			switch( AllianceConfig.ThisUIData.InAllianceType )
			{
			case InUIType.RANK:		AllianceRankUI.addObject( canvas );		break;
			}
		}
	}
}
