/*
 * An NGUI drag-and-drop handler for the super compound window. When a drag starts on a left or
 * right cell that holds data, it does not move that cell. Instead it spawns a clone prefab under
 * the window's "dragview" node, copies the cell's data onto it, and hands the current touch to the
 * clone. The clone follows drag deltas until release. On release it publishes an equip or unequip
 * event based on the surface it lands on, then destroys itself. `opType` is set on the source and
 * copied to the clone, and it decides which release rule applies.
 */
using System;
using MitaTec;
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/Drag and Drop Item")]
public class UIDragDropForSuperCompound : MonoBehaviour
{
    /// <summary>
    /// Only the chosen restriction is checked in `OnDragStart`. The default, `PressAndHold`, gates
    /// a drag by press duration rather than direction.
    /// </summary>
    public enum Restriction
    {
        None,
        Horizontal,
        Vertical,
        PressAndHold
    }
    public enum OpretionType
    {
        T_Equip,  //从右边拿道具放到左边，需要生成cloneitem1
        T_UnEquip, //从左边拿道具放到右边，需要生成cloneitem2
    }
    public bool cloneOnDrag = false;
    public Restriction restriction = Restriction.PressAndHold;

    //转换节点
    protected Transform mTrans;
    //拖动节点的父节点
    protected Transform mParent;
    protected Collider mCollider;
    protected UIRoot mRoot;
    protected UIGrid mGrid;
    protected UITable mTable;
    /// <summary>
    /// `int.MinValue` means no drag is in progress. `OnDragStart` proceeds only in that state. The
    /// clone stores its own touch id, so only that touch moves or releases it.
    /// </summary>
    protected int mTouchID = int.MinValue;
    protected float mPressTime = 0f;
    protected UIDragScrollView mDragScrollView;
    public GameObject clone;
    public OpretionType opType;


