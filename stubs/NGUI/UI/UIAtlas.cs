// Stand-in for the NGUI plug-in (UIAtlas): a named set of sprites on one texture; kept by reference.
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
    public Material spriteMaterial;
    public List<string> spriteNames = new List<string>();

    public Texture texture
    {
        get { return (spriteMaterial != null) ? spriteMaterial.mainTexture : null; }
    }

    public BetterList<string> GetListOfSprites()
    {
        BetterList<string> list = new BetterList<string>();
        for (int i = 0; i < spriteNames.Count; ++i) list.Add(spriteNames[i]);
        return list;
    }
}
