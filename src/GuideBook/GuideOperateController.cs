/*
 * Exposes a single RawImage field, RImg, and has no behavior.
 */
using Cyrevio.UI;
using Common.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace GuideBook
{
    public class GuideOperateController : MonoBehaviour
    {
        public RawImage RImg;
    }
}
