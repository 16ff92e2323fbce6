/*
 * An empty MonoBehaviour component with no fields, methods or behaviour.
 */
using DG.Tweening;
using UnityEngine;

public class LoadingController : MonoBehaviour
{
}
