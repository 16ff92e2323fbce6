using UnityEngine;


public static class TransformExtension
{
    /// <summary>
    /// The component of the child at the given path, or null when the child or the component is
    /// missing.
    /// </summary>
    public static T ExBindComponent<T>(this Transform target, string child) where T : Component
    {
        var found = target.Find(child);
        return found == null ? null : found.GetComponent<T>();
    }
}
