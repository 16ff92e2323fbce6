/*
 * Fills the material slots on wake. The items of consumable 10001 go into MaterialObjs in order,
 * each label showing its item count over itself, and the remaining slots are cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Common.Resource;
using UnityEngine.UI;

namespace GuideBook.ContextPage
{
    public class GBContextPageEvolution02 : MonoBehaviour
    {
        public EvoMaterialItemObj[] MaterialObjs;
        private void Awake()
        {
            List<IResourceItem> list = new List<IResourceItem>();

            var evoMaterial = PBResource.GetResoureItemsFromConsumable(10001);
            int resourceCount = evoMaterial.Length;

            for (int i = 0; i < MaterialObjs.Length; i++)
            {
                // With 4 items and 6 slots, slots 0 to 3 are filled and slots 4 and 5 are cleared.
                // Items beyond the slot count are not shown.
                if (i < resourceCount)
                {
                    var item = evoMaterial[i];
                    MaterialObjs[i].InitialItemInfo(item, 5);
                    Text tx = MaterialObjs[i].GetComponentInChildren<Text>();
                    tx.text = string.Format("{0}/{1}", item.Count, item.Count);
                }
                else
                    MaterialObjs[i].Clear();
            }
        }
    }
}
