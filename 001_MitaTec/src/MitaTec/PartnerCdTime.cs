/*
 * Shows a marker line over a cooldown fill sprite and moves it with the fill. Awake takes the
 * UISprite on the same object. Each update sets the line's height from fillAmount, and uses the
 * isVisble flag to turn the line on or off as the fill changes.
 */
using System;
using UnityEngine;

namespace MitaTec
{
    
    public class PartnerCdTime : UIBase
    {

        public GameObject line;	
        private UISprite cd;	 
        /// <summary>
        /// Holds the line's last shown state, so the show branch calls SetActive only when the line
        /// is hidden now.
        /// </summary>
        private bool isVisble = false;	
        /// <summary>
        /// Full height of the fill in local units; the line runs from -height/2 to +height/2.
        /// </summary>
        public float height = 46;	

        protected override void AwakeImpl()
        {
            try
            {
                // Cached once; UpdateImpl reads its fillAmount every frame.
                cd = base.GetComponent<UISprite>();
            }
            catch (Exception ex)
            {
                LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }

        protected override void UpdateImpl()
        {
            try
            {
                // Maps fill 0..1 to -height/2..+height/2; with height 46, fill 0 gives -23, fill
                // 0.5 gives 0 and fill 1 gives 23.
                line.transform.localPosition = new Vector3(0, cd.fillAmount*height - height/2, 0);
                // The line appears only while the cooldown is partway, not at empty or full.
                if (cd.fillAmount > 0 && cd.fillAmount < 1 && !isVisble )
                {
                    isVisble = true;
                    NGUITools.SetActive(line, isVisble);
                }	
                if (cd.fillAmount == 0 || cd.fillAmount==1 && isVisble) 	
                {
                    isVisble = false;
                    NGUITools.SetActive(line, isVisble);
                }	
            }
            catch (Exception ex)
            {
                LogicForGfxThread.LogicErrorLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
            }
        }
    }
}
