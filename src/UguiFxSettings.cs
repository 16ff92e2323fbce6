/*
 * Stores named effects, each a component type name, material and animator controller.
 */
using System.Collections.Generic;
using UnityEngine;

public class UguiFxSettings : ScriptableObject
{
    [System.Serializable]
    public class FxObject
    {
        public string name;
        public string script;
        public Material material;
        public RuntimeAnimatorController animator;
    }

    public List<FxObject> FxList = new List<FxObject>();

    public static UguiFxSettings Instance
    {
        get
        {
            // Loads on every access; null if no Resources asset has this class name.
            return Resources.Load<UguiFxSettings>(typeof(UguiFxSettings).Name);
        }
    }

}
