/*
 * Merges every SkinnedMeshRenderer under this object into one skinned renderer added here, then
 * destroys the originals. Bone weights are re-indexed into one bone list, and meshes are combined
 * in this object's local space. Bind poses are rebuilt against that space, and the first collected
 * main texture goes on a new cutout material. Animations underneath are then set to always animate
 * and re-enabled.
 */
using System.Collections.Generic;
using UnityEngine;

public class SkinnedMeshCombiner : MonoBehaviour
{
    
    void Start()
    {
        //找到所有的子节点中的SkinnedMeshRenderer
        SkinnedMeshRenderer[] meshRenderers = this.GetComponentsInChildren<SkinnedMeshRenderer>();
        List<Transform> combineBones = new List<Transform>();
        List<BoneWeight> combineBoneWeights = new List<BoneWeight>();
        List<CombineInstance> combineInstances = new List<CombineInstance>();
        List<Texture2D> textures = new List<Texture2D>();
        CombineInstance combineInstance;

        // Running count of bones already appended. If the first renderer has three bones, a second
        // renderer's bone index 0 becomes 3 and index 1 becomes 4, matching their places in
        // combineBones.
        int boneOffset = 0;
        //需要加上所有的subMesh的个数
        int totalSubMesh = 0;
        for (int i = 0; i < meshRenderers.Length; i++)
        {
            totalSubMesh += meshRenderers[i].sharedMesh.subMeshCount;
        }
        int[] vertexCounts = new int[totalSubMesh];

        for (int i = 0; i < meshRenderers.Length; i++)
        {
            SkinnedMeshRenderer smr = meshRenderers[i];
            BoneWeight[] boneWeights = smr.sharedMesh.boneWeights;
            foreach (BoneWeight bw in boneWeights)
            {
                BoneWeight bw1 = bw;
                bw1.boneIndex0 += boneOffset;
                bw1.boneIndex1 += boneOffset;
                bw1.boneIndex2 += boneOffset;
                bw1.boneIndex3 += boneOffset;

                combineBoneWeights.Add(bw1);
            }
            boneOffset += smr.bones.Length;

            Transform[] bones = smr.bones;
            foreach (Transform transform in bones)
            {
                combineBones.Add(transform);
            }

            if (smr.material.mainTexture != null)
            {
                textures.Add(smr.renderer.material.mainTexture as Texture2D);
            }

            combineInstance = new CombineInstance();
            combineInstance.mesh = smr.sharedMesh;
            vertexCounts[i] = combineInstance.mesh.vertexCount;
            // Maps the mesh from the child's space into this object's space, the same space the
            // bind poses use below.
            combineInstance.transform = transform.worldToLocalMatrix * smr.transform.localToWorldMatrix;
            combineInstances.Add(combineInstance);

            // Object.Destroy takes effect after the current frame's update, so this renderer's
            // data stays readable for the rest of Start.
            GameObject.Destroy(smr.gameObject);
        }

        List<Matrix4x4> bindPoses = new List<Matrix4x4>();
        for (int i = 0; i < combineBones.Count; i++)
        {
            // Each bind pose is the bone's inverse world matrix times this object's world matrix,
            // taking this object's space into the bone's space as it stands at combine time.
            bindPoses.Add(combineBones[i].worldToLocalMatrix * transform.localToWorldMatrix);
        }

        SkinnedMeshRenderer skinnedMeshRenderer = this.gameObject.AddComponent<SkinnedMeshRenderer>();
        skinnedMeshRenderer.sharedMesh = new Mesh();
        // With both flags true, all submeshes merge into one and vertices are baked with each
        // renderer's localToWorldMatrix, taken into this object's space to match the bind poses.
        skinnedMeshRenderer.sharedMesh.CombineMeshes(combineInstances.ToArray(), true, true);

        Texture2D combinedTexture = textures[0];
        Vector2[] uvs = skinnedMeshRenderer.sharedMesh.uv;
        Vector2[] combineUVs = new Vector2[uvs.Length];

        int k = 0;
        int offset = 0;
        for (int i = 0; i < combineUVs.Length; i++)
        {
            // Lerp from 0 to 1 clamps each coordinate: 1.25 becomes 1 and -0.1 becomes 0, while
            // values inside 0..1 are unchanged.
            combineUVs[i].x = Mathf.Lerp(0f, 1f, uvs[i].x);
            combineUVs[i].y = Mathf.Lerp(0f, 1f, uvs[i].y);

            if (i >= vertexCounts[k] + offset)
            {
                offset += vertexCounts[k];
                k++;
            }
        }

        Material combineMat = new Material(Shader.Find("Transparent/Cutout/Diffuse"));
        combineMat.mainTexture = combinedTexture;

        skinnedMeshRenderer.sharedMesh.uv = combineUVs;
        skinnedMeshRenderer.sharedMaterial = combineMat;

        skinnedMeshRenderer.bones = combineBones.ToArray();
        skinnedMeshRenderer.sharedMesh.boneWeights = combineBoneWeights.ToArray();
        skinnedMeshRenderer.sharedMesh.bindposes = bindPoses.ToArray();
        skinnedMeshRenderer.sharedMesh.RecalculateBounds();

        Animation[] animations = this.GetComponentsInChildren<Animation>();
        foreach (Animation anim in animations)
        {
            // AlwaysAnimate keeps each Animation sampling bones even when its renderers are judged
            // off screen.
            anim.cullingType = AnimationCullingType.AlwaysAnimate;
            anim.enabled = false;
            anim.enabled = true;
        }
    }
}
