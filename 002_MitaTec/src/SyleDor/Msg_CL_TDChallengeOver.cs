/*
 * A protobuf-net message reporting a finished challenge: a success flag, two damage totals, two
 * lists of DamageInfoData entries and an integer Sign. The four scalars are required and always
 * written. The two lists are optional repeated fields. Each list is created empty in the
 * constructor and has no setter, so deserialization adds entries to the existing list, and an
 * empty list puts nothing on the wire.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace SyleDor
{
    [Serializable, ProtoContract(Name="Msg_CL_TDChallengeOver")]
    public class Msg_CL_TDChallengeOver : IExtensible
    {
        private bool _isSuccess;
        private int _challengerDamage;
        private int _targetDamage;
        private readonly List<DamageInfoData> _challengerPartnerDamage;
        private readonly List<DamageInfoData> _targetPartnerDamage;
        private int _sign;
        private IExtension _extensionData;

        /// <summary>
        /// Creating both lists here means the getters never return null; because neither property
        /// can be assigned, the lists can only be filled with Add or by the serializer.
        /// </summary>
        public Msg_CL_TDChallengeOver()
        {
            this._challengerPartnerDamage = new List<DamageInfoData>();
            this._targetPartnerDamage = new List<DamageInfoData>();
        }

        [ProtoMember(1, IsRequired=true, Name="IsSuccess", DataFormat=DataFormat.Default)]
        public bool IsSuccess
        {
            get
            {
                return this._isSuccess;
            }
            set
            {
                this._isSuccess = value;
            }
        }

        /// <summary>
        /// The damage totals use TwosComplement, so a value such as 300 takes two varint bytes,
        /// while any negative value takes ten.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="ChallengerDamage", DataFormat=DataFormat.TwosComplement)]
        public int ChallengerDamage
        {
            get
            {
                return this._challengerDamage;
            }
            set
            {
                this._challengerDamage = value;
            }
        }

        [ProtoMember(3, IsRequired=true, Name="TargetDamage", DataFormat=DataFormat.TwosComplement)]
        public int TargetDamage
        {
            get
            {
                return this._targetDamage;
            }
            set
            {
                this._targetDamage = value;
            }
        }

        /// <summary>
        /// Each DamageInfoData is written as its own length-delimited sub-message under field 4, in
        /// list order. When reading, protobuf-net appends the entries to this existing list.
        /// </summary>
        [ProtoMember(4, Name="ChallengerPartnerDamage", DataFormat=DataFormat.Default)]
        public List<DamageInfoData> ChallengerPartnerDamage
        {
            get
            {
                return this._challengerPartnerDamage;
            }
        }

        [ProtoMember(5, Name="TargetPartnerDamage", DataFormat=DataFormat.Default)]
        public List<DamageInfoData> TargetPartnerDamage
        {
            get
            {
                return this._targetPartnerDamage;
            }
        }

        /// <summary>
        /// Required like the other scalars, so a Sign of 0 is still sent.
        /// </summary>
        [ProtoMember(6, IsRequired=true, Name="Sign", DataFormat=DataFormat.TwosComplement)]
        public int Sign
        {
            get
            {
                return this._sign;
            }
            set
            {
                this._sign = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this._extensionData, createIfMissing);
        }
    }
}
