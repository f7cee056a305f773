/*
 * Drag and drop for talent cards. Dragging a card whose parent has no UIGrid makes an unequip
 * clone, and dragging from a grid makes an equip clone; both are placed under the TalentCard
 * window's dragview. The clone takes over the touch and follows it. On release it destroys itself
 * and, depending on the drop target, publishes unequip, equip or exchange events to logic, or a
 * refresh event. CheckCanEquip forbids two equipped cards of the same talent type.
 */
using System;
using MitaTec;
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/Drag and Drop Item")]
public class UIDragDropForTalentCard : MonoBehaviour
{
	public enum Restriction
	{
		None,
		Horizontal,
		Vertical,
		PressAndHold
	}

	public enum TalentCardOpretionType
	{
		T_Equip,
		T_UnEquip
	}

	public bool cloneOnDrag;

	public UIDragDropForTalentCard.Restriction restriction = UIDragDropForTalentCard.Restriction.PressAndHold;

	protected Transform mTrans;

	protected Transform mParent;

	protected Collider mCollider;

	protected UIRoot mRoot;

	protected UIGrid mGrid;

	protected UITable mTable;

	protected float mPressTime;

	protected UIDragScrollView mDragScrollView;

	/// <summary>
	/// int.MinValue means no touch owns a drag; the drag handlers ignore every other touch id.
	/// </summary>
	protected int mTouchID = -2147483648;

	public GameObject clone;

	public UIDragDropForTalentCard.TalentCardOpretionType opType;

