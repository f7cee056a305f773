/*
 * A protobuf-net message carrying one required bool, IsNext, under field 1, plus the IExtensible
 * store that keeps unknown fields read from the wire.
 */
using ProtoBuf;
using System;

namespace SyleDor
{
    [Serializable, ProtoContract(Name="Msg_CL_QueryTDMatchGroup")]
    public class Msg_CL_QueryTDMatchGroup : IExtensible
    {
        private bool _isNext;
        private IExtension _extensionData;

        public Msg_CL_QueryTDMatchGroup()
        {
        }

        /// <summary>
        /// Because the field is required, false is still written, as tag byte 0x08 followed by
        /// 0x00, rather than being left out.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="IsNext", DataFormat=DataFormat.Default)]
        public bool IsNext
        {
            get
            {
                return this._isNext;
            }
            set
            {
                this._isNext = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this._extensionData, createIfMissing);
        }
    }
}
