/*
 * Looks up entries of the childs list by id or by name and returns the first match's GameObject or
 * Transform, or null when nothing matches. The list is searched in order on every call, so with
 * duplicate ids or names the earlier entry wins.
 */
using UnityEngine;
using System.Collections.Generic;

	public class UIChildMgr : MonoBehaviour
	{
		public List<UIChild> childs = new List<UIChild>();

		internal GameObject GetChildGameObject(int id)
		{
			UIChild child = childs.Find(
					delegate(UIChild item)
					{
						return (item.GetId() == id);
					});
			if(null != child)
				return child.gameObject;

			return null;
		}

		internal GameObject GetChildGameObject(string name)
		{
			UIChild child = childs.Find(
					delegate(UIChild item)
					{
						return (string.Equals(item.GetName(), name));
					});
			if(null != child)
				return child.gameObject;

			return null;
		}

		internal Transform GetChildTransform(int id)
		{
			UIChild child = childs.Find(
					delegate(UIChild item)
					{
						return (item.GetId() == id);
					});

			if(null != child)
				return child.transform;

			return null;
		}

		internal Transform GetChildTransform(string name)
		{
			UIChild child = childs.Find(
					delegate(UIChild item)
					{
						return (string.Equals(item.GetName(), name));
					});

			if(null != child)
				return child.transform;

			return null;
		}
	}
