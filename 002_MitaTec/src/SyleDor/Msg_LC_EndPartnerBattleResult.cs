/*
 * A protobuf-net reply holding a required m_ResultCode, five optional ints, and a repeated list of
 * ints in m_Partners. The optional ints use DefaultValue(0), so any of them that are 0 are left
 * off the wire and read back as 0. The partner list is created empty by the constructor, has no
 * setter, and is filled in place when a message is read.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SyleDor
{
    [Serializable, ProtoContract(Name="Msg_LC_EndPartnerBattleResult")]
    public class Msg_LC_EndPartnerBattleResult : IExtensible
    {
        private int _resultCode;
        private int _remainCount;
        private int _finishedCount;
        private int _battleResult;
        private int _rewardItemId;
        private int _rewardItemNum;
        private readonly List<int> _partners;
        private IExtension _extensionData;

        /// <summary>
        /// Building the list here means m_Partners is never null, even for a message read from
        /// bytes that contain no field 7.
        /// </summary>
        public Msg_LC_EndPartnerBattleResult()
        {
            this._partners = new List<int>();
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

        [ProtoMember(2, IsRequired=false, Name="m_RemainCount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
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

        [ProtoMember(3, IsRequired=false, Name="m_FinishedCount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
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

        /// <summary>
        /// Since 0 is the default, a battle result of 0 is not sent at all, and a receiver cannot
        /// tell it apart from an absent field.
        /// </summary>
        [ProtoMember(4, IsRequired=false, Name="m_BattleResult", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int m_BattleResult
        {
            get
            {
                return this._battleResult;
            }
            set
            {
                this._battleResult = value;
            }
        }

        [DefaultValue(0), ProtoMember(5, IsRequired=false, Name="m_RewardItemId", DataFormat=DataFormat.TwosComplement)]
        public int m_RewardItemId
        {
            get
            {
                return this._rewardItemId;
            }
            set
            {
                this._rewardItemId = value;
            }
        }

        [DefaultValue(0), ProtoMember(6, IsRequired=false, Name="m_RewardItemNum", DataFormat=DataFormat.TwosComplement)]
        public int m_RewardItemNum
        {
            get
            {
                return this._rewardItemNum;
            }
            set
            {
                this._rewardItemNum = value;
            }
        }

        /// <summary>
        /// This field is not packed, so every int goes out with its own tag byte 0x38. For example,
        /// the list [3, 5] encodes as 38 03 38 05, and an empty list writes nothing.
        /// </summary>
        [ProtoMember(7, Name="m_Partners", DataFormat=DataFormat.TwosComplement)]
        public List<int> m_Partners
        {
            get
            {
                return this._partners;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this._extensionData, createIfMissing);
        }
    }
}