    // Use this for initialization
    protected virtual void Start()
    {
        try
        {
            mTrans = transform;
            mCollider = collider;
            mDragScrollView = GetComponent<UIDragScrollView>();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }

    }
    //点击道具时触发，记录按下时的时间；
    void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            // The press time is recorded so `OnDragStart` can measure the hold under
            // `PressAndHold`.
            mPressTime = RealTime.time;
        }
    }

    //在道具上拖动触发
    void OnDragStart()
    {
        if (!enabled || mTouchID != int.MinValue) return;
        //纵横方向移动需要达到一定限制
        if (restriction != Restriction.None)
        {
            if (restriction == Restriction.Horizontal)
            {
                Vector2 totalDelta = UICamera.currentTouch.totalDelta;
                // A horizontal drag is refused when vertical movement dominates the accumulated
                // delta. The vertical case below mirrors this.
                if (Mathf.Abs(totalDelta.x) < Mathf.Abs(totalDelta.y)) return;
            }
            else if (restriction == Restriction.Vertical)
            {
                Vector2 totalDelta = UICamera.currentTouch.totalDelta;
                if (Mathf.Abs(totalDelta.x) > Mathf.Abs(totalDelta.y)) return;
            }
            else if (restriction == Restriction.PressAndHold)
            {
                // The hold threshold is 0.1 seconds. Example: with a press at 2.00, a drag at 2.05
                // is ignored and a drag at 2.15 proceeds.
                if (mPressTime + 0.1f > RealTime.time) return;
            }
        }

        //计算当前鼠标位置
        Vector3 screePos = new Vector3(UICamera.currentTouch.pos.x, UICamera.currentTouch.pos.y, 0);
        // Converting through the UI camera places the clone under the pointer in world space.
        Vector3 currentPos = UICamera.mainCamera.ScreenToWorldPoint(screePos);

        SuperCompoundCell cell = GetComponent<SuperCompoundCell>();
        SuperCompoundLeftCell leftCell = GetComponent<SuperCompoundLeftCell>();
        // A left cell is checked before a right cell. A cell with null `m_info` starts no drag,
        // and an object with neither component does nothing. A left drag loads `CloneItem1`; a
        // right drag loads `CloneItem2`.
        if (leftCell != null)
        {
            if (leftCell.m_info == null) return;
            opType = OpretionType.T_UnEquip;
            clone = ResourceSystem.GetSharedResource("UI/SuperCompound/CloneItem1") as GameObject;
            
        }
        else if (cell != null)
        {
            if (cell.m_info == null) return;
            opType = OpretionType.T_Equip;
            clone = ResourceSystem.GetSharedResource("UI/SuperCompound/CloneItem2") as GameObject;
        }
        else
        {
            return;
        }

        //统一拖动父节点 叫dragview
        GameObject obj = UIManager.Instance.GetWindowGoByName("SuperCompound");
        if (obj == null) return;
        Transform target = obj.transform.Find("dragview");

        //生成拖拽后的结果类型的CLONE
        clone = NGUITools.AddChild(target.gameObject, clone);

        //将clone的位置，它的本地旋转,放缩到目前的状态
        clone.transform.position = currentPos;
        clone.transform.localRotation = transform.localRotation;
        clone.transform.localScale = transform.localScale;

        UIButtonColor bc = clone.GetComponent<UIButtonColor>();
        if (bc != null) bc.defaultColor = GetComponent<UIButtonColor>().defaultColor;

        //强制执行事件OnPress(false)
        UICamera.Notify(UICamera.currentTouch.pressed, "OnPress", false);

        UICamera.currentTouch.pressed = clone;
        UICamera.currentTouch.dragged = clone;

        //将clone的父节点放到最前面，显示在最前面
        UIDragDropForSuperCompound dragdrop_super_compound = clone.GetComponent<UIDragDropForSuperCompound>();
        dragdrop_super_compound.opType = opType;
        if (opType == OpretionType.T_UnEquip)
        {
            SuperCompoundLeftCell left_cell = clone.GetComponent<SuperCompoundLeftCell>();
            left_cell.m_index = leftCell.m_index;
            left_cell.InitItem(leftCell.m_info);
            // A left source is emptied as soon as the drag begins, so its data lives only on the
            // clone. A right source keeps its data.
            leftCell.IsNullCell();
        }
        else if (opType == OpretionType.T_Equip)
        {
            SuperCompoundCell right_cell = clone.GetComponent<SuperCompoundCell>();
            right_cell.InitItem(cell.m_info);
        }
        // Unity has not yet run `Start` on a just-instantiated object. It is called here so
        // `mTrans` and `mCollider` are set before `OnDragDropStart` uses them.
        dragdrop_super_compound.Start();
        dragdrop_super_compound.OnDragDropStart();
    }

    //拖动道具时触发
    void OnDrag(Vector2 delta)
    {
        if (!enabled || mTouchID != UICamera.currentTouchID) return;
        // The screen delta is scaled by the root's `pixelSizeAdjustment` so movement matches UI
        // units.
        OnDragDropMove((Vector3)delta * mRoot.pixelSizeAdjustment);
    }

    //拖动结束时触发
    void OnDragEnd()
    {
        if (!enabled || mTouchID != UICamera.currentTouchID) return;
        // Notify the widget that the drag has finished
        OnDragDropRelease(UICamera.hoveredObject);
    }

    //拖动开始--父节点信息
    protected virtual void OnDragDropStart()
    {
        //禁止滑动条的拖动
        if (mDragScrollView != null)
            mDragScrollView.enabled = false;

        //拖动时取消碰撞器
        if (mCollider != null)
            mCollider.enabled = false;

        mTouchID = UICamera.currentTouchID;
        mParent = mTrans.parent;
        mRoot = NGUITools.FindInParents<UIRoot>(mParent);
        mGrid = NGUITools.FindInParents<UIGrid>(mParent);
        mTable = NGUITools.FindInParents<UITable>(mParent);

        // Without a `UIDragDropRoot`, the clone stays under "dragview".
        if (UIDragDropRoot.root != null)
            mTrans.parent = UIDragDropRoot.root;

        Vector3 pos = mTrans.localPosition;
        pos.z = 0f;
        mTrans.localPosition = pos;

        NGUITools.MarkParentAsChanged(gameObject);
        // Marking the old grid or table for repositioning lets it relayout after the dragged item
        // leaves it.
        if (mTable != null)
            mTable.repositionNow = true;

        if (mGrid != null)
            mGrid.repositionNow = true;
    }
    //拖动移动时位置信息
    protected virtual void OnDragDropMove(Vector3 delta)
    {
        mTrans.localPosition += delta;
    }

    //拖动结束时
    protected virtual void OnDragDropRelease(GameObject surface)
    {
        // In an unequip drag, dropping on a right cell equips that cell's data at the source
        // index, and dropping on a left cell equips the dragged data at that cell's index.
        // Dropping anywhere else unequips the source index. In an equip drag, only a drop on a
        // left cell publishes anything.
        SuperCompoundCell com_cell = surface != null ? surface.GetComponent<SuperCompoundCell>() : null;
        SuperCompoundLeftCell left_cell = surface != null ? surface.GetComponent<SuperCompoundLeftCell>() : null;
        if (opType == OpretionType.T_UnEquip)
        {
            SuperCompoundLeftCell super_left_cell = GetComponent<SuperCompoundLeftCell>();
            if (com_cell != null)
            {
                LogicForGfxThread.EventForGfx.Publish("equip_super_compound", "supercompound", super_left_cell.m_index, com_cell.m_info);
            }
            else
            {
                if (left_cell == null)
                {
                    LogicForGfxThread.EventForGfx.Publish("unequip_super_compound", "supercompound", super_left_cell.m_index);
                }
                else
                {
                    if (left_cell != null)
                        LogicForGfxThread.EventForGfx.Publish("equip_super_compound", "supercompound", left_cell.m_index, super_left_cell.m_info);
                }
            }
        }
        else if (opType == OpretionType.T_Equip)
        {
            SuperCompoundCell super_com_cell = GetComponent<SuperCompoundCell>();
            if (left_cell != null)
            {
                LogicForGfxThread.EventForGfx.Publish("equip_super_compound", "supercompound", left_cell.m_index, super_com_cell.m_info);
            }
        }
        // The clone is destroyed whatever the outcome.
        NGUITools.Destroy(gameObject);
    }
}
