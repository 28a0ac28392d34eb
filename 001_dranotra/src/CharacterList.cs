/*
 * Defines the request and reply messages for fetching an account's characters through
 * protobuf-net. The request carries only a transaction id. The reply sends that id back and adds a
 * repeated list of characters, an optional account grade and an optional crystal count. The
 * crystal count uses a nullable backing field with a Specified flag and ShouldSerialize and Reset
 * methods. Together these let protobuf-net write tag 4 only when a value was set, so an explicit 0
 * survives a round trip while an unset count is left out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace dranotra
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_CHARACTER_LIST_REQ_PACKET")]
    public class ARCACLIENT_CHARACTER_LIST_REQ_PACKET : global::ProtoBuf.IExtensible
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
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_CHARACTER_LIST_ACK_PACKET")]
    public class ARCACLIENT_CHARACTER_LIST_ACK_PACKET : global::ProtoBuf.IExtensible
    {
        private uint _transaction_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint transaction_id
        {
            get { return _transaction_id; }
            set { _transaction_id = value; }
        }
        
        /// <summary>
        /// The list is readonly and has no setter, so it is never null and is filled in place.
        /// During reading, each repeated tag-2 entry is added to it. An empty list writes no tag-2
        /// entries at all.
        /// </summary>
        private readonly List<ArcaCharacter> _character_list = new List<ArcaCharacter>();
        [global::ProtoBuf.ProtoMember(2, Name=@"character_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ArcaCharacter> character_list
        {
            get { return _character_list; }
        }
        
        private ArcaAccountGrade _account_grade;
        [global::System.ComponentModel.DefaultValue((string)null)]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"account_grade", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ArcaAccountGrade account_grade
        {
            get { return _account_grade; }
            set { _account_grade = value; }
        }
        
        /// <summary>
        /// Null means tag 4 was not received or never assigned, and the getter then returns 0. Any
        /// assignment through the property, including 0, makes the value present.
        /// </summary>
        private ulong? _crystals;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"crystals", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong crystals
        {
            get { return _crystals ?? default(ulong); }
            set { _crystals = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool crystalsSpecified
        {
            get { return _crystals != null; }
            // Acts only when the flag would change state. Setting true on a null field stores 0,
            // and setting false drops any stored value to null. Setting true when the field
            // already holds 7 leaves 7 in place.
            set { if (value == (_crystals == null)) _crystals = value ? this.crystals : (ulong?)null; }
        }
  
        /// <summary>
        /// protobuf-net checks this before writing tag 4, so an absent crystal count is never put
        /// on the wire.
        /// </summary>
        private bool ShouldSerializecrystals() { return crystalsSpecified; }
        private void Resetcrystals() { crystalsSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
