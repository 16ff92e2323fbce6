/*
 * Holds the map objects on one board position, keyed by concrete runtime type, so a block holds at
 * most one object of each type. Adding a second object of the same type throws. Lookups and
 * removals by type return null when that type is absent. RemoveAllMapObj destroys every object
 * before clearing the block.
 */
using System;
using System.Collections.Generic;
using UniLinq;

namespace Battle.Data {
    public abstract class BDBlock {

		protected Dictionary<Type, BDMapBaseObj> _objs;

		public BDBlock() {
			_objs = new Dictionary<Type, BDMapBaseObj>();
		}

		public BattleDataV2 BData { get { return BattleDataV2.Instance; } }

		public int ObjCount() {
			return _objs.Count;
		}

		public List<BDMapBaseObj> GetAllObjs() {
			return _objs.Values.ToList();
		}

		public void AddObjs(List<BDMapBaseObj> objs){
			for (int i = 0, max = objs.Count; i < max; i++) {
				AddObj(objs[i]);
			}
		}

		public virtual void AddObj(BDMapBaseObj obj) {
			// Null objects are ignored rather than stored.
			if (obj == null) { return; }
			// The key is the object's actual type, so GetMapObj<T> only finds it when T is that
			// exact type, not a base type.
			Type t = obj.GetType();
			if (!_objs.ContainsKey(t)) {
				_objs.Add(t, obj);
			} else {
				throw new NotSupportedException("這個位置已經有物件 : " + t.ToString());
            }
		}

		public T RemoveMapObj<T>() where T : BDMapBaseObj {
			Type t = typeof(T);
			// Casting a missing (null) result to the reference type T yields null rather than
			// throwing.
			return (T)RemoveMapObj(t);
		}
		public BDMapBaseObj RemoveMapObj(Type type){
			BDMapBaseObj obj = GetMapObj(type);
			if (obj != null) {
				// Removing a single object does not call OnDestroy, unlike RemoveAllMapObj.
				_objs.Remove(type);
				return obj;
			}
			return null;
		}

		public void RemoveAllMapObj() {
			// Each object gets OnDestroy before the dictionary is cleared.
			foreach (var kvp in _objs) {
				kvp.Value.OnDestroy();
			}
			_objs.Clear();
		}

		public T GetMapObj<T>() where T : BDMapBaseObj {
            Type t = typeof(T);
            return (T)GetMapObj(t);
		}
		public BDMapBaseObj GetMapObj(Type type){
			if (_objs.ContainsKey(type)){
				return _objs[type];
			}
			return null;
		}

		public override string ToString() {
			string str = string.Empty;
			foreach (var kvp in _objs) {
				str += kvp.Value.ToString() + " ";
			}
			return str;
		}
	}
}
