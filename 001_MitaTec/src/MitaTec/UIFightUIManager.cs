/*
 * Shows or hides the top elements of the fight screen. ShowTopUi gives every player info object
 * and every coin object the same active state, and skips null list entries.
 */
using System.Collections.Generic;
using UnityEngine;

namespace MitaTec
{
    public class UIFightUIManager : UIBase
    {
        public List<GameObject> goPlayerInfos = new List<GameObject>();
        public List<GameObject> goCoins = new List<GameObject>();

        public void ShowTopUi(bool visible)
        {
            // Both lists are set in turn; either may be empty.
            for (int i = 0; i < goPlayerInfos.Count; i++)
            {
                if (goPlayerInfos[i] != null)
                    NGUITools.SetActive(goPlayerInfos[i], visible);
            }
            for (int i = 0; i < goCoins.Count; i++)
            {
                if (goCoins[i] != null)
                    NGUITools.SetActive(goCoins[i], visible);
            }
        }
    }
}
