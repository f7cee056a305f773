using System.Collections.Generic;
using MitaTec;

/// <summary>
/// The store window ("Store"): it shows the goods of one exchange shop, chosen by the shop tied to
/// the scene (0 when the scene has none).
/// </summary>
public class Store : UIBase
{
    public void ChangeStore(int storeId)
    {
        m_StoreId = storeId;
        m_Goods.Clear();
        foreach (KeyValuePair<int, object> row in ExchangeShopProvider.Instance.ExchangeShopMgr.GetData())
        {
            ExchangeShop goods = row.Value as ExchangeShop;
            if (null != goods && goods.m_ExchangeShopId == storeId)
            {
                m_Goods.Add(goods);
            }
        }
        UIManager.Instance.ShowWindowByName("Store");
    }

    private int m_StoreId = 0;
    private List<ExchangeShop> m_Goods = new List<ExchangeShop>();
}
