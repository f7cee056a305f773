/*
 * A protobuf-net reply with a required Result and IsFull, three optional counters that are omitted
 * when 0, and a repeated list of TDMatchInfoMsg entries. The list is created in the constructor,
 * has no setter, and is filled in place on read, so it is empty rather than null when field 6 is
 * absent. Each entry is encoded as its own length-delimited sub-message under field 6.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SyleDor
{
    [Serializable, ProtoContract(Name="Msg_LC_QueryTDMatchGroupResult")]
    public class Msg_LC_QueryTDMatchGroupResult : IExtensible
    {
        private int _result;
        private bool _isFull;
        private int _leftFightCount;
        private int _queryCount;
        private int _buyFightCount;
        private readonly List<TDMatchInfoMsg> _matchGroup;
        private IExtension _extensionData;

        public Msg_LC_QueryTDMatchGroupResult()
        {
            this._matchGroup = new List<TDMatchInfoMsg>();
        }

        [ProtoMember(1, IsRequired=true, Name="Result", DataFormat=DataFormat.TwosComplement)]
        public int Result
        {
            get
            {
                return this._result;
            }
            set
            {
                this._result = value;
            }
        }

        /// <summary>
        /// IsFull is required in this message, so false is still written, as 10 00.
        /// </summary>
        [ProtoMember(2, IsRequired=true, Name="IsFull", DataFormat=DataFormat.Default)]
        public bool IsFull
        {
            get
            {
                return this._isFull;
            }
            set
            {
                this._isFull = value;
            }
        }

        /// <summary>
        /// LeftFightCount, QueryCount and BuyFightCount all fall back to 0 when missing, so a count
        /// of 0 costs no bytes.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="LeftFightCount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int LeftFightCount
        {
            get
            {
                return this._leftFightCount;
            }
            set
            {
                this._leftFightCount = value;
            }
        }

        [ProtoMember(4, IsRequired=false, Name="QueryCount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int QueryCount
        {
            get
            {
                return this._queryCount;
            }
            set
            {
                this._queryCount = value;
            }
        }

        [ProtoMember(5, IsRequired=false, Name="BuyFightCount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int BuyFightCount
        {
            get
            {
                return this._buyFightCount;
            }
            set
            {
                this._buyFightCount = value;
            }
        }

        /// <summary>
        /// Reading appends to the existing list, so deserializing into an instance that already
        /// holds entries keeps the old entries ahead of the new ones.
        /// </summary>
        [ProtoMember(6, Name="MatchGroup", DataFormat=DataFormat.Default)]
        public List<TDMatchInfoMsg> MatchGroup
        {
            get
            {
                return this._matchGroup;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this._extensionData, createIfMissing);
        }
    }
}
