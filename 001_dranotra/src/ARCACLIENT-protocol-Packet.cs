/*
 * Defines the protobuf-net message contracts for request and acknowledgement pairs covering a shop
 * enchant, a notice list, an exchange of RSA and AES key material, and an achievement list, plus
 * the Notice, Achievement and AchievementReward records they carry. Each class maps its properties
 * to fixed protobuf field numbers. Required scalars are written even when they hold their default.
 * Optional scalars sit in nullable backing fields, and a Specified flag and a ShouldSerialize
 * method decide whether they are written. Repeated fields are read-only lists that are filled in
 * place, and every class keeps an extension slot for fields it does not declare.
 */
namespace dranotra
{
    /// <summary>
    /// Enchant request: names one target item by its 64-bit id and lists the MaterialItem entries
    /// to use. Field numbers 1 to 3 are the wire identity, so renaming a property is harmless, but
    /// renumbering breaks compatibility with the other side.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_SHOP_ENCHANT_ITEM_REQ_PACKET")]
    public class ARCACLIENT_SHOP_ENCHANT_ITEM_REQ_PACKET : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Field 1 in every REQ and ACK class in this namespace. The ack classes declare the same
        /// field, so a request and its reply can carry the same value. TwosComplement on a uint is
        /// a plain varint, so small ids such as 5 take a single byte.
        /// </summary>
        private uint _transaction_id;
        /// <summary>
        /// IsRequired = true makes protobuf-net write this field even when it is 0, so the other
        /// side always receives a transaction id.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint transaction_id
        {
            get { return _transaction_id; }
            set { _transaction_id = value; }
        }
        /// <summary>
        /// The 64-bit id is encoded as a varint. Values at or above 2^63 still fit because the type
        /// is unsigned.
        /// </summary>
        private ulong _target_item_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"target_item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong target_item_id
        {
            get { return _target_item_id; }
            set { _target_item_id = value; }
        }
        /// <summary>
        /// The list is created with the object and has no setter, so it is never null. On
        /// deserialization protobuf-net adds elements through the getter. To change the contents,
        /// clear the list and add to it; the list itself cannot be replaced.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MaterialItem> _material_items = new global::System.Collections.Generic.List<MaterialItem>();
        /// <summary>
        /// This repeated field has no IsRequired. An empty list writes nothing, and reading a
        /// message without field 3 leaves the list empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"material_items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MaterialItem> material_items
        {
            get { return _material_items; }
        }

