using Common.Resource;

namespace Engine.Resource
{
    public static class ResourceManager
    {
        /// <summary>
        /// Reads a resource as the server sends it: [type, count], or [type, [id, count]] for a
        /// resource with an item id.
        /// </summary>
        public static IResourceItem GetResoureItemFromServer(Json json)
        {
            var type = (ResourceItemType)(int)json[0];
            if (json[1].IsArray)
                return PBResource.GetResoureItemFromPackage(type, (int)json[1][0], (int)json[1][1]);
            return PBResource.GetResoureItemFromPackage(type, 0, (int)json[1]);
        }
    }
}
