/*
 * A protobuf-net reply with a required result code and four optional counters. Only m_ResultCode
 * is always written. The other four carry DefaultValue(0), so protobuf-net omits each one that
 * equals 0, and a receiver that finds it missing keeps the 0 it starts with. A reply holding only
 * a result code of 0 therefore encodes as the two bytes 08 00.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace SyleDor
{
    [Serializable, ProtoContract(Name="Msg_LC_BuyPartnerCombatTicketResult")]
    public class Msg_LC_BuyPartnerCombatTicketResult : IExtensible
    {
        private int _resultCode;
        private int _curDiamond;
        private int _remainCount;
        private int _buyCount;
        private int _goldCash;
        private IExtension _extensionData;

        public Msg_LC_BuyPartnerCombatTicketResult()
        {
        }

        [ProtoMember(1, IsRequired=true, Name="m_ResultCode", DataFormat=DataFormat.TwosComplement)]
        public int m_ResultCode
        {
            get
            {
                return this._resultCode;
            }
            set
            {
                this._resultCode = value;
            }
        }

        /// <summary>
        /// Zero and absent cannot be told apart here. A diamond count of 0 is not sent and reads
        /// back as 0, while 25 is sent as tag 0x10 followed by 0x19.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="m_CurDiamond", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int m_CurDiamond
        {
            get
            {
                return this._curDiamond;
            }
            set
            {
                this._curDiamond = value;
            }
        }

        /// <summary>
        /// The order of the DefaultValue and ProtoMember attributes has no effect; only field
        /// number 3 identifies this value on the wire.
        /// </summary>
        [DefaultValue(0), ProtoMember(3, IsRequired=false, Name="m_RemainCount", DataFormat=DataFormat.TwosComplement)]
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

        [DefaultValue(0), ProtoMember(4, IsRequired=false, Name="m_BuyCount", DataFormat=DataFormat.TwosComplement)]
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

        [ProtoMember(5, IsRequired=false, Name="m_GoldCash", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int m_GoldCash
        {
            get
            {
                return this._goldCash;
            }
            set
            {
                this._goldCash = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this._extensionData, createIfMissing);
        }
    }
}
