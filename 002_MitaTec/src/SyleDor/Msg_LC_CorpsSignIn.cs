/*
 * A protobuf-net message with two required fields, an int m_Stamina and a bool m_CorpsSignInState,
 * plus the IExtensible store that keeps unknown fields read from the wire.
 */
using ProtoBuf;
using System;

namespace SyleDor
{
    [Serializable, ProtoContract(Name="Msg_LC_CorpsSignIn")]
    public class Msg_LC_CorpsSignIn : IExtensible
    {
        private int _stamina;
        private bool _corpsSignInState;
        private IExtension _extensionData;

        public Msg_LC_CorpsSignIn()
        {
        }

        /// <summary>
        /// Both fields are required, so an all-default instance still encodes as four bytes: 08 00
        /// for m_Stamina and 10 00 for the bool.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="m_Stamina", DataFormat=DataFormat.TwosComplement)]
        public int m_Stamina
        {
            get
            {
                return this._stamina;
            }
            set
            {
                this._stamina = value;
            }
        }

        [ProtoMember(2, IsRequired=true, Name="m_CorpsSignInState", DataFormat=DataFormat.Default)]
        public bool m_CorpsSignInState
        {
            get
            {
                return this._corpsSignInState;
            }
            set
            {
                this._corpsSignInState = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this._extensionData, createIfMissing);
        }
    }
}
