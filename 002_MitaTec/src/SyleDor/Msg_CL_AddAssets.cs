/*
 * Protobuf-net message holding four required int amounts at fields 1 to 4: m_Money, m_Gold, m_Exp
 * and m_Stamina. The class only carries them and applies nothing itself.
 */
using System;
using ProtoBuf;

namespace SyleDor
{
    [ProtoContract]
    [Serializable]
    public class Msg_CL_AddAssets : IExtensible
    {
        /// <summary>
        /// Because the field is required, a zero amount is still sent; under TwosComplement a
        /// negative amount is encoded as a ten-byte varint.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"m_Money", DataFormat = DataFormat.TwosComplement)]
        public int m_Money { get; set; }

        [ProtoMember(2, IsRequired = true, Name = @"m_Gold", DataFormat = DataFormat.TwosComplement)]
        public int m_Gold { get; set; }

        [ProtoMember(3, IsRequired = true, Name = @"m_Exp", DataFormat = DataFormat.TwosComplement)]
        public int m_Exp { get; set; }

        [ProtoMember(4, IsRequired = true, Name = @"m_Stamina", DataFormat = DataFormat.TwosComplement)]
        public int m_Stamina { get; set; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
