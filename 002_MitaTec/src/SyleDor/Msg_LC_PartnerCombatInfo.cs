/*
 * A protobuf-net message with a repeated int list, m_Partners, and three required int counters.
 * Because the counters are required, each one is written even when it is 0.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace SyleDor
{
    [Serializable, ProtoContract(Name="Msg_LC_PartnerCombatInfo")]
    public class Msg_LC_PartnerCombatInfo : IExtensible
    {
        private readonly List<int> _partners;
        private int _remainCount;
        private int _finishedCount;
        private int _buyCount;
        private IExtension _extensionData;

        /// <summary>
        /// The list is created here and never replaced, so reading appends to it and m_Partners
        /// never returns null.
        /// </summary>
        public Msg_LC_PartnerCombatInfo()
        {
            this._partners = new List<int>();
        }

        /// <summary>
        /// Field 1 is not packed, so each int carries its own tag byte 0x08. For [7] the bytes are
        /// 08 07, and an empty list adds nothing.
        /// </summary>
        [ProtoMember(1, Name="m_Partners", DataFormat=DataFormat.TwosComplement)]
        public List<int> m_Partners
        {
            get
            {
                return this._partners;
            }
        }

        /// <summary>
        /// Because this field is required, a count of 0 goes out as 10 00 rather than being
        /// dropped.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="m_RemainCount", DataFormat=DataFormat.TwosComplement)]
        public int m_RemainCount
        {
            get
            {
                return this._remainCount;
            }
            set
            {
                this._remainCount = value;
            }
        }

        [ProtoMember(3, IsRequired=true, Name="m_FinishedCount", DataFormat=DataFormat.TwosComplement)]
        public int m_FinishedCount
        {
            get
            {
                return this._finishedCount;
            }
            set
            {
                this._finishedCount = value;
            }
        }

        [ProtoMember(4, IsRequired=true, Name="m_BuyCount", DataFormat=DataFormat.TwosComplement)]
        public int m_BuyCount
        {
            get
            {
                return this._buyCount;
            }
            set
            {
                this._buyCount = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this._extensionData, createIfMissing);
        }
    }
}
