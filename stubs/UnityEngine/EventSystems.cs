// Stand-in for the engine's UnityEngine.EventSystems: the event system, pointer event data and pointer handlers.
namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
    }

    public class PointerEventData
    {
        public enum InputButton
        {
            Left = 0,
            Right = 1,
            Middle = 2
        }

        /// <summary>
        /// The event system argument is ignored in this stub; Unity's event data keeps it.
        /// </summary>
        public PointerEventData(EventSystem eventSystem)
        {
        }

        public InputButton button { get; set; }

        public Vector2 position { get; set; }
    }

    public interface IPointerEnterHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }

    public interface IPointerExitHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }
}
