/*
 * Defines the request and reply for loading game configuration through protobuf-net. The request
 * holds only a transaction id. The reply sends that id back with two required nested configuration
 * objects and three optional numbers: a protocol version, a maximum inventory size and a mana cost
 * per tam game. Each optional number follows the same pattern: a nullable backing field read as 0
 * when absent, a Specified flag, and ShouldSerialize and Reset methods. protobuf-net uses these to
 * decide whether to write the number's tag.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace dranotra
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_GAME_CONFIG_REQ_PACKET")]
    public class ARCACLIENT_GAME_CONFIG_REQ_PACKET : global::ProtoBuf.IExtensible
    {
        private uint _transaction_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint transaction_id
        {
            get { return _transaction_id; }
            set { _transaction_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_GAME_CONFIG_ACK_PACKET")]
    public class ARCACLIENT_GAME_CONFIG_ACK_PACKET : global::ProtoBuf.IExtensible
    {
        private uint _transaction_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint transaction_id
        {
            get { return _transaction_id; }
            set { _transaction_id = value; }
        }
        
        /// <summary>
        /// Tag 2 is encoded as a length-delimited nested message. The property stores the reference
        /// exactly as assigned, with no copy and no null check.
        /// </summary>
        private HuntingConfig _hunting_config;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"hunting_config", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public HuntingConfig hunting_config
        {
            get { return _hunting_config; }
            set { _hunting_config = value; }
        }
        
        /// <summary>
        /// Tag 3 is encoded the same way as hunting_config and is also marked required.
        /// </summary>
        private EnchantmentConfig _enchantment_config;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"enchantment_config", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public EnchantmentConfig enchantment_config
        {
            get { return _enchantment_config; }
            set { _enchantment_config = value; }
        }
        
        /// <summary>
        /// Null means field 4 was not received or was never set. The getter then reports 0, so
        /// check arca_protocol_versionSpecified to tell an absent value from a real 0.
        /// </summary>
        private uint? _arca_protocol_version;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"arca_protocol_version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint arca_protocol_version
        {
            get { return _arca_protocol_version ?? default(uint); }
            set { _arca_protocol_version = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool arca_protocol_versionSpecified
        {
            get { return _arca_protocol_version != null; }
            // Only a change of state has an effect. Setting true on an absent version stores 0 so
            // that tag 4 gets written. Setting false clears a stored version, for example 3, back
            // to null so that tag 4 is left out.
            set { if (value == (_arca_protocol_version == null)) _arca_protocol_version = value ? this.arca_protocol_version : (uint?)null; }
        }
  
        /// <summary>
        /// Both methods go through the Specified flag, so ShouldSerialize and Reset always agree
        /// with the null state of the backing field.
        /// </summary>
        private bool ShouldSerializearca_protocol_version() { return arca_protocol_versionSpecified; }
        private void Resetarca_protocol_version() { arca_protocol_versionSpecified = false; }
        

        /// <summary>
        /// Tag 5 follows the same optional pattern. The getter returns 0 both when the size is
        /// unset and when it was set to 0, so check max_inventory_sizeSpecified to tell the two
        /// cases apart.
        /// </summary>
        private ulong? _max_inventory_size;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"max_inventory_size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong max_inventory_size
        {
            get { return _max_inventory_size ?? default(ulong); }
            set { _max_inventory_size = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool max_inventory_sizeSpecified
        {
            get { return _max_inventory_size != null; }
            // Setting true on an unset size stores 0 rather than leaving it null. Setting false on
            // a stored size, such as 200, discards it.
            set { if (value == (_max_inventory_size == null)) _max_inventory_size = value ? this.max_inventory_size : (ulong?)null; }
        }
  
        private bool ShouldSerializemax_inventory_size() { return max_inventory_sizeSpecified; }
        private void Resetmax_inventory_size() { max_inventory_sizeSpecified = false; }
        
        /// <summary>
        /// Tag 6 is an unsigned value read as 0 when absent. Assigning 0 through the property still
        /// stores a non-null value, so that 0 is written.
        /// </summary>
        private ulong? _mana_cost_per_tam_game;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mana_cost_per_tam_game", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong mana_cost_per_tam_game
        {
            get { return _mana_cost_per_tam_game ?? default(ulong); }
            set { _mana_cost_per_tam_game = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool mana_cost_per_tam_gameSpecified
        {
            get { return _mana_cost_per_tam_game != null; }
            set { if (value == (_mana_cost_per_tam_game == null)) _mana_cost_per_tam_game = value ? this.mana_cost_per_tam_game : (ulong?)null; }
        }
  
        /// <summary>
        /// Ties the writing of tag 6 to whether the backing field is non-null.
        /// </summary>
        private bool ShouldSerializemana_cost_per_tam_game() { return mana_cost_per_tam_gameSpecified; }
        private void Resetmana_cost_per_tam_game() { mana_cost_per_tam_gameSpecified = false; }
        /// <summary>
        /// Holds fields with tags this class does not declare, created only when GetExtensionObject
        /// is called with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
