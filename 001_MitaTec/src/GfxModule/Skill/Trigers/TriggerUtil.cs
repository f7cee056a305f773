using UnityEngine;

namespace GfxModule.Skill.Trigers
{
    /// <summary>
    /// Helpers for the skill triggers that attach effects to a model's nodes.
    /// </summary>
    public static class TriggerUtil
    {
        /// <summary>
        /// The first node named name in the model's hierarchy (the model itself included), depth-first;
        /// null when there is none.
        /// </summary>
        public static Transform GetChildNodeByName(GameObject gameobj, string name)
        {
            if (null == gameobj || string.IsNullOrEmpty(name))
            {
                return null;
            }
            Transform[] transforms = gameobj.transform.GetComponentsInChildren<Transform>();
            for (int i = 0; i < transforms.Length; ++i)
            {
                if (transforms[i].name == name)
                {
                    return transforms[i];
                }
            }
            return null;
        }
    }
}