	protected virtual void Start()
	{
		try
		{
			this.mTrans = base.transform;
			this.mCollider = base.collider;
			this.mDragScrollView = base.GetComponent<UIDragScrollView>();
		}
		catch (Exception ex)
		{
			LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", new object[]
			{
				ex.Message,
				ex.StackTrace
			});
		}
	}

	/// <summary>
	/// Press time feeds the PressAndHold check in OnDragStart.
	/// </summary>
	private void OnPress(bool isPressed)
	{
		if (isPressed)
		{
			this.mPressTime = RealTime.time;
		}
	}

	/// <summary>
	/// Runs on the original card. It rejects the drag when disabled or already dragging, or when
	/// movement is mostly vertical under Horizontal, mostly horizontal under Vertical, or under 0.1
	/// s after the press under PressAndHold.
	/// </summary>
	private void OnDragStart()
	{
		if (!base.enabled || this.mTouchID != -2147483648)
		{
			return;
		}
		UIDragDropForTalentCard.Restriction restriction = this.restriction;
		if (restriction != UIDragDropForTalentCard.Restriction.None)
		{
			if (restriction == UIDragDropForTalentCard.Restriction.Horizontal)
			{
				Vector2 totalDelta = UICamera.currentTouch.totalDelta;
				if (Mathf.Abs(totalDelta.x) < Mathf.Abs(totalDelta.y))
				{
					return;
				}
			}
			else if (restriction == UIDragDropForTalentCard.Restriction.Vertical)
			{
				Vector2 totalDelta2 = UICamera.currentTouch.totalDelta;
				if (Mathf.Abs(totalDelta2.x) > Mathf.Abs(totalDelta2.y))
				{
					return;
				}
			}
			else if (restriction == UIDragDropForTalentCard.Restriction.PressAndHold && this.mPressTime + 0.1f > RealTime.time)
			{
				return;
			}
		}
		// Screen touch position converted to world space so the clone appears under the pointer.
		Vector3 vector = new Vector3(UICamera.currentTouch.pos.x, UICamera.currentTouch.pos.y, 0f);
		Vector3 position = UICamera.mainCamera.ScreenToWorldPoint(vector);
		Transform parent = base.transform.parent;
		UIGrid component = parent.GetComponent<UIGrid>();
		if (component == null)
		{
			this.opType = UIDragDropForTalentCard.TalentCardOpretionType.T_UnEquip;
			this.clone = (MitaTec.ResourceSystem.GetSharedResource("UI/TalentCard/ItemTalentCard") as GameObject);
		}
		else
		{
			this.opType = UIDragDropForTalentCard.TalentCardOpretionType.T_Equip;
			this.clone = (MitaTec.ResourceSystem.GetSharedResource("UI/TalentCard/TalentCardCombinItem") as GameObject);
		}
		GameObject windowGoByName = UIManager.Instance.GetWindowGoByName("TalentCard");
		// Without the TalentCard window the drag is abandoned before anything is instantiated.
		if (windowGoByName == null)
		{
			return;
		}
		Transform transform = windowGoByName.transform.Find("dragview");
		this.clone = NGUITools.AddChild(transform.gameObject, this.clone);
		this.clone.transform.position = position;
		this.clone.transform.localRotation = base.transform.localRotation;
		this.clone.transform.localScale = base.transform.localScale;
		UIButtonColor component2 = this.clone.GetComponent<UIButtonColor>();
		if (component2 != null)
		{
			component2.defaultColor = base.GetComponent<UIButtonColor>().defaultColor;
		}
		// Releases the press on the original and makes the clone the pressed and dragged object,
		// so later drag events reach the clone.
		UICamera.Notify(UICamera.currentTouch.pressed, "OnPress", false);
		UICamera.currentTouch.pressed = this.clone;
		UICamera.currentTouch.dragged = this.clone;
		UIDragDropForTalentCard component3 = this.clone.GetComponent<UIDragDropForTalentCard>();
		if (this.opType == UIDragDropForTalentCard.TalentCardOpretionType.T_UnEquip)
		{
			TalentItem component4 = base.GetComponent<TalentItem>();
			if (null != component4)
			{
				if (component4.m_card == null)
				{
					// An empty slot has no card to drag, so the clone is removed.
					NGUITools.DestroyImmediate(this.clone);
					return;
				}
				component3.opType = this.opType;
				TalentItem component5 = this.clone.GetComponent<TalentItem>();
				component5.InitItem(component4.m_card, component4.m_slot);
				// The source slot looks empty while its card travels with the clone.
				component4.IsNullCard(component4.m_slot);
			}
		}
		else if (this.opType == UIDragDropForTalentCard.TalentCardOpretionType.T_Equip)
		{
			TalentCombinItem component6 = base.GetComponent<TalentCombinItem>();
			if (component6 == null)
			{
				NGUITools.DestroyImmediate(this.clone);
				return;
			}
			TalentCombinItem component7 = this.clone.GetComponent<TalentCombinItem>();
			component7.InitItem(component6.m_cardCombin);
		}
		// Start is called directly because the new clone has not run it yet, and OnDragDropStart
		// needs its cached transform and collider.
		component3.Start();
		component3.OnDragDropStart();
	}

	private void OnDrag(Vector2 delta)
	{
		if (!base.enabled || this.mTouchID != UICamera.currentTouchID)
		{
			return;
		}
		// Scaled by the UIRoot pixel adjustment cached in OnDragDropStart, so the clone tracks the
		// pointer in local units.
		this.OnDragDropMove(delta * this.mRoot.pixelSizeAdjustment);
	}

	private void OnDragEnd()
	{
		if (!base.enabled || this.mTouchID != UICamera.currentTouchID)
		{
			return;
		}
		// The hovered object at release may be null.
		this.OnDragDropRelease(UICamera.hoveredObject);
	}

	/// <summary>
	/// Disables scroll dragging and the collider so the clone does not hide the drop target. It
	/// then takes the touch id, caches parent, root, grid and table, reparents under UIDragDropRoot
	/// if present, zeroes z, and asks any grid or table to reposition.
	/// </summary>
	protected virtual void OnDragDropStart()
	{
		if (this.mDragScrollView != null)
		{
			this.mDragScrollView.enabled = false;
		}
		if (this.mCollider != null)
		{
			this.mCollider.enabled = false;
		}
		this.mTouchID = UICamera.currentTouchID;
		this.mParent = this.mTrans.parent;
		this.mRoot = NGUITools.FindInParents<UIRoot>(this.mParent);
		this.mGrid = NGUITools.FindInParents<UIGrid>(this.mParent);
		this.mTable = NGUITools.FindInParents<UITable>(this.mParent);
		if (UIDragDropRoot.root != null)
		{
			this.mTrans.parent = UIDragDropRoot.root;
		}
		Vector3 localPosition = this.mTrans.localPosition;
		localPosition.z = 0f;
		this.mTrans.localPosition = localPosition;
		NGUITools.MarkParentAsChanged(base.gameObject);
		if (this.mTable != null)
		{
			this.mTable.repositionNow = true;
		}
		if (this.mGrid != null)
		{
			this.mGrid.repositionNow = true;
		}
	}

	protected virtual void OnDragDropMove(Vector3 delta)
	{
		this.mTrans.localPosition += delta;
	}

	/// <summary>
	/// Runs on the clone; Destroy is deferred to the end of the frame, so GetComponent still works
	/// below. Unequip: a drop on anything that is neither slot nor bag card unequips; a bag card of
	/// an allowed type exchanges; other targets refresh. Equip: an empty slot equips, and an
	/// occupied slot exchanges if allowed, otherwise a tip.
	/// </summary>
	protected virtual void OnDragDropRelease(GameObject surface)
	{
		NGUITools.Destroy(base.gameObject);
		if (this.opType == UIDragDropForTalentCard.TalentCardOpretionType.T_UnEquip)
		{
			TalentCombinItem component = (surface != null) ? surface.GetComponent<TalentCombinItem>() : null;
			TalentItem component2 = base.GetComponent<TalentItem>();
			TalentItem component3 = (surface != null) ? surface.GetComponent<TalentItem>() : null;
			if (component3 == null && component == null)
			{
				LogicForGfxThread.PublishLogicEvent("unequip_talent", "lobby", new object[]
				{
					component2.m_slot
				});
			}
			else if (component == null || component2 == null)
			{
				LogicForGfxThread.EventForGfx.Publish("refresh_talent_card_panel", "talentcard", new object[0]);
			}
			else if (this.CheckCanEquip(component.m_cardCombin.m_card.GetTalentType(), component2.m_slot))
			{
				LogicForGfxThread.PublishLogicEvent("exchagne_talent", "lobby", new object[]
				{
					component2.m_slot,
					component.m_cardCombin.m_card.Item.ItemGuid
				});
			}
			else
			{
				this.SendScreeTipCenter("StrDictionary_String_740");
				LogicForGfxThread.EventForGfx.Publish("refresh_talent_card_panel", "talentcard", new object[0]);
			}
		}
		else if (this.opType == UIDragDropForTalentCard.TalentCardOpretionType.T_Equip)
		{
			TalentItem component4 = (surface != null) ? surface.GetComponent<TalentItem>() : null;
			if (component4 == null)
			{
				LogicForGfxThread.EventForGfx.Publish("refresh_talent_card_panel", "talentcard", new object[0]);
				return;
			}
			if (component4.m_card == null)
			{
				LogicForGfxThread.PublishLogicEvent("equip_talent", "lobby", new object[]
				{
					base.GetComponent<TalentCombinItem>().m_cardCombin.m_card.Item.ItemGuid
				});
			}
			else
			{
				TalentCombinItem component5 = base.GetComponent<TalentCombinItem>();
				if (component5 == null)
				{
					LogicForGfxThread.EventForGfx.Publish("refresh_talent_card_panel", "talentcard", new object[0]);
				}
				else if (this.CheckCanEquip(component5.m_cardCombin.m_card.GetTalentType(), component4.m_slot))
				{
					LogicForGfxThread.PublishLogicEvent("exchagne_talent", "lobby", new object[]
					{
						component4.m_slot,
						component5.m_cardCombin.m_card.Item.ItemGuid
					});
				}
				else
				{
					this.SendScreeTipCenter("StrDictionary_String_740");
				}
			}
		}
	}

	private void SendScreeTipCenter(string id)
	{
		string str = Dict.Get(id);
		LogicForGfxThread.EventForGfx.Publish("ge_screen_tip", "ui", new object[]
		{
			str,
			UIScreenTipPosEnum.AlignCenter,
			new Vector3(0f, 0f, 0f)
		});
	}

	/// <summary>
	/// False when a card of the same talent type is equipped in a slot other than the target, whose
	/// own card would be replaced. E.g. type A in slot 2 may go into slot 2 but not into slot 0.
	/// </summary>
	private bool CheckCanEquip(TalentType type, EquipSlot slot)
	{
		bool result = true;
		RoleInfo currentRole = LobbyClient.Instance.CurrentRole;
		for (int i = 0; i < 4; i++)
		{
			TalentCard equipedTalent = currentRole.TalentManager.GetEquipedTalent((EquipSlot)i);
			if (equipedTalent != null && equipedTalent.GetTalentType() == type && slot != (EquipSlot)i)
			{
				result = false;
				break;
			}
		}
		return result;
	}
}
