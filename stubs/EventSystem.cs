// Stand-in for Unity's EventSystem: a touch is over the UI when it lies in uiMin to uiMax.
using System.Linq;

namespace UnityEngine.EventSystems;

public class EventSystem
{
    public static EventSystem current = new();
    public Vector2 uiMin;
    public Vector2 uiMax;

    public bool IsPointerOverGameObject(int pointerId) => Input.touches.Any(t => t.fingerId == pointerId && Vector2.Clamp(t.position, uiMin, uiMax) == t.position);
}
