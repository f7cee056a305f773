// Stand-in for the NGUI plug-in (UICamera): the UI event camera. No input device is read: a touch or
// click is sent to an object by Notify(go, "OnClick", null), which calls the object's OnClick methods
// (UIEventListener, UIButton, UIToggle, a screen's own) by Unity's SendMessage, as NGUI does. A touch (the
// host's press and drag) goes down, moves and comes up through Press, Drag and Release, which keep currentTouch
// and send its events as NGUI's UICamera does.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
    public class MouseOrTouch
    {
        public Vector2 pos;
        public Vector2 lastPos;
        public Vector2 delta;
        public Vector2 totalDelta;
        public Camera pressedCam;
        public GameObject last;
        public GameObject current;
        public GameObject pressed;
        public GameObject dragged;
        public float clickTime = 0f;
        public bool touchBegan = true;
        public bool pressStarted = false;
        public bool dragStarted = false;
    }

    public static List<UICamera> list = new List<UICamera>();

    public static Camera currentCamera = null;
    public static MouseOrTouch currentTouch = null;
    public static int currentTouchID = -100;
    public static GameObject hoveredObject;
    public static RaycastHit lastHit;
    public static Vector2 lastTouchPosition = Vector2.zero;
    public static GameObject genericEventHandler;

    static GameObject mSelected;
    static bool mNotifying = false;

    Camera mCam;

    public Camera cachedCamera
    {
        get
        {
            if (mCam == null) mCam = GetComponent<Camera>();
            return mCam;
        }
    }

    public static UICamera eventHandler
    {
        get
        {
            for (int i = 0; i < list.Count; ++i)
            {
                UICamera cam = list[i];
                if (cam == null || !cam.enabled || !NGUITools.GetActive(cam.gameObject)) continue;
                return cam;
            }
            return null;
        }
    }

    public static Camera mainCamera
    {
        get
        {
            UICamera mouse = eventHandler;
            return (mouse != null) ? mouse.cachedCamera : null;
        }
    }

    public static GameObject selectedObject
    {
        get { return mSelected; }
        set
        {
            if (mSelected == value) return;
            if (mSelected != null) Notify(mSelected, "OnSelect", false);
            mSelected = value;
            if (mSelected != null) Notify(mSelected, "OnSelect", true);
        }
    }

    public static void Notify(GameObject go, string funcName, object obj)
    {
        if (mNotifying) return;
        mNotifying = true;
        try
        {
            if (NGUITools.GetActive(go))
            {
                go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
                if (genericEventHandler != null && genericEventHandler != go)
                {
                    genericEventHandler.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
                }
            }
        }
        finally
        {
            mNotifying = false;
        }
    }

    // The touch goes down on the object: it is under the finger, pressed and dragged.
    public static void Press(GameObject go)
    {
        currentTouchID = 0;
        currentTouch = new MouseOrTouch();
        hoveredObject = currentTouch.current = currentTouch.pressed = currentTouch.dragged = go;
        Notify(go, "OnPress", true);
    }

    // The touch moves by the delta in pixels: the drag starts on its first move, then goes to the touch's dragged object.
    public static void Drag(Vector2 delta)
    {
        currentTouch.delta = delta;
        currentTouch.pos += delta;
        currentTouch.totalDelta += delta;
        if (!currentTouch.dragStarted)
        {
            currentTouch.dragStarted = true;
            Notify(currentTouch.dragged, "OnDragStart", null);
        }
        Notify(currentTouch.dragged, "OnDrag", delta);
    }

    // The touch comes up over the object under the finger (null: nothing is), which a drag is dropped on.
    public static void Release(GameObject go)
    {
        hoveredObject = currentTouch.current = go;
        if (currentTouch.dragStarted) Notify(currentTouch.dragged, "OnDragEnd", null);
        Notify(currentTouch.pressed, "OnPress", false);
        if (currentTouch.dragStarted) Notify(go, "OnDrop", currentTouch.dragged);
        currentTouch = null;
        currentTouchID = -100;
    }

    void Awake()
    {
        list.Add(this);
        if (currentCamera == null) currentCamera = cachedCamera;
    }

    void OnDestroy()
    {
        list.Remove(this);
        if (currentCamera == mCam) currentCamera = null;
    }
}
