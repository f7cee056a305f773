/*
 * Carries two repeated lists of BuyedItemMsg entries, one at tag 1 and one at tag 2, in a single
 * protobuf-net message. Both lists are created with the instance and filled in place, so a reader
 * never sees null, and an empty list sends nothing.
 */
using System.Collections.Generic;
using ProtoBuf;


namespace SyleDor
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Msg_LC_SyncBuyedPromotionItemCount")]
    public class Msg_LC_SyncBuyedPromotionItemCount : global::ProtoBuf.IExtensible
    {
        public Msg_LC_SyncBuyedPromotionItemCount() {}
        /// <summary>
        /// Read-only with only a getter, so callers add entries instead of replacing the list.
        /// Deserializing into a reused instance appends to whatever entries are already there.
        /// </summary>
        private readonly List<BuyedItemMsg> _m_TotalBuyedItems = new List<BuyedItemMsg>();
        [global::ProtoBuf.ProtoMember(1, Name=@"m_TotalBuyedItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<BuyedItemMsg> m_TotalBuyedItems
        {
            get { return _m_TotalBuyedItems; }
        }
		private readonly List<BuyedItemMsg> _m_DailyBuyedItems = new List<BuyedItemMsg>();
        [global::ProtoBuf.ProtoMember(2, Name=@"m_DailyBuyedItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<BuyedItemMsg> m_DailyBuyedItems
        {
            get { return _m_DailyBuyedItems; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
