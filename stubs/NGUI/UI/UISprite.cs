// Stand-in for the NGUI plug-in (UISprite): a sprite of an atlas; keeps the atlas and sprite name set
// on it; SetGray (in-house) comes from UIWidget. Nothing is drawn.
using UnityEngine;

public class UISprite : UIBasicSprite
{
    protected UIAtlas mAtlas;
    protected string mSpriteName;

    public UIAtlas atlas
    {
        get { return mAtlas; }
        set
        {
            if (mAtlas != value)
            {
                mAtlas = value;
                MarkAsChanged();
            }
        }
    }

    public string spriteName
    {
        get { return mSpriteName; }
        set
        {
            if (mSpriteName != value)
            {
                mSpriteName = value;
                MarkAsChanged();
            }
        }
    }

    public override Texture mainTexture
    {
        get { return (mAtlas != null) ? mAtlas.texture : null; }
        set { }
    }
}
