/*
 * Holds a unit's battle state around its BDModel. Hp starts at the model's Hp ability, and
 * abilities and percents are read from the model, with 0 for a missing key. Skills come from the
 * DefS table row named by SkillId. Actives holds the skill's actives, and InsertReadyPassiveGroup
 * copies those with the chosen timings into ReadyPassives.
 */
using System.Collections.Generic;
using Common.Settings;

namespace Battle.Data
{
	/// <summary>
	/// A unit in battle: its model, Hp, buffers and skills.
	/// </summary>
	public class BDPlayerObj
	{
		public BDPlayerObj(BDModel modelData)
		{
			// BDModel must be set before the GetAbility call below, because that call reads the
			// model's Abilities.
			this.BDModel = modelData;
			this.Buffer = new BDBuffers();
			this.Actives = new List<BDActive>();
			this.ReadyPassives = new List<BDActive>();
			this.MaxHp = this.GetAbility(PlayerAbility.Hp);
			this.Hp = this.MaxHp;
		}

		public BattleDataV2 BData
		{
			get { return BattleDataV2.Instance; }
		}

		public BDModel BDModel { get; private set; }
		public BDBuffers Buffer { get; private set; }
		public int Hp { get; set; }
		public int MaxHp { get; set; }
		public List<BDActive> Actives { get; private set; }
		/// <summary>
		/// Actives waiting to fire, queued by InsertReadyPassiveGroup.
		/// </summary>
		public List<BDActive> ReadyPassives { get; private set; }

		public int GetAbility(PlayerAbility ability, BDConditionParam param = null)
		{
			int value;
			this.BDModel.Abilities.TryGetValue(ability, out value);
			return value;
		}

		public int GetPercent(PlayerAbilityRate type, BDConditionParam param = null)
		{
			int value;
			this.BDModel.Percents.TryGetValue(type, out value);
			return value;
		}

		public void SetSkill(IBDActionObj self)
		{
			// With SkillId 0 or less, Actives is left as it was, which is empty after
			// construction.
			if (this.BDModel.SkillId > 0)
			{
				this.Actives = BDActive.GetOpenSkills(self, PBSettingsV3.Skill.DefS[this.BDModel.SkillId].GetStructs(), false);
			}
		}

		public void InsertReadyPassiveGroup(List<TimingType> timingTypes, BDConditionParam param = null)
		{
			foreach (var active in this.Actives)
			{
				// Matches are appended in Actives order, so calling twice for the same timing
				// queues an active twice.
				if (timingTypes.Contains(active.Timing))
					this.ReadyPassives.Add(active);
			}
		}

		public void OnDirectRemoveBuffer(BDBaseBuffer buffer)
		{
			// Removes the buffer from Buffer at once, without going through BlockUpdate.
			this.Buffer.RemoveBuffers(new List<BDBaseBuffer> { buffer });
		}

		/// <summary>
		/// Clears buffers and queued passives; Actives are kept.
		/// </summary>
		public virtual void OnDestroy()
		{
			this.Buffer.Clear();
			this.ReadyPassives.Clear();
		}
	}

	public class BDHeroObj : BDPlayerObj
	{
		public BDHeroObj(BDHero modelData)
			: base(modelData)
		{
		}

		public BDHero BDHero
		{
			// The cast holds because the constructor takes only a BDHero.
			get { return (BDHero)this.BDModel; }
		}

		public int Gas
		{
			get { return this.BDHero.Gas; }
		}

		public int MaxGas
		{
			get { return this.BDHero.MaxGas; }
		}
	}

	/// <summary>
	/// A building put on a cell.
	/// </summary>
	public sealed class BDBuildingObj : BDMapBaseObj
	{
	}

	/// <summary>
	/// Carried through the ability and passive calls; holds nothing yet.
	/// </summary>
	public class BDConditionParam
	{
	}

	public class BDRemoveResult
	{
		public enum RemoveType
		{
			Nil,
			All,
			OnlyPlayer
		}
	}
}
