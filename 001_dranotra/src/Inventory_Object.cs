/*
 * Protobuf-net message contracts for inventory data: ItemInfo describes one item, ItemUpdateInfo
 * pairs a property selector with a signed amount, and InventoryInfo carries two repeated ItemInfo
 * lists. Required members are plain fields that are written on every serialize, even when zero.
 * Each optional member keeps a nullable backing field. Its getter substitutes a default when that
 * field is null, and its setter always marks it present. A companion Specified property and
 * ShouldSerialize/Reset methods expose and control that presence. Every class also stores
 * unrecognized wire fields in an extension object so they round-trip.
 */
namespace dranotra
{
  /// <summary>
  /// Fields 1 to 5 are required and stored directly; every later field is optional and uses the
  /// nullable-plus-Specified pattern, so reading a property alone never tells whether the value was
  /// sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemInfo")]
  public class ItemInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Leaves every optional field null, so a fresh instance serializes only the five required
    /// fields, which carry their CLR defaults such as 0 and NOT_EQUIPED.
    /// </summary>
    public ItemInfo() {}
    
    private ulong _item_id;
    /// <summary>
    /// TwosComplement selects plain varint encoding, so an id near the top of the ulong range takes
    /// up to ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong item_id
    {
      get { return _item_id; }
      set { _item_id = value; }
    }
    /// <summary>
    /// name_id is a plain numeric key; this message carries no string fields at all.
    /// </summary>
    private uint _name_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint name_id
    {
      get { return _name_id; }
      set { _name_id = value; }
    }
    /// <summary>
    /// Required, so level 0 is written on the wire rather than omitted.
    /// </summary>
    private uint _item_level;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"item_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint item_level
    {
      get { return _item_level; }
      set { _item_level = value; }
    }
    private ulong _amount;
    /// <summary>
    /// Unsigned 64-bit: subtracting past zero in unchecked code wraps to a huge value rather than
    /// going negative.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong amount
    {
      get { return _amount; }
      set { _amount = value; }
    }
    /// <summary>
    /// Required, so NOT_EQUIPED (0) is still written explicitly when nothing is held.
    /// </summary>
    private ItemInfo.BodyParts _body_parts;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"body_parts", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ItemInfo.BodyParts body_parts
    {
      get { return _body_parts; }
      set { _body_parts = value; }
    }
    /// <summary>
    /// Null means the field was absent on the wire or never assigned; the getter then reports
    /// ITEM_OPTION_CODE_NONE, which looks identical to an explicit NONE, so check
    /// option_codeSpecified to tell them apart.
    /// </summary>
    private ItemInfo.eItemOptionCode? _option_code;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"option_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ItemInfo.eItemOptionCode option_code
    {
      get { return _option_code ?? ItemInfo.eItemOptionCode.ITEM_OPTION_CODE_NONE; }
      // Any assignment, even of NONE, makes the field present and causes it to be serialized.
      set { _option_code = value; }
    }
    /// <summary>
    /// XmlIgnore keeps this helper out of XmlSerializer output and Browsable(false) hides it from
    /// property grids; it is not a wire field.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool option_codeSpecified
    {
      get { return _option_code != null; }
      // Acts only when the requested state differs from the current one. Example: on a fresh item,
      // setting true stores the getter's fallback NONE, so 0 is then written; setting false on a
      // present field nulls it; repeating either call changes nothing and keeps any stored value.
      set { if (value == (_option_code == null))_option_code = value ? this.option_code : (ItemInfo.eItemOptionCode?)null; }
    }
    /// <summary>
    /// Private, yet found by name through the ShouldSerializeX/ResetX pattern that protobuf-net and
    /// System.ComponentModel recognise; Reset returns the field to absent rather than to a stored
    /// zero.
    /// </summary>
    private bool ShouldSerializeoption_code() { return option_codeSpecified; }
    private void Resetoption_code() { option_codeSpecified = false; }

