/*
 * A protobuf-net reply carrying a required Result code and two optional counters, BuyCount and
 * CurFightCount. Each counter is omitted from the wire when it is 0 and read back as 0 when
 * missing.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace SyleDor
{
    [Serializable, ProtoContract(Name="Msg_LC_BuyTDFightCountResult")]
    public class Msg_LC_BuyTDFightCountResult : IExtensible
    {
        private int _result;
        private int _buyCount;
        private int _curFightCount;
        private IExtension _extensionData;

        public Msg_LC_BuyTDFightCountResult()
        {
        }

        /// <summary>
        /// Result is the only field that is always written, so even an all-zero reply encodes as
        /// the two bytes 08 00.
        /// </summary>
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

        [ProtoMember(2, IsRequired=false, Name="BuyCount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int BuyCount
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

        /// <summary>
        /// A negative CurFightCount does not match the default, so it is written, and it takes ten
        /// bytes under TwosComplement.
        /// </summary>
        [DefaultValue(0), ProtoMember(3, IsRequired=false, Name="CurFightCount", DataFormat=DataFormat.TwosComplement)]
        public int CurFightCount
        {
            get
            {
                return this._curFightCount;
            }
            set
            {
                this._curFightCount = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this._extensionData, createIfMissing);
        }
    }
}
