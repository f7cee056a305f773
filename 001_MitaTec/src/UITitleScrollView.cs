/*
 * Orders title data by ascending title id and picks a starting index from where the
 * UITitleSystem's initial title sits in the list.
 */
using MitaTec;
using UnityEngine;

public class UITitleScrollView : NewUIScollView
{
	//排序规则
	public override int CompareCard(object data1, object data2)
	{
		TitleData td1 = data1 as TitleData;
        TitleData td2 = data2 as TitleData;
        if (null != td1 && null != td2)
        {
            if (td1.TitleId > td2.TitleId)
            {
                return 1;
            }
            else if (td1.TitleId == td2.TitleId)
            {
                return 0;
            }
        }
		// A null or non-title entry compares as -1 on either side.
		return -1;
	}

    protected override int GetStartItemIndex()
    {
        UITitleSystem sys = NGUITools.FindInParents<UITitleSystem>(this.gameObject);
        if (null != sys)
        {
            int titleId = sys.TryGetInitialTitleId();
            for (int i = 0; i < m_itemDataList.Count; ++i)
            {
                TitleData tmpData = m_itemDataList[i] as TitleData;
                if (null != tmpData && tmpData.TitleId == titleId)
                {
                    // With containNums 5, a title at index 7 gives 3, while any index below 5
                    // gives -1.
                    return (i >= containNums) ? (i + 1 - containNums) : -1;
                }
            }
        }
        return -1;
    }
}
