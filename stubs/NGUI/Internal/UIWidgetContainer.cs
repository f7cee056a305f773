// Stand-in for the NGUI plug-in (UIWidgetContainer): the common base of grids, tables, buttons and toggles.
using UnityEngine;

public abstract class UIWidgetContainer : MonoBehaviour { }
