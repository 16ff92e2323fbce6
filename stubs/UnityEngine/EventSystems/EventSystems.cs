// Stand-in for UnityEngine.EventSystems: a tap reaches a component through IPointerClickHandler.
namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }
}
