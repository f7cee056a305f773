/*
 * Routes story-script commands to UI actions on windows and their child widgets. A static
 * constructor fills one name-to-delegate table, OnCommand looks a name up and passes the raw
 * argument array to the matching handler, and CommandNames exposes the same keys. Each handler
 * takes its arguments by position and finds the window by name, then usually finds a child
 * transform by name. It then changes one widget component. It returns without acting when there
 * are too few arguments, when a string argument is missing or when a lookup fails. OnStartStory
 * and OnSendStoryMessage forward to the story system singleton.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GfxModule;
using GfxModule.Story;


public static class GfxStoryCommandHandler
{
	#region command handler
	/// <summary>
	/// Handlers get the untyped argument array as the story passed it, so each one checks the count
	/// and casts each slot itself.
	/// </summary>
	public delegate void CommandHandlerDelegation(object[] args);
	
	/// <summary>
	/// Keys use the default ordinal, case-sensitive string comparison, so "ShowUI" would not match
	/// "showui".
	/// </summary>
	private static Dictionary<string, CommandHandlerDelegation> s_CommandHandlers = 
		new Dictionary<string, CommandHandlerDelegation>();
	
	/// <summary>
	/// C# runs this before any static member is first used, so OnCommand and CommandNames always
	/// see a filled table. Registering a name twice keeps only the later handler.
	/// </summary>
	static GfxStoryCommandHandler()
	{
		//UI
		RegisterCommandHandler( "showui", ShowUi );
		RegisterCommandHandler( "hideui", HideUi );
		RegisterCommandHandler( "addchild", AddChild );
		RegisterCommandHandler( "addchildbyparentid", AddChildByParentId );
		RegisterCommandHandler( "addchildbyparentname", AddChildByParentName );
		RegisterCommandHandler( "removechild", RemoveChild );
		RegisterCommandHandler( "setwindowname", SetWindowName );
		RegisterCommandHandler( "seteventtag", SetEventTag );
		RegisterCommandHandler( "settext", SetText );
		RegisterCommandHandler( "setcolor", SetColor );
		RegisterCommandHandler( "settexture", SetTexture );
		RegisterCommandHandler( "reposition", Reposition );
		RegisterCommandHandler( "setvisible", SetVisible );
		RegisterCommandHandler( "setspritename", SetSpriteName );
		RegisterCommandHandler( "setbuttongray", SetButtonGray );
		RegisterCommandHandler( "setbuttonnormal", SetButtonNormal );
		RegisterCommandHandler( "setbuttonsprite", SetButtonSprite );
		RegisterCommandHandler( "setdragableuicenter", SetDragableUiCenter );
	}	
	#endregion	//command handler
	
	#region public part
	public static void OnStartStory( int storyId )
	{
		GfxStorySystem.Instance.StartStory( storyId );
	}
	
	/// <summary>
	/// A null message is dropped without a call. The argument array is handed on as is and may be
	/// null.
	/// </summary>
	public static void OnSendStoryMessage( string msg, object[] margs )
	{
		if ( null != msg )
		{
			GfxStorySystem.Instance.SendMessage( msg, margs );
		}
	}
	
	/// <summary>
	/// The names of the commands handled here; the stories register them as story commands.
	/// </summary>
	public static ICollection<string> CommandNames
	{
		// This returns the dictionary's live key view, not a copy, so it reflects any later
		// registration.
		get { return s_CommandHandlers.Keys; }
	}
	
	/// <summary>
	/// An unknown command name is ignored without error. The handler receives args exactly as
	/// passed; with no extra arguments the params array is empty, not null.
	/// </summary>
	public static void OnCommand( string cmd, params object[] args )
	{
		CommandHandlerDelegation d;
		if ( s_CommandHandlers.TryGetValue( cmd, out d ) )
		{
			d( args );
		}	
	}
	#endregion // public part
	
	#region command handler implement
	//UI
	static void ShowUi( params object[] args )
	{
		// The single argument is the window name. A non-string value becomes null through the "as"
		// cast and nothing happens.
		if ( args.Length > 0 )
		{
			string name = args[0] as string;
			if ( null != name )
			{
				UIManager.Instance.ShowWindowByName( name );
			}
		}
	}
	
	static void HideUi( params object[] args )
	{
		if ( args.Length > 0 )
		{
			string name = args[0] as string;
			if ( null != name )
			{
				UIManager.Instance.HideWindowByName( name );
			}
		}		
	}
	
	static void AddChild( params object[] args )
	{
		// Expects window name, child path inside the window, shared resource name of a prefab, and
		// a name for the new instance. All four must be strings.
		if ( args.Length > 3 )
		{
			string wndName = args[0] as string;
			string parentName = args[1] as string;
			string childResource = args[2] as string;
			string childName = args[3] as string;
			
			if ( null != wndName && null != parentName && null != childResource && null != childName )
			{
				GameObject wndObj = UIManager.Instance.TryGetWindowGameObject( wndName );
				if ( null != wndObj )
				{
					// Transform.FindChild searches below the window root by name or
					// slash-separated path, so the parent does not have to be a direct child.
					Transform trans = wndObj.transform.FindChild( parentName );
					if ( null != trans )
					{
						GameObject prefab = MitaTec.ResourceSystem.GetSharedResource( childResource ) as GameObject;
						if ( null != prefab )
						{
							// NGUITools.AddChild instantiates the prefab under the found parent.
							// The rename lets later commands such as settext or removechild find
							// the instance by childName.
							GameObject child = NGUITools.AddChild( trans.gameObject, prefab );
							if ( null != child )
							{
								child.name = childName;
							}
						}
					}
				}
			}
		}
	}
	
	static void AddChildByParentId( params object[] args )
	{
		if ( args.Length > 3 )
		{
			string wndName = args[0] as string;
			// The parent id must be a boxed int. Any other type makes the unboxing cast throw
			// InvalidCastException before any lookup.
			int parent_id = (int)args[1];
			string childResource = args[2] as string;
			string childName = args[3] as string;
			
			if ( null == wndName || null == childResource || null == childName )
			{
				return;
			}
			
			GameObject wnd_game_object = UIManager.Instance.GetWindowGoByName(wndName);
			if (null == wnd_game_object)
			{
				return;
			}
			
			// The parent is resolved through the first UIChildMgr in the window's hierarchy by
			// integer id, not by a transform search. This differs from addchild.
			UIChildMgr child_mgr = wnd_game_object.GetComponentInChildren<UIChildMgr>();
			if (null == child_mgr)
			{
				return;
			}
			
			GameObject parent_game_objetc = child_mgr.GetChildGameObject(parent_id);
			
			GameObject child_prefab = MitaTec.ResourceSystem.GetSharedResource( childResource ) as GameObject;
			
			if ( null != child_prefab)
			{
				GameObject child = NGUITools.AddChild( parent_game_objetc, child_prefab );
				if ( null != child )
				{
					child.name = childName;
				}
			}
		}
	}
	
	/// <summary>
	/// Works like addchildbyparentid, except that the UIChildMgr lookup takes the parent's name
	/// instead of an id.
	/// </summary>
	static void AddChildByParentName( params object[] args )
	{
		if ( args.Length > 3 )
		{
			string wndName = args[0] as string;
			string parent_name = args[1] as string;
			string childResource = args[2] as string;
			string childName = args[3] as string;
			
			if ( null == wndName || null == parent_name || null == childResource || null == childName )
			{
				return;
			}
			
			GameObject wnd_game_object = UIManager.Instance.GetWindowGoByName(wndName);
			if (null == wnd_game_object)
			{
				return;
			}
			
			UIChildMgr child_mgr = wnd_game_object.GetComponentInChildren<UIChildMgr>();
			if (null == child_mgr)
			{
				return;
			}
			
			GameObject parent_game_objetc = child_mgr.GetChildGameObject(parent_name);
			
			GameObject child_prefab = MitaTec.ResourceSystem.GetSharedResource( childResource ) as GameObject;
			if ( null != child_prefab)
			{
				GameObject child = NGUITools.AddChild( parent_game_objetc, child_prefab );
				if ( null != child )
				{
					child.name = childName;
				}
			}
		}
	}
	
	
	
	static void RemoveChild( params object[] args )
	{
		// Expects window name and child name or path. The found object is destroyed at once, not
		// at the end of the frame.
		if ( args.Length > 1 )
		{
			string wndName = args[0] as string;
			string childName = args[1] as string;
			
			if ( null != wndName && null != childName )
			{
				GameObject wndObj = UIManager.Instance.TryGetWindowGameObject( wndName );
				if ( null != wndObj )
				{
					Transform trans = wndObj.transform.FindChild( childName );
					if ( null != trans )
					{
						// The object is detached from the window before it is destroyed, so it
						// leaves the window's hierarchy at this point.
						trans.parent = null;
						NGUITools.DestroyImmediate( trans.gameObject );
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Sets the window name on the child's OnClickDispatcher. Children without that component are
	/// left unchanged.
	/// </summary>
	static void SetWindowName( params object[] args )
	{
		if ( args.Length > 2 )
		{
			string wndName = args[0] as string;
			string childName = args[1] as string;
			string newName = args[2] as string;
			
			if ( null != wndName && null != childName && null != newName )
			{
				GameObject wndObj = UIManager.Instance.TryGetWindowGameObject( wndName );
				if ( null != wndObj )
				{
					Transform trans = wndObj.transform.FindChild( childName );
					if ( null != trans )
					{
						OnClickDispatcher ocd = trans.gameObject.GetComponent<OnClickDispatcher>();
						if ( null != ocd )
						{
							ocd.WindowName = newName;
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Same lookup as setwindowname, but it replaces the dispatcher's event tag.
	/// </summary>
	static void SetEventTag( params object[] args )
	{
		if ( args.Length > 2 )
		{
			string wndName = args[0] as string;
			string childName = args[1] as string;
			string newTag = args[2] as string;
			
			if ( null != wndName && null != childName && null != newTag )
			{
				GameObject wndObj = UIManager.Instance.TryGetWindowGameObject( wndName );
				if ( null != wndObj )
				{
					Transform trans = wndObj.transform.FindChild( childName );
					if ( null != trans )
					{
						OnClickDispatcher ocd = trans.gameObject.GetComponent<OnClickDispatcher>();
						if ( null != ocd )
						{
							ocd.EventTag = newTag;
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Only a UILabel on the found child is updated. Other widget types ignore the text.
	/// </summary>
	static void SetText( params object[] args )
	{
		if ( args.Length > 2 )
		{
			string wndName = args[0] as string;
			string childName = args[1] as string;
			string txt = args[2] as string;
			
			if ( null != wndName && null != childName && null != txt )
			{
				GameObject wndObj = UIManager.Instance.TryGetWindowGameObject( wndName );
				if ( null != wndObj )
				{
					Transform trans = wndObj.transform.FindChild( childName );
					if ( null != trans )
					{
						UILabel lbl = trans.gameObject.GetComponent<UILabel>();
						if ( null != lbl )
						{
							lbl.text = txt;
						}
					}
				}
			}
		}
	}
	
	static void SetColor( params object[] args )
	{
		if ( args.Length > 2 )
		{
			string wndName = args[0] as string;
			string childName = args[1] as string;
			// The color arrives as a boxed int and is reinterpreted bit for bit as uint. For
			// example, int -2130771968 becomes 0x80FF0000. Any non-int box throws on unboxing.
			uint color = (uint)(int)args[2];

			if ( null != wndName && null != childName )
			{
				GameObject wndObj = UIManager.Instance.TryGetWindowGameObject( wndName );
				if ( null != wndObj )
				{
					Transform trans = wndObj.transform.FindChild( childName );
					if ( null != trans )
					{
						UILabel lbl = trans.gameObject.GetComponent<UILabel>();
						if ( null != lbl )
						{
							//aarrggbb
							float a = (float)((color & Convert.ToUInt32("FF000000", 16))>>24) / 255.0f;
							float r = (float)((color & Convert.ToUInt32("00FF0000", 16))>>16) / 255.0f;
							float g = (float)((color & Convert.ToUInt32("0000FF00", 16))>>8) / 255.0f;
							float b = (float)((color & Convert.ToUInt32("000000FF", 16))) / 255.0f;
							Color c = new Color(r, g, b, a);
							lbl.color = c;
						}
					}
				}
			}
		}		
	}
	
	static void SetTexture( params object[] args )
	{
		if ( args.Length > 2 )
		{
			string wndName = args[0] as string;
			string childName = args[1] as string;
			string textureName = args[2] as string;
			
			if ( null != wndName && null != childName && null != textureName )
			{
				GameObject wndObj = UIManager.Instance.TryGetWindowGameObject( wndName );
				if ( null != wndObj )
				{
					Transform trans = wndObj.transform.FindChild( childName );
					if ( null != trans )
					{
						UITexture ut = trans.gameObject.GetComponent<UITexture>();
						// The texture is loaded before the component check. The assignment happens
						// only when both the UITexture and a Texture resource of that name exist.
						Texture t = MitaTec.ResourceSystem.GetSharedResource( textureName ) as Texture;
						if ( null != ut && null != t )
						{
							ut.mainTexture = t;
						}
					}
				}
			}
		}
	}
	
	static void Reposition( params object[] args )
	{
		if ( args.Length > 1 )
		{
			string wndName = args[0] as string;
			string childName = args[1] as string;
			
			if ( null != wndName && null != childName )
			{
				GameObject wndObj = UIManager.Instance.TryGetWindowGameObject( wndName );
				if ( null != wndObj )
				{
					Transform trans = wndObj.transform.FindChild( childName );
					if ( null != trans )
					{
						// Only the first layout component found is repositioned, checked in this
						// order: UIGrid, UITable, UIGridForDFM, MUIGrid. A child with none of them
						// is left unchanged.
						UIGrid grid = trans.gameObject.GetComponent<UIGrid>();
						if ( null != grid )
						{
							grid.Reposition();
						}
						else
						{
							UITable table = trans.gameObject.GetComponent<UITable>();
							if ( null != table )
							{
								table.Reposition();
							}
							else
							{
								UIGridForDFM gridfordfm = trans.gameObject.GetComponent<UIGridForDFM>();
								if ( null != gridfordfm )
								{
									gridfordfm.Reposition();
								}
								else
								{
									MUIGrid mgrid = trans.gameObject.GetComponent<MUIGrid>();
									if ( null != mgrid )
									{
										mgrid.Reposition();
									}
								}
							}
						}
					}
				}
			}
		}
	}
	
	static void SetVisible( params object[] args )
	{
		if ( args.Length > 2 )
		{
			string wndName = args[0] as string;
			string childName = args[1] as string;
			// The third argument must be a boxed int. Any nonzero value activates the child and
			// zero deactivates it.
			int visible = (int)args[2];
			
			if ( null != wndName && null != childName )
			{
				GameObject wndObj = UIManager.Instance.TryGetWindowGameObject( wndName );
				if ( null != wndObj )
				{
					Transform trans = wndObj.transform.FindChild( childName );
					if ( null != trans )
					{
						NGUITools.SetActive( trans.gameObject, 0 != visible );
					}
				}
			}
		}
	}
	
	/// <summary>
	/// The sprite name comes from the third argument and is assigned to the child's UISprite. The
	/// child needs no UIButton here.
	/// </summary>
	static void SetSpriteName( params object[] args )
	{
		if ( args.Length > 2 )
		{
			string wndName = args[0] as string;
			string childName = args[1] as string;
			string spriteName = args[2] as string;
			
			if ( null != wndName && null != childName )
			{
				GameObject wndObj = UIManager.Instance.TryGetWindowGameObject( wndName );
				if ( null != wndObj )
				{
					Transform trans = wndObj.transform.FindChild( childName );
					if ( null != trans )
					{
						UISprite sprite = trans.gameObject.GetComponent<UISprite>();
						if ( null != sprite )
						{
							sprite.spriteName = spriteName;
						}
					}
				}
			}
		}
	}
	
	static void SetButtonGray( params object[] args )
	{
		if ( args.Length > 1 )
		{
			string wndName = args[0] as string;
			string childName = args[1] as string;
			
			if ( null != wndName && null != childName )
			{
				GameObject wndObj = UIManager.Instance.TryGetWindowGameObject( wndName );
				if ( null != wndObj )
				{
					Transform trans = wndObj.transform.FindChild( childName );
					if ( null != trans )
					{
						UIButton uibtn = trans.gameObject.GetComponent<UIButton>();
						UISprite sprite = trans.gameObject.GetComponent<UISprite>();
						// The sprite is grayed first, so the color copied into every button state
						// is the sprite's color after SetGray. Hover and press then show no tint
						// change. The button is then disabled.
						if ( null != uibtn && null != sprite )
						{
							sprite.SetGray( true );
							uibtn.pressed = sprite.color;
							uibtn.hover = sprite.color;
							uibtn.defaultColor = sprite.color;
							uibtn.disabledColor = sprite.color;
							uibtn.isEnabled = false;
						}
					}
				}
			}
		}	
	}
	
	/// <summary>
	/// Needs a third argument, an aarrggbb int as in setcolor. It supplies the pressed and disabled
	/// colors, while the default and hover colors are reset to white.
	/// </summary>
	static void SetButtonNormal( params object[] args )
	{
		if ( args.Length > 2 )
		{
			string wndName = args[0] as string;
			string childName = args[1] as string;
			uint color = (uint)(int)args[2];

			if ( null != wndName && null != childName )
			{
				GameObject wndObj = UIManager.Instance.TryGetWindowGameObject( wndName );
				if ( null != wndObj )
				{
					Transform trans = wndObj.transform.FindChild( childName );
					if ( null != trans )
					{
						UIButton uibtn = trans.gameObject.GetComponent<UIButton>();
						UISprite sprite = trans.gameObject.GetComponent<UISprite>();
						if ( null != uibtn && null != sprite )
						{
							//aarrggbb
							float a = (float)((color & Convert.ToUInt32("FF000000", 16))>>24) / 255.0f;
							float r = (float)((color & Convert.ToUInt32("00FF0000", 16))>>16) / 255.0f;
							float g = (float)((color & Convert.ToUInt32("0000FF00", 16))>>8) / 255.0f;
							float b = (float)((color & Convert.ToUInt32("000000FF", 16))) / 255.0f;
							Color c = new Color(r, g, b, a);							
							
							sprite.SetGray( false );
							// The sprite color is set to white before it is copied, so
							// defaultColor and hover both become white, not the grayed color left
							// by setbuttongray.
							sprite.color = Color.white;
							uibtn.defaultColor = sprite.color;
							uibtn.pressed = c;
							uibtn.disabledColor = c;
							uibtn.hover = sprite.color;
							uibtn.isEnabled = true;
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Each component is updated on its own: the UIButton's normal sprite and the UISprite's
	/// current sprite both get the new name. A missing component skips only its own part.
	/// </summary>
	static void SetButtonSprite( params object[] args )
	{
		if ( args.Length > 2 )
		{
			string wndName = args[0] as string;
			string childName = args[1] as string;
			string spriteName = args[2] as string;

			if ( null != wndName && null != childName )
			{
				GameObject wndObj = UIManager.Instance.TryGetWindowGameObject( wndName );
				if ( null != wndObj )
				{
					Transform trans = wndObj.transform.FindChild( childName );
					if ( null != trans )
					{
						UIButton uibtn = trans.gameObject.GetComponent<UIButton>();
						UISprite sprite = trans.gameObject.GetComponent<UISprite>();
						
						if ( null != uibtn )
						{
							uibtn.normalSprite = spriteName;
						}
						
						if ( null != sprite )
						{
							sprite.spriteName = spriteName;
						}
					}
				}
			}
		}
	}
	
	static void SetDragableUiCenter( params object[] args )
	{
		if ( args.Length > 1 )
		{
			string wndName = args[0] as string;
			// The second argument is a boxed int that is passed to the first UIDragWindow in the
			// window's hierarchy as the child to center.
			int child = (int)args[1];
			
			GameObject wnd_game_object = UIManager.Instance.GetWindowGoByName(wndName);
			if (null != wnd_game_object)
			{
				UIDragWindow drag_widow = wnd_game_object.GetComponentInChildren<UIDragWindow>();
				if (drag_widow != null)
				{
					drag_widow.DoCenterChild(child);
				}
			}
		}
	}
	#endregion // command handler implement
	
	#region internal part
	/// <summary>
	/// Registering an existing name replaces its handler. Passing a null handler removes the name
	/// entirely, so OnCommand then ignores it and CommandNames no longer lists it.
	/// </summary>
	static void RegisterCommandHandler( string cmd, CommandHandlerDelegation handler )
	{
		if ( s_CommandHandlers.ContainsKey( cmd ) )
		{
			s_CommandHandlers.Remove( cmd );
		}
		
		if ( null != handler )
		{
			s_CommandHandlers.Add( cmd, handler );
		}
	}
	#endregion	// internal part
	
}
