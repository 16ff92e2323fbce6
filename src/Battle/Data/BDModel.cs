using System.Collections.Generic;

namespace Battle.Data
{
	/// <summary>
	/// A unit's model: its name, class, kind, order on the team, abilities and the buffers it
	/// brings onto the map.
	/// </summary>
	public class BDModel
	{
		public BDModel()
		{
			this.DefaultBuffers = new List<DefaultBuffer>();
			this.Abilities = new Dictionary<PlayerAbility, int>();
			this.Percents = new Dictionary<PlayerAbilityRate, int>();
		}

		public string Name { get; set; }
		public PlayerSep Sep { get; set; }
		public PlayerKind Kind { get; set; }
		public int OId { get; set; }
		public int OrderId { get; set; }
		/// <summary>
		/// DefS id of the unit's skill; 0 or less means none.
		/// </summary>
		public int SkillId { get; set; }
		public List<DefaultBuffer> DefaultBuffers { get; private set; }
		public Dictionary<PlayerAbility, int> Abilities { get; private set; }
		public Dictionary<PlayerAbilityRate, int> Percents { get; private set; }

		public class DefaultBuffer
		{
			public int BufferId { get; set; }
			public int LifeTime { get; set; }
		}
	}

	public class BDArmy : BDModel
	{
		public BDArmy()
		{
			this.Kind = PlayerKind.ARMY;
		}
	}

	public class BDHero : BDModel
	{
		public BDHero()
		{
			this.Kind = PlayerKind.HERO;
		}

		public int Gas { get; set; }
		public int MvpRate { get; set; }

		public int MaxGas
		{
			get
			{
				int gas;
				this.Abilities.TryGetValue(PlayerAbility.MaxGas, out gas);
				return gas;
			}
		}

		/// <summary>
		/// Gas stays within 0..MaxGas.
		/// </summary>
		public void OnAddGas(int num)
		{
			this.Gas = System.Math.Max(0, System.Math.Min(this.MaxGas, this.Gas + num));
		}
	}
}
