/*
 * Builds one refine preview entry: the level's icon plus a copy of the current hero's model
 * carrying that level's refine effect, seen through a separate model camera. Init picks the model
 * prefab path by hero id, instantiates it under modelParent with the preset scale and rotation,
 * moves its hierarchy to the Player layer, attaches the effect, and locates the model camera above
 * modelParent. Each LateUpdate then pins the model to the screen position of modelAnchor as seen
 * by the UI camera, so the model follows its NGUI entry as the grid scrolls.
 */
using UnityEngine;
using MitaTec;

public class UIRefinePreviewChild : MonoBehaviour 
{
    public Camera modelCamera;
    public Transform modelAnchor;
    public Transform runtimeModel;
    public Vector3 modelRotation = new Vector3(0f, 165, 1);
    public Vector3 modelScale = new Vector3();
    public Vector3 effectLocalPos = new Vector3(0, 0.18f, 0);

    public GameObject modelParent;

    public string pathHeroWarrior;
    public string pathHeroAssassin;
    public string pathHeroMage;
    public string pathHeroGunner;

    public UISprite spRefineIcon;

    private RoleInfo m_RoleInfo;

    /// <summary>
    /// UpdateModelPos sets this once, to the distance between the model and the model camera, the
    /// first time all references exist.
    /// </summary>
    private float posZ = -1;

    bool startUpdate = true;

    internal void Init(int refineLv)
    {
        RefineBaseConfig cfg = RefineBaseConfigProvider.Instance.GetRefineBaseConfig(refineLv);

        if (cfg != null)
        {
            NGUIUtils.SetSpriteName(spRefineIcon, cfg.m_Icon);
        }

        GameObject HeroModel = GetHeroModel();

        if (null != HeroModel)
        {
            // The shared prefab is activated before copying so that the instance starts active;
            // the shared prefab is left active as well.
            HeroModel.SetActive(true);

            GameObject runtimeModelTemp = NGUITools.AddChild(modelParent, HeroModel);

            if (null != runtimeModelTemp)
            {
                runtimeModelTemp.transform.localScale = modelScale;
                runtimeModelTemp.transform.rotation = Quaternion.Euler(modelRotation);    //for fix Activator model rotate
                runtimeModelTemp.layer = modelParent.layer;
                NGUITools.SetActive(runtimeModelTemp, true);
                // ChangeLayer sets every Transform in the copy, so all child objects render on the
                // Player layer, replacing the single-object layer set just above.
                ChangeLayer(runtimeModelTemp, LayerMask.NameToLayer("Player"));

                runtimeModel = runtimeModelTemp.transform;

                // AddEffect returns on a null cfg, so a level without a base config shows a bare
                // model.
                AddEffect(cfg, runtimeModelTemp);

                // This relies on a fixed hierarchy: a node named Camera must be a child of
                // modelParent's fourth ancestor.
                Transform cameraTransform = modelParent.transform.parent.parent.parent.parent.Find("Camera");

                modelCamera = cameraTransform.GetComponent<Camera>();
            }
        }  
    }

    void AddEffect(RefineBaseConfig cfg, GameObject parent)
    {
        string childName = "ef_preview";

        if (null == cfg || null == parent)
        {
            return;
        }
        
        Transform childParent = parent.transform.Find(childName);

        if (null != childParent)
        {
            // The effect is added only if the model has an ef_preview child; it sits at
            // effectLocalPos under it and takes the model's layer, which is already Player at this
            // point.
            GameObject effObj = ResourceSystem.GetSharedResource(cfg.m_Effect) as GameObject;

            if (null != effObj)
            {
                GameObject effParent = NGUITools.AddChild(childParent.gameObject, effObj);

                if (null != effParent)
                {
                    effParent.transform.localPosition = effectLocalPos;

                    ChangeLayer(effParent, parent.layer);
                }
            }
        }
    }

    void ChangeLayer(GameObject child, int layer)
    {
        if (null == child)
        {
            return;
        }

        // Unity's GetComponentsInChildren includes the root itself, and this overload skips
        // inactive descendants.
        Transform[] childGameObjectArray = child.GetComponentsInChildren<Transform>();
        if (childGameObjectArray != null)
        {
            for (int i = 0; i < childGameObjectArray.Length; i++)
            {
                childGameObjectArray[i].gameObject.layer = layer;
            }
        }
    }

    internal GameObject GetHeroModel()
    {
        m_RoleInfo = LobbyClient.Instance.CurrentRole;

        // Falls back to the warrior path when there is no role or when the hero id matches none of
        // the four cases.
        string path = this.pathHeroWarrior;

        if (m_RoleInfo != null)
        {
            switch (m_RoleInfo.HeroId)
            {
                case (int)EntityConfig.Hero.Warrior:
                    {
                        path = this.pathHeroWarrior;
                        break;
                    }

                case (int)EntityConfig.Hero.Assassin:
                    {
                        path = this.pathHeroAssassin;
                        break;
                    }

                case (int)EntityConfig.Hero.Mage:
                    {
                        path = this.pathHeroMage;
                        break;
                    }

                case (int)EntityConfig.Hero.Gunner:
                    {
                        path = this.pathHeroGunner;
                        break;
                    }
            }
        }

        return ResourceSystem.GetSharedResource(path) as GameObject;
    }

    void UpdateModelPos()
    {//有时候NGUI和摄像机一起抖，绕来绕去就是不理解真正的意图，所以还是用屏幕位置来强行对齐最单纯直接。
        if (null == modelCamera || null == modelAnchor || null == runtimeModel)
        {
            return;
        }

        // The anchor is projected with the UI camera and unprojected with the model camera at a
        // fixed depth of 5.5, so the model lands under the anchor's screen point whatever the two
        // cameras' setups are.
        Vector3 screenPt = UICamera.mainCamera.WorldToScreenPoint(modelAnchor.position);

        if (posZ <= 0)
        {
            posZ = Vector3.Distance(runtimeModel.position, modelCamera.transform.position);
        }

        {
            screenPt.z = 5.5f;
            Vector3 worldPt = modelCamera.ScreenToWorldPoint(screenPt);
            runtimeModel.position = worldPt;
        }
                
    }

    void LateUpdate()
    {
        UpdateModelPos();
    }
}
