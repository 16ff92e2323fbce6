/*
 * Each struct carries one change to an object's Update methods: AddBufs and RemoveBufs hold whole
 * lists of buffers, Attribute and Model hold the new attribute or the called model, Type holds how
 * a removal runs, and the empty structs carry no data.
 */
using System.Collections.Generic;

namespace Battle.Data
{
	/// <summary>
	/// What BlockUpdate hands to an object's Update... methods.
	/// </summary>
	public struct UpdateAddHpStruct
	{
	}

	public struct UpdateAddGasStruct
	{
	}

	public struct UpdateAddCdStruct
	{
	}

	public struct UpdateBufferStruct
	{
		public List<BDBaseBuffer> AddBufs;
	}

	public struct UpdateChangeAttributeStruct
	{
		public PlayerAttribute Attribute;
	}

	public struct UpdateFloorStruct
	{
		public BDMapFloorObj FloorObj;
	}

	public struct UpdateAddBuildingStruct
	{
	}

	public struct UpdateRemoveBufferStruct
	{
		public List<BDBaseBuffer> RemoveBufs;
	}

	public struct UpdateRemoveStruct
	{
		public BDRemoveResult.RemoveType Type;
	}

	public struct UpdateResetStruct
	{
	}

	public struct UpdateCallStruct
	{
		public BDModel Model;
		public PlayerAttribute Attribute;
	}

	public struct UpdateExchangeStruct
	{
	}

	public struct UpdateMapMoveStruct
	{
	}
}
