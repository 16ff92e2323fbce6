using Common.Players;
using Common.Data.PBDatas;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Common.Data;


/// <summary>
/// Holds no state or behaviour; Start and Update are empty.
/// </summary>
public class MinCard : MonoBehaviour
{


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
