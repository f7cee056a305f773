/*
 * Sets the render queue of the renderer's shared material, 3004 by default, in both edit mode and
 * play mode. When runOnlyOnce is set, it disables itself after the first pass during play.
 */
using UnityEngine;

[ExecuteInEditMode]
public class UIParticleOrder : MonoBehaviour
{
	UIWidget mWidget;
    Renderer mRen;
    Material mMat;
    public bool runOnlyOnce = true;
    public int renderQueue = 3004;
    void Start()
    {
        Update();
    }

    void Update()
    {
        if (renderer != null && renderer.sharedMaterial != null)
        {
            // Because sharedMaterial is changed, every renderer using that material is affected.
            renderer.sharedMaterial.renderQueue = renderQueue;
        }
        
        if (runOnlyOnce && Application.isPlaying) enabled = false;
    }

    /// <summary>
    /// Clean up.
    /// </summary>

    void OnDestroy()
    {
        if (mMat != null) Destroy(mMat);
    }
}
