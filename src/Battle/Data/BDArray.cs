/*
 * Represents one group of board positions handled together, such as a cleared set. It stores the
 * position indexes, the order ids of the heroes standing there and the cleared attribute.
 * ComboPlus and LineCount start at 0 and are set later by callers. Board objects are looked up
 * through the shared BattleDataV2 singleton's Map, using these indexes.
 */
using System.Collections.Generic;
using System.Linq;

namespace Battle.Data {

	public class BDArray {

		public BDArray(List<int> indexs, List<int> herosOrderId, PlayerAttribute attribute) {
			this.Indexs = indexs;
			this.HerosOrderId = herosOrderId;
			this.Attribute = attribute;
			this.ComboPlus = 0;
			this.LineCount = 0;
		}

		public BattleDataV2 BData {
			get { return BattleDataV2.Instance ; }
		}

		/// <summary>
		/// 位置索引
		/// </summary>
		public List<int> Indexs { get; private set; }

		/// <summary>
		/// 取得位置索引的複本
		/// </summary>
		public List<int> GetAllIndex() {
			// A new list is returned, so callers can change it without touching Indexs.
			return new List<int>(Indexs);
		}

		/// <summary>
		/// 目前此區塊 英雄 所站的位置
		/// </summary>
		public List<int> HerosOrderId { get; private set; }

		/// <summary>
		/// 消除的屬性類型
		/// </summary>
		public PlayerAttribute Attribute { get; private set; }

		/// <summary>
		/// 結算前的連鎖次數
		/// </summary>
		public int ComboPlus { get; set; }
		/// <summary>
		/// 結算前的這個"線"的序號 (直線算法時候才使用)
		/// </summary>
		public int LineCount { get; set; }

		public int Count {
			get {
				// Reports 0 rather than throwing when no index list is held.
				if (Indexs != null)
					return Indexs.Count;
				else
					return 0;
			}
		}

		/// <summary>
		/// 是否能被哪些人能夠攻擊
		/// </summary>
		/// <param name="ignoreHeros">無法攻擊的位置</param>
		public bool CanAction(IList<int> ignoreHeros) {
			// Returns true on the first hero not in ignoreHeros. For example, heroes [1,3] with
			// ignore [1] gives true, while ignore [1,3] gives false. An empty hero list always
			// gives false.
			for (int i = 0; i < HerosOrderId.Count; i++) {
				if (!ignoreHeros.Contains(HerosOrderId[i])) {
					return true;
				}
			}
			return false;
		}

		public List<T> GetAllObjs<T>() where T : IBDActionObj {
			return BData.Map.GetBlockObjs<T>(Indexs);
		}
		/// <summary>
		/// 加總此區塊所有物件的能力值
		/// </summary>
		public int GetAbility(PlayerAbility ability, BDConditionParam param = null) {
			// Asks the map for every IBDActionObj at Indexs and adds up each one's value for the
			// ability. The param is passed to each object unchanged.
			int sum = 0;
			var objs = this.GetAllObjs<IBDActionObj>();
			foreach (IBDActionObj obj in objs) {
				sum += obj.GetAbility(ability, param);
			}
			return sum;
		}

		public override string ToString() {

			string indexs = "[";
			int i;
			for (i = 0; i < this.Indexs.Count; i++) {
				indexs += Indexs[i] + " ";
			}
			indexs += "]";
			string heros = "[";
			for (int j = 0; j < this.HerosOrderId.Count; j++) {
				heros += HerosOrderId[j] + " ";
			}
			heros += "]";
			return string.Format("位置: {0}\n英雄: {1}\n屬性: {2}", indexs, heros, Attribute);
		}
	}
}
