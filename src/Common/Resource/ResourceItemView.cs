using UnityEngine;
using UnityEngine.UI;

namespace Common.Resource
{
    /// <summary>
    /// The icon / card / tip view of a resource item: its name, count and description.
    /// </summary>
    public class ResourceItemView : MonoBehaviour
    {
        public Text Name;
        public Text Count;
        public Text Msg;

        /// <summary>
        /// Puts the view at path under parent, showing item.
        /// </summary>
        public static GameObject Add(GameObject parent, string path, IResourceItem item)
        {
            GameObject go = parent.ExAddChild(Resources.Load<GameObject>(path));
            go.GetComponent<ResourceItemView>().SetItem(item);
            return go;
        }

        public void SetItem(IResourceItem item)
        {
            if (Name != null)
                Name.text = item.ResourceName;
            if (Count != null)
                Count.text = item.Count.ToString();
            if (Msg != null)
                Msg.text = item.UsingDescriptionMsg;
        }
    }
}
