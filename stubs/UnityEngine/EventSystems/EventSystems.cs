// Stand-in for UnityEngine.EventSystems: a tap reaches a component through IPointerClickHandler,
// the end of a drag through IEndDragHandler.
namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IEndDragHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }
}
