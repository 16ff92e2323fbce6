/*
 * A component whose Start and Update hooks are both empty.
 */
using UnityEngine;
using Common.Platform;

public class PlatformLogin : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }
}
