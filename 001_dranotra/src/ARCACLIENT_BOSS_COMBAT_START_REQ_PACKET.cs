/*
 * Holds a client request to start a boss combat as a protobuf message that protobuf-net reads and
 * writes. The request carries a transaction id, the character, the boss combat and the weapon item
 * to use. All four fields are marked required, so each one is written even when it holds 0.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace dranotra
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_BOSS_COMBAT_START_REQ_PACKET")]
    public class ARCACLIENT_BOSS_COMBAT_START_REQ_PACKET : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tag 1 is written as a plain varint because of the TwosComplement format, and it is still
        /// written when the value is 0 because the field is required.
        /// </summary>
        private uint _transaction_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint transaction_id
        {
            get { return _transaction_id; }
            set { _transaction_id = value; }
        }

        private ulong _arca_character_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"arca_character_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong arca_character_id
        {
            get { return _arca_character_id; }
            set { _arca_character_id = value; }
        }

        private ulong _boss_combat_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"boss_combat_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong boss_combat_id
        {
            get { return _boss_combat_id; }
            set { _boss_combat_id = value; }
        }

        private ulong _weapon_item_id;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"weapon_item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong weapon_item_id
        {
            get { return _weapon_item_id; }
            set { _weapon_item_id = value; }
        }

        /// <summary>
        /// Keeps fields with unknown tags so protobuf-net can carry them through a read and write.
        /// Extensible.GetExtensionObject creates this object only when createIfMissing is true, so
        /// it stays null until something needs it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