    private uint? _option_value;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"option_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint option_value
    {
      // Unset reads as 0, which cannot be told apart from a sent 0 except through
      // option_valueSpecified.
      get { return _option_value ?? default(uint); }
      set { _option_value = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool option_valueSpecified
    {
      get { return _option_value != null; }
      // Same state-change rule as option_codeSpecified: turning it on over an absent field stores
      // 0 explicitly, so 0 is then written.
      set { if (value == (_option_value == null))_option_value = value ? this.option_value : (uint?)null; }
    }
    private bool ShouldSerializeoption_value() { return option_valueSpecified; }
    private void Resetoption_value() { option_valueSpecified = false; }

    private ItemInfo.eItemUseEffect? _use_effect;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"use_effect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ItemInfo.eItemUseEffect use_effect
    {
      // An absent effect reads as IUE_NO_USE_EFFECT (0), the same as an explicit one.
      get { return _use_effect ?? ItemInfo.eItemUseEffect.IUE_NO_USE_EFFECT; }
      set { _use_effect = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool use_effectSpecified
    {
      get { return _use_effect != null; }
      set { if (value == (_use_effect == null))_use_effect = value ? this.use_effect : (ItemInfo.eItemUseEffect?)null; }
    }
    private bool ShouldSerializeuse_effect() { return use_effectSpecified; }
    private void Resetuse_effect() { use_effectSpecified = false; }

    /// <summary>
    /// Signed, unlike max_durability, so a negative value can be stored; with TwosComplement
    /// encoding a negative int is sign-extended to a ten-byte varint.
    /// </summary>
    private int? _durability;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"durability", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int durability
    {
      get { return _durability ?? default(int); }
      set { _durability = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool durabilitySpecified
    {
      get { return _durability != null; }
      // Setting false drops any stored durability, including a negative one, and makes the field
      // absent again.
      set { if (value == (_durability == null))_durability = value ? this.durability : (int?)null; }
    }
    private bool ShouldSerializedurability() { return durabilitySpecified; }
    private void Resetdurability() { durabilitySpecified = false; }

    private uint? _max_durability;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"max_durability", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint max_durability
    {
      // max_durability and durability are independent fields; nothing here keeps durability at or
      // below max_durability.
      get { return _max_durability ?? default(uint); }
      set { _max_durability = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool max_durabilitySpecified
    {
      get { return _max_durability != null; }
      set { if (value == (_max_durability == null))_max_durability = value ? this.max_durability : (uint?)null; }
    }
    private bool ShouldSerializemax_durability() { return max_durabilitySpecified; }
    private void Resetmax_durability() { max_durabilitySpecified = false; }

    private uint? _enchantment_level;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"enchantment_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint enchantment_level
    {
      get { return _enchantment_level ?? default(uint); }
      // enchantment_level also appears in ItemUpdateInfo.eItemInfoType as ENCHANTMENT_LEVEL, but
      // this class does not apply such updates itself.
      set { _enchantment_level = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool enchantment_levelSpecified
    {
      get { return _enchantment_level != null; }
      set { if (value == (_enchantment_level == null))_enchantment_level = value ? this.enchantment_level : (uint?)null; }
    }
    private bool ShouldSerializeenchantment_level() { return enchantment_levelSpecified; }
    private void Resetenchantment_level() { enchantment_levelSpecified = false; }

    private bool? _is_enchantable;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"is_enchantable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_enchantable
    {
      // An absent flag reads as false; only is_enchantableSpecified shows whether false was
      // actually sent.
      get { return _is_enchantable ?? default(bool); }
      set { _is_enchantable = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_enchantableSpecified
    {
      get { return _is_enchantable != null; }
      set { if (value == (_is_enchantable == null))_is_enchantable = value ? this.is_enchantable : (bool?)null; }
    }
    private bool ShouldSerializeis_enchantable() { return is_enchantableSpecified; }
    private void Resetis_enchantable() { is_enchantableSpecified = false; }

    /// <summary>
    /// Unset reads as INVEN_EQUIPMENT (0), the same as an explicit equipment setting; only
    /// inventory_typeSpecified distinguishes them.
    /// </summary>
    private ItemInfo.eInventoryType? _inventory_type;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"inventory_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ItemInfo.eInventoryType inventory_type
    {
      get { return _inventory_type ?? ItemInfo.eInventoryType.INVEN_EQUIPMENT; }
      set { _inventory_type = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool inventory_typeSpecified
    {
      get { return _inventory_type != null; }
      set { if (value == (_inventory_type == null))_inventory_type = value ? this.inventory_type : (ItemInfo.eInventoryType?)null; }
    }
    private bool ShouldSerializeinventory_type() { return inventory_typeSpecified; }
    private void Resetinventory_type() { inventory_typeSpecified = false; }

    /// <summary>
    /// The three price fields are unsigned 64-bit values with the same absent-reads-as-0 behaviour.
    /// </summary>
    private ulong? _buying_price;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"buying_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong buying_price
    {
      get { return _buying_price ?? default(ulong); }
      set { _buying_price = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool buying_priceSpecified
    {
      get { return _buying_price != null; }
      set { if (value == (_buying_price == null))_buying_price = value ? this.buying_price : (ulong?)null; }
    }
    private bool ShouldSerializebuying_price() { return buying_priceSpecified; }
    private void Resetbuying_price() { buying_priceSpecified = false; }

    private ulong? _selling_price;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"selling_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong selling_price
    {
      get { return _selling_price ?? default(ulong); }
      set { _selling_price = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool selling_priceSpecified
    {
      get { return _selling_price != null; }
      set { if (value == (_selling_price == null))_selling_price = value ? this.selling_price : (ulong?)null; }
    }
    private bool ShouldSerializeselling_price() { return selling_priceSpecified; }
    private void Resetselling_price() { selling_priceSpecified = false; }

    private ulong? _repair_price;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"repair_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong repair_price
    {
      get { return _repair_price ?? default(ulong); }
      set { _repair_price = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool repair_priceSpecified
    {
      get { return _repair_price != null; }
      set { if (value == (_repair_price == null))_repair_price = value ? this.repair_price : (ulong?)null; }
    }
    private bool ShouldSerializerepair_price() { return repair_priceSpecified; }
    private void Resetrepair_price() { repair_priceSpecified = false; }

    private ulong? _enchant_item_exp;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"enchant_item_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong enchant_item_exp
    {
      get { return _enchant_item_exp ?? default(ulong); }
      set { _enchant_item_exp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool enchant_item_expSpecified
    {
      get { return _enchant_item_exp != null; }
      set { if (value == (_enchant_item_exp == null))_enchant_item_exp = value ? this.enchant_item_exp : (ulong?)null; }
    }
    private bool ShouldSerializeenchant_item_exp() { return enchant_item_expSpecified; }
    private void Resetenchant_item_exp() { enchant_item_expSpecified = false; }

    private ulong? _enchant_cost;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"enchant_cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong enchant_cost
    {
      get { return _enchant_cost ?? default(ulong); }
      set { _enchant_cost = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool enchant_costSpecified
    {
      get { return _enchant_cost != null; }
      set { if (value == (_enchant_cost == null))_enchant_cost = value ? this.enchant_cost : (ulong?)null; }
    }
    private bool ShouldSerializeenchant_cost() { return enchant_costSpecified; }
    private void Resetenchant_cost() { enchant_costSpecified = false; }

    /// <summary>
    /// Stored as a raw uint with no scaling or bound enforced here; any range is left to the code
    /// that reads it.
    /// </summary>
    private uint? _enchant_option_prob;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"enchant_option_prob", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint enchant_option_prob
    {
      get { return _enchant_option_prob ?? default(uint); }
      set { _enchant_option_prob = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool enchant_option_probSpecified
    {
      get { return _enchant_option_prob != null; }
      set { if (value == (_enchant_option_prob == null))_enchant_option_prob = value ? this.enchant_option_prob : (uint?)null; }
    }
    private bool ShouldSerializeenchant_option_prob() { return enchant_option_probSpecified; }
    private void Resetenchant_option_prob() { enchant_option_probSpecified = false; }

    private ulong? _item_exp;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"item_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong item_exp
    {
      get { return _item_exp ?? default(ulong); }
      set { _item_exp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool item_expSpecified
    {
      get { return _item_exp != null; }
      set { if (value == (_item_exp == null))_item_exp = value ? this.item_exp : (ulong?)null; }
    }
    private bool ShouldSerializeitem_exp() { return item_expSpecified; }
    private void Resetitem_exp() { item_expSpecified = false; }

    /// <summary>
    /// is_lock and is_favorite use DataFormat.Default, which protobuf-net writes for bool as a
    /// single varint byte, 0 or 1.
    /// </summary>
    private bool? _is_lock;
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"is_lock", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_lock
    {
      get { return _is_lock ?? default(bool); }
      set { _is_lock = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_lockSpecified
    {
      // Turning this on over an absent flag stores false explicitly, so a 0 byte is then written
      // for field 22.
      get { return _is_lock != null; }
      set { if (value == (_is_lock == null))_is_lock = value ? this.is_lock : (bool?)null; }
    }
    private bool ShouldSerializeis_lock() { return is_lockSpecified; }
    private void Resetis_lock() { is_lockSpecified = false; }

    private bool? _is_favorite;
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"is_favorite", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_favorite
    {
      get { return _is_favorite ?? default(bool); }
      set { _is_favorite = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_favoriteSpecified
    {
      get { return _is_favorite != null; }
      set { if (value == (_is_favorite == null))_is_favorite = value ? this.is_favorite : (bool?)null; }
    }
    private bool ShouldSerializeis_favorite() { return is_favoriteSpecified; }
    private void Resetis_favorite() { is_favoriteSpecified = false; }

    /// <summary>
    /// Lazily created store for fields this contract does not declare, so data from a newer sender
    /// is kept and written back out on re-serialize.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      
    [global::ProtoBuf.ProtoContract(Name=@"BodyParts")]
    public enum BodyParts
    {
            
      /// <summary>
      /// Zero is also what an uninitialized body_parts holds, so a new ItemInfo starts as
      /// NOT_EQUIPED.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"NOT_EQUIPED", Value=0)]
      NOT_EQUIPED = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LEFT_HAND_HOLD", Value=256)]
      LEFT_HAND_HOLD = 256,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RIGHT_HAND_HOLD", Value=512)]
      RIGHT_HAND_HOLD = 512,
            
      /// <summary>
      /// 768 equals 256 | 512, the bitwise union of LEFT_HAND_HOLD and RIGHT_HAND_HOLD, so a mask
      /// test against either single-hand value matches it; the enum carries no Flags attribute.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"BOTH_HAND_HOLD", Value=768)]
      BOTH_HAND_HOLD = 768
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"eInventoryType")]
    public enum eInventoryType
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"INVEN_EQUIPMENT", Value=0)]
      INVEN_EQUIPMENT = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"INVEN_SUPPLY", Value=1)]
      INVEN_SUPPLY = 1,
            
      /// <summary>
      /// INVEN_INSTANCE has no matching list in InventoryInfo, which holds only equipment and
      /// supply lists.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"INVEN_INSTANCE", Value=2)]
      INVEN_INSTANCE = 2
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"eItemOptionCode")]
    public enum eItemOptionCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"ITEM_OPTION_CODE_NONE", Value=0)]
      ITEM_OPTION_CODE_NONE = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ITEM_OPTION_CODE_SKILL", Value=1)]
      ITEM_OPTION_CODE_SKILL = 1
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"eItemUseEffect")]
    public enum eItemUseEffect
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"IUE_NO_USE_EFFECT", Value=0)]
      IUE_NO_USE_EFFECT = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"IUE_ENCHANT_WEAPON", Value=1)]
      IUE_ENCHANT_WEAPON = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"IUE_RECOVER_DURABILITY", Value=2)]
      IUE_RECOVER_DURABILITY = 2
    }
  
  }

  /// <summary>
  /// Pairs an eItemInfoType selector with a signed amount; both are required, so each message
  /// always carries both values.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemUpdateInfo")]
  public class ItemUpdateInfo : global::ProtoBuf.IExtensible
  {
    public ItemUpdateInfo() {}
    
    private ItemUpdateInfo.eItemInfoType _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ItemUpdateInfo.eItemInfoType type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Signed 64-bit so it can hold negative amounts; with TwosComplement a negative value is
    /// encoded as a ten-byte varint rather than zigzag.
    /// </summary>
    private long _change_amount;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"change_amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long change_amount
    {
      get { return _change_amount; }
      set { _change_amount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      
    /// <summary>
    /// Values are not contiguous (2, 3, 4, 6, 7, 8); _type defaults to 0, which matches none of
    /// them, so a new ItemUpdateInfo holds an unnamed type until one is assigned.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"eItemInfoType")]
    public enum eItemInfoType
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"ENCHANTMENT_LEVEL", Value=2)]
      ENCHANTMENT_LEVEL = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DURABILITY", Value=3)]
      DURABILITY = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MAX_DURABILITY", Value=4)]
      MAX_DURABILITY = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ITEM_EXP", Value=6)]
      ITEM_EXP = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ITEM_OPTION_CODE", Value=7)]
      ITEM_OPTION_CODE = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ITEM_OPTION_VALUE", Value=8)]
      ITEM_OPTION_VALUE = 8
    }
  
  }

  /// <summary>
  /// Holds items split across two repeated fields; neither is marked required, so an empty list
  /// writes nothing.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InventoryInfo")]
  public class InventoryInfo : global::ProtoBuf.IExtensible
  {
    public InventoryInfo() {}
    
    /// <summary>
    /// Readonly and get-only: the list is never null and never replaced, so deserialization adds
    /// into this instance and callers change it in place instead of assigning.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ItemInfo> _equipment_list = new global::System.Collections.Generic.List<ItemInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"equipment_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemInfo> equipment_list
    {
      get { return _equipment_list; }
    }
  
    /// <summary>
    /// Same ownership rule as equipment_list; an item's presence here is independent of its
    /// inventory_type value, since nothing in this class checks one against the other.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ItemInfo> _supply_list = new global::System.Collections.Generic.List<ItemInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"supply_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemInfo> supply_list
    {
      get { return _supply_list; }
    }
  
    /// <summary>
    /// Shared ProtoBuf extension hook, lazily created as in the other contracts.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
