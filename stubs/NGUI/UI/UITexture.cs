// Stand-in for the NGUI plug-in (UITexture): a widget that shows one texture; keeps the texture set on it.
using UnityEngine;

public class UITexture : UIBasicSprite
{
    protected Texture mTexture;
    protected Shader mShader;
    protected Rect mRect = new Rect(0f, 0f, 1f, 1f);

    public override Texture mainTexture
    {
        get { return mTexture; }
        set
        {
            if (mTexture != value)
            {
                mTexture = value;
                MarkAsChanged();
            }
        }
    }

    public Shader shader
    {
        get { return mShader; }
        set { mShader = value; MarkAsChanged(); }
    }

    public Rect uvRect
    {
        get { return mRect; }
        set { mRect = value; MarkAsChanged(); }
    }
}
