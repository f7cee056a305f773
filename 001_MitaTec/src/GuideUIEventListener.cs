using UnityEngine;

/// <summary>
/// Attaching this script to any object will let you capture events such as clicks, drags, tooltips, and more.
/// You can then receive these events by specifying your own handler function.
/// </summary>
[AddComponentMenu("NGUI/Internal/Guide Event Listener")]
public class GuideUIEventListener : MonoBehaviour
{
    // Delegate functions that can be set by the event receiver
    public delegate void VoidDelegate(GameObject go);
    /// <summary>
    /// Every delegate receives the listener's own GameObject first, so one handler can serve
    /// several objects.
    /// </summary>
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void FloatDelegate(GameObject go, float delta);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);
    public delegate void ObjectDelegate(GameObject go, GameObject draggedObject);
    public delegate void KeyCodeDelegate(GameObject go, KeyCode key);

    // Generic parameter that can have its value set by the creator
    public object parameter;

    // Event receiver functions
    public VoidDelegate onSubmit;
    public VoidDelegate onClick;
    public VoidDelegate onDoubleClick;
    public BoolDelegate onHover;
    public BoolDelegate onPress;
    public BoolDelegate onSelect;
    public FloatDelegate onScroll;
    public VectorDelegate onDrag;
    public ObjectDelegate onDrop;
    public KeyCodeDelegate onKey;

    /// <summary>
    /// These methods are reached by NGUI's event messages to this object. A delegate left unset
    /// ignores its event.
    /// </summary>
    void OnSubmit() { if (onSubmit != null) onSubmit(gameObject); }
    void OnClick() { if (onClick != null) onClick(gameObject); }
    void OnDoubleClick() { if (onDoubleClick != null) onDoubleClick(gameObject); }
    void OnHover(bool isOver) { if (onHover != null) onHover(gameObject, isOver); }
    void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }
    void OnSelect(bool selected) { if (onSelect != null) onSelect(gameObject, selected); }
    void OnScroll(float delta) { if (onScroll != null) onScroll(gameObject, delta); }
    void OnDrag(Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); }
    /// <summary>
    /// The first argument is this object, and the second is the object dropped onto it.
    /// </summary>
    void OnDrop(GameObject go) { if (onDrop != null) onDrop(gameObject, go); }
    void OnKey(KeyCode key) { if (onKey != null) onKey(gameObject, key); }

    /// <summary>
    /// Get or add an event listener to the specified game object.
    /// </summary>

    static public GuideUIEventListener Get(GameObject go)
    {
        // An existing listener is reused, so all callers share one component per object. Assigning
        // a delegate with = replaces any handler set earlier.
        GuideUIEventListener listener = go.GetComponent<GuideUIEventListener>();
        if (listener == null) listener = go.AddComponent<GuideUIEventListener>();
        return listener;
    }
}