        /// <summary>
        /// Stores fields read from the wire that this contract does not declare, so they can be
        /// written back out. It stays null until GetExtensionObject is called with createIfMissing
        /// true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation, so the method is reached only through the
        /// interface. The ref argument lets the library create the backing object lazily in this
        /// field.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Enchant reply: a required result code, two repeated lists, and an optional target item, cost
    /// and crystals. On failure the optional fields can be absent rather than zero.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET")]
    public class ARCACLIENT_SHOP_ENCHANT_ITEM_ACK_PACKET : global::ProtoBuf.IExtensible
    {
        private uint _transaction_id;
        /// <summary>
        /// Typed as the nested eResultCode below, not the SYN_AES ack's enum of the same name. The
        /// two sets of values differ.
        /// </summary>
        private eResultCode _result;
        private readonly global::System.Collections.Generic.List<ItemUpdateInfo> _update_info_list = new global::System.Collections.Generic.List<ItemUpdateInfo>();
        /// <summary>
        /// Plain reference field. A null value with IsRequired = false and DefaultValue(null)
        /// leaves field 4 off the wire, and reading a message without it leaves the field null.
        /// </summary>
        private ItemInfo _target_item_info;
        private readonly global::System.Collections.Generic.List<ItemInfo> _use_item_info_list = new global::System.Collections.Generic.List<ItemInfo>();
        /// <summary>
        /// Nullable backing fields let cost and crystals tell "not sent" apart from "sent as 0".
        /// The public getters hide that difference.
        /// </summary>
        private ulong? _cost;
        private ulong? _crystals;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint transaction_id
        {
            get { return _transaction_id; }
            set { _transaction_id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public eResultCode result
        {
            get { return _result; }
            set { _result = value; }
        }
        [global::ProtoBuf.ProtoMember(3, Name=@"update_info_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemUpdateInfo> update_info_list
        {
            get { return _update_info_list; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"target_item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ItemInfo target_item_info
        {
            get { return _target_item_info; }
            set { _target_item_info = value; }
        }
        [global::ProtoBuf.ProtoMember(5, Name=@"use_item_info_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemInfo> use_item_info_list
        {
            get { return _use_item_info_list; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong cost
        {
            // Returns 0 when absent, so cost == 0 cannot tell a missing field from an explicit
            // zero. Read costSpecified for that.
            get { return _cost ?? default(ulong); }
            // Any assignment, including 0, marks the field as present, and it will then be
            // written.
            set { _cost = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool costSpecified
        {
            get { return _cost != null; }
            // Changes state only when the flag differs from the current state. Example: with _cost
            // null, setting true stores this.cost, which is 0, so the field becomes present as 0.
            // Setting true again does nothing. Setting false nulls it and drops the stored value.
            set { if (value == (_cost == null)) _cost = value ? this.cost : (ulong?)null; }
        }
        /// <summary>
        /// protobuf-net calls ShouldSerializecost by name to decide whether to write field 6.
        /// Resetcost reverts the field to absent.
        /// </summary>
        private bool ShouldSerializecost() { return costSpecified; }
        private void Resetcost() { costSpecified = false; }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"crystals", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong crystals
        {
            // Same pattern as cost: returns 0 when field 7 was not sent, and any assignment makes
            // it present.
            get { return _crystals ?? default(ulong); }
            set { _crystals = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool crystalsSpecified
        {
            get { return _crystals != null; }
            // Same as costSpecified. Setting true on an absent field stores 0, and setting false
            // discards any stored amount.
            set { if (value == (_crystals == null)) _crystals = value ? this.crystals : (ulong?)null; }
        }
        private bool ShouldSerializecrystals() { return crystalsSpecified; }
        private void Resetcrystals() { crystalsSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Success is 1 and the failure codes are 128 and above. The numeric values are what travel
        /// on the wire, so they must match the other side exactly.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"eResultCode")]
        public enum eResultCode
        {

            [global::ProtoBuf.ProtoEnum(Name=@"ENCHANT_SUCCESS", Value=1)]
            ENCHANT_SUCCESS = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"ENCHANT_FAIL", Value=128)]
            ENCHANT_FAIL = 128,
            
            [global::ProtoBuf.ProtoEnum(Name=@"ENCHANT_FAIL_NOT_ENOUGH_MONEY", Value=129)]
            ENCHANT_FAIL_NOT_ENOUGH_MONEY = 129,
            
            [global::ProtoBuf.ProtoEnum(Name=@"ENCHANT_FAIL_TARGET_ITEM_NOT_FOUND", Value=130)]
            ENCHANT_FAIL_TARGET_ITEM_NOT_FOUND = 130,
            
            [global::ProtoBuf.ProtoEnum(Name=@"ENCHANT_FAIL_NO_MATERIAL_ITEMS", Value=131)]
            ENCHANT_FAIL_NO_MATERIAL_ITEMS = 131
        }

    }

    /// <summary>
    /// One notice entry, carried in the notice list reply. All four fields are required, so each is
    /// written even at its default.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Notice")]
    public class Notice : global::ProtoBuf.IExtensible
    {
        private uint _notice_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"notice_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint notice_id
        {
            get { return _notice_id; }
            set { _notice_id = value; }
        }
        private string _text;
        /// <summary>
        /// Strings travel as UTF-8 length-delimited fields, and an empty string is written with a
        /// length of 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string text
        {
            get { return _text; }
            set { _text = value; }
        }
        private string _url;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string url
        {
            get { return _url; }
            set { _url = value; }
        }
        /// <summary>
        /// A signed 64-bit value with TwosComplement. A negative value is written as a 10-byte
        /// varint, while small non-negative values stay short.
        /// </summary>
        private long _notice_end_time;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"notice_end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long notice_end_time
        {
            get { return _notice_end_time; }
            set { _notice_end_time = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Notice request: holds only the transaction id, so an instance needs nothing else set before
    /// sending.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_NOTICE_REQ_PACKET")]
    public class ARCACLIENT_NOTICE_REQ_PACKET : global::ProtoBuf.IExtensible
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

    /// <summary>
    /// Notice reply: a list of Notice records plus a required packet_end flag.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_NOTICE_ACK_PACKET")]
    public class ARCACLIENT_NOTICE_ACK_PACKET : global::ProtoBuf.IExtensible
    {
        private uint _transaction_id;
        /// <summary>
        /// Read-only list like the other repeated fields. A reply with no notices writes no field 2
        /// and reads back as an empty list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Notice> _notice_list = new global::System.Collections.Generic.List<Notice>();
        private bool _packet_end;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint transaction_id
        {
            get { return _transaction_id; }
            set { _transaction_id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, Name=@"notice_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Notice> notice_list
        {
            get { return _notice_list; }
        }

        /// <summary>
        /// Required bool, so false is written explicitly, and a reader always finds the flag
        /// present instead of relying on a default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"packet_end", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool packet_end
        {
            get { return _packet_end; }
            set { _packet_end = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// RSA public key request: only the transaction id, mirroring the notice request.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_RSA_PUBLIC_KEY_REQ_PACKET")]
    public class ARCACLIENT_RSA_PUBLIC_KEY_REQ_PACKET : global::ProtoBuf.IExtensible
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

    /// <summary>
    /// RSA public key reply: the modulus and exponent travel as raw byte arrays. This class does
    /// not define their byte order or length.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_RSA_PUBLIC_KEY_ACK_PACKET")]
    public class ARCACLIENT_RSA_PUBLIC_KEY_ACK_PACKET : global::ProtoBuf.IExtensible
    {
        private uint _transaction_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint transaction_id
        {
            get { return _transaction_id; }
            set { _transaction_id = value; }
        }
        /// <summary>
        /// The setter stores the caller's array reference, so later changes to that array show up
        /// in this message until it is serialized.
        /// </summary>
        private byte[] _rsa_modules;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"rsa_modules", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] rsa_modules
        {
            // After deserialization this holds the exact bytes received. Nothing here checks the
            // length or content.
            get { return _rsa_modules; }
            set { _rsa_modules = value; }
        }
        /// <summary>
        /// Also required, and written as a length-delimited byte field like rsa_modules.
        /// </summary>
        private byte[] _rsa_exponent;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"rsa_exponent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] rsa_exponent
        {
            get { return _rsa_exponent; }
            set { _rsa_exponent = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// SYN_AES request: carries an aes_key and iv as required byte arrays. Their sizes are not
    /// checked in this class.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_SYN_AES_REQ_PACKET")]
    public class ARCACLIENT_SYN_AES_REQ_PACKET : global::ProtoBuf.IExtensible
    {
        private uint _transaction_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint transaction_id
        {
            get { return _transaction_id; }
            set { _transaction_id = value; }
        }
        private byte[] _aes_key;
        /// <summary>
        /// Length-delimited bytes. An empty array is written with a length of 0, which is distinct
        /// from any non-empty key.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"aes_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] aes_key
        {
            get { return _aes_key; }
            set { _aes_key = value; }
        }
        private byte[] _iv;
        /// <summary>
        /// Kept separate from aes_key as field 3. The two arrays are independent references set by
        /// the caller.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"iv", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] iv
        {
            get { return _iv; }
            set { _iv = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// SYN_AES reply: the transaction id plus a result drawn from its own nested three-value enum.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_SYN_AES_ACK_PACKET")]
    public class ARCACLIENT_SYN_AES_ACK_PACKET : global::ProtoBuf.IExtensible
    {
        private uint _transaction_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint transaction_id
        {
            get { return _transaction_id; }
            set { _transaction_id = value; }
        }
        /// <summary>
        /// Resolves to the nested enum in this class, not the enchant ack's eResultCode, because
        /// nested types shadow the outer namespace.
        /// </summary>
        private eResultCode _result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public eResultCode result
        {
            get { return _result; }
            set { _result = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Values 1 to 3. SYN_SUCCESS is 1, so a result field left at 0 matches none of these
        /// members.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"eResultCode")]
        public enum eResultCode
        {

            [global::ProtoBuf.ProtoEnum(Name=@"SYN_SUCCESS", Value=1)]
            SYN_SUCCESS = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"SYN_FAIL", Value=2)]
            SYN_FAIL = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"SYN_FAIL_INVAILD_DATA", Value=3)]
            SYN_FAIL_INVAILD_DATA = 3
        }

    }

    /// <summary>
    /// One reward entry: a required type, plus a model id and amount that are each optional and
    /// tracked through the Specified pattern.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AchievementReward")]
    public class AchievementReward : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Value 0 is NONE, so a newly created reward reports NONE until reward_type is assigned.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"eAchievementRewardType")]
        public enum eAchievementRewardType
        {

            [global::ProtoBuf.ProtoEnum(Name=@"ACHIEVEMENT_REWARD_TYPE_NONE", Value=0)]
            ACHIEVEMENT_REWARD_TYPE_NONE = 0,
            
            [global::ProtoBuf.ProtoEnum(Name=@"ACHIEVEMENT_REWARD_TYPE_ARCA_TAM_POINT", Value=1)]
            ACHIEVEMENT_REWARD_TYPE_ARCA_TAM_POINT = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"ACHIEVEMENT_REWARD_TYPE_ARCA_ITEM", Value=2)]
            ACHIEVEMENT_REWARD_TYPE_ARCA_ITEM = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"ACHIEVEMENT_REWARD_TYPE_ARCA_CRYSTAL", Value=3)]
            ACHIEVEMENT_REWARD_TYPE_ARCA_CRYSTAL = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"ACHIEVEMENT_REWARD_TYPE_ARCA_RAID_TICKET", Value=4)]
            ACHIEVEMENT_REWARD_TYPE_ARCA_RAID_TICKET = 4,
            
            [global::ProtoBuf.ProtoEnum(Name=@"ACHIEVEMENT_REWARD_TYPE_ARCA_ITEM_BOX", Value=5)]
            ACHIEVEMENT_REWARD_TYPE_ARCA_ITEM_BOX = 5
        }

        /// <summary>
        /// Starts at 0, which is ACHIEVEMENT_REWARD_TYPE_NONE. Being required, it is written even
        /// with that value.
        /// </summary>
        private AchievementReward.eAchievementRewardType _reward_type;
        /// <summary>
        /// Nullable so a reward without a model id or amount can leave fields 2 and 3 off the wire.
        /// </summary>
        private uint? _model_id;
        private ulong? _amount;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"reward_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public AchievementReward.eAchievementRewardType reward_type
        {
            get { return _reward_type; }
            set { _reward_type = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"model_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint model_id
        {
            // Returns 0 when field 2 is absent. Use model_idSpecified to tell that apart from a
            // real 0.
            get { return _model_id ?? default(uint); }
            set { _model_id = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool model_idSpecified
        {
            get { return _model_id != null; }
            // Same toggle as in the enchant ack: setting true on an absent value stores 0, and
            // setting false clears it to null.
            set { if (value == (_model_id == null)) _model_id = value ? this.model_id : (uint?)null; }
        }
        private bool ShouldSerializemodel_id() { return model_idSpecified; }
        private void Resetmodel_id() { model_idSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong amount
        {
            // Returns 0 when field 3 is absent, and any assignment marks it present.
            get { return _amount ?? default(ulong); }
            set { _amount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool amountSpecified
        {
            get { return _amount != null; }
            // Turning the flag off discards any stored amount. Turning it back on yields 0, not
            // the earlier value.
            set { if (value == (_amount == null)) _amount = value ? this.amount : (ulong?)null; }
        }
        private bool ShouldSerializeamount() { return amountSpecified; }
        private void Resetamount() { amountSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One achievement record with eight required fields, two of them nested enums. Every field is
    /// written even at its default.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Achievement")]
    public class Achievement : global::ProtoBuf.IExtensible
    {

        [global::ProtoBuf.ProtoContract(Name=@"eAchievementDisplayType")]
        public enum eAchievementDisplayType
        {

            /// <summary>
            /// The display types start at 1, so the field default of 0 is not one of these named
            /// members.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"ACHIEVEMENT_DISPLAY_TYPE_SINGLE", Value=1)]
            ACHIEVEMENT_DISPLAY_TYPE_SINGLE = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"ACHIEVEMENT_DISPLAY_TYPE_DIVISION", Value=2)]
            ACHIEVEMENT_DISPLAY_TYPE_DIVISION = 2
        }

        [global::ProtoBuf.ProtoContract(Name=@"eAchievementType")]
        public enum eAchievementType
        {

            /// <summary>
            /// Value 0, NOT_DEFINED, is also what a new Achievement holds in achievement_type
            /// before assignment.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"ACHIEVEMENT_TYPE_NOT_DEFINED", Value=0)]
            ACHIEVEMENT_TYPE_NOT_DEFINED = 0,
            
            [global::ProtoBuf.ProtoEnum(Name=@"ACHIEVEMENT_TYPE_ENCHANT_WEAPON", Value=1)]
            ACHIEVEMENT_TYPE_ENCHANT_WEAPON = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"ACHIEVEMENT_TYPE_GET_TAM_POINT", Value=2)]
            ACHIEVEMENT_TYPE_GET_TAM_POINT = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"ACHIEVEMENT_TYPE_WIN_BOSS_WITHOUT_DEATH", Value=3)]
            ACHIEVEMENT_TYPE_WIN_BOSS_WITHOUT_DEATH = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"ACHIEVEMENT_TYPE_REACH_ACCOUNT_GRADE", Value=4)]
            ACHIEVEMENT_TYPE_REACH_ACCOUNT_GRADE = 4,
            
            [global::ProtoBuf.ProtoEnum(Name=@"ACHIEVEMENT_TYPE_HIGH_SCORE_IN_TAM_GAME", Value=5)]
            ACHIEVEMENT_TYPE_HIGH_SCORE_IN_TAM_GAME = 5,
            
            [global::ProtoBuf.ProtoEnum(Name=@"ACHIEVEMENT_TYPE_CLEAR_TOWER_OF_MAGE", Value=6)]
            ACHIEVEMENT_TYPE_CLEAR_TOWER_OF_MAGE = 6
        }

        /// <summary>
        /// The backing fields start at their type defaults. That makes display_type 0, which
        /// matches no named member until it is set.
        /// </summary>
        private uint _achievement_id;
        private Achievement.eAchievementType _achievement_type;
        private uint _asset_id;
        /// <summary>
        /// quantity and requirement_quantity are both unsigned 64-bit. Any comparison between them
        /// happens outside this class.
        /// </summary>
        private ulong _quantity;
        private ulong _requirement_quantity;
        /// <summary>
        /// Signed int with TwosComplement, so a negative level would be written as a 10-byte
        /// varint.
        /// </summary>
        private int _criteria_level;
        private int _max_criteria_level;
        private Achievement.eAchievementDisplayType _display_type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"achievement_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint achievement_id
        {
            get { return _achievement_id; }
            set { _achievement_id = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"achievement_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Achievement.eAchievementType achievement_type
        {
            get { return _achievement_type; }
            set { _achievement_type = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"asset_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint asset_id
        {
            get { return _asset_id; }
            set { _asset_id = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"quantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"requirement_quantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong requirement_quantity
        {
            get { return _requirement_quantity; }
            set { _requirement_quantity = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"criteria_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int criteria_level
        {
            get { return _criteria_level; }
            set { _criteria_level = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"max_criteria_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int max_criteria_level
        {
            get { return _max_criteria_level; }
            set { _max_criteria_level = value; }
        }
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"display_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Achievement.eAchievementDisplayType display_type
        {
            get { return _display_type; }
            set { _display_type = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Achievement list request: only the transaction id, like the other request-only messages
    /// here.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_ACHIEVEMENT_LIST_REQ_PACKET")]
    public class ARCACLIENT_ACHIEVEMENT_LIST_REQ_PACKET : global::ProtoBuf.IExtensible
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

    /// <summary>
    /// Achievement list reply: the transaction id and a repeated list of Achievement records.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_ACHIEVEMENT_LIST_ACK_PACKET")]
    public class ARCACLIENT_ACHIEVEMENT_LIST_ACK_PACKET : global::ProtoBuf.IExtensible
    {
        private uint _transaction_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint transaction_id
        {
            get { return _transaction_id; }
            set { _transaction_id = value; }
        }
        /// <summary>
        /// Read-only and never null. Deserialization appends each received Achievement to this
        /// list, and an empty reply leaves it empty.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Achievement> _achievements = new global::System.Collections.Generic.List<Achievement>();
        [global::ProtoBuf.ProtoMember(2, Name=@"achievements", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Achievement> achievements
        {
            get { return _achievements; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
