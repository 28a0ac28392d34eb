/*
 * Defines protobuf-net message contracts for hunting and enchantment settings, an account, an
 * account grade and a character, each mapping C# properties to numbered wire fields. Required
 * fields live in plain backing fields and are written whatever their value. Optional fields live
 * in nullable backing fields where null means absent, and their getters hand back zero or an empty
 * string in that case. Each optional field pairs with a Specified flag and ShouldSerialize/Reset
 * methods that serializers and the component model find by name, so only optional fields that have
 * been set reach the wire. Each class also keeps an extension object that holds fields with
 * numbers it does not declare, so those fields survive a read followed by a re-write.
 */
namespace dranotra {
  /// <summary>
  /// Message of hunting and mana rates. Fields 1 and 2 are required. Fields 7 to 11 are optional
  /// and use the nullable-plus-Specified pattern.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HuntingConfig")]
  public class HuntingConfig : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Required unsigned 64-bit value with TwosComplement format, so it is written as a plain
    /// varint: small values take one byte and the largest take ten.
    /// </summary>
    private ulong _hunting_point_per_second;
    private uint _mana_point_per_second;
    /// <summary>
    /// Null means the field was never set or read. A set value of 0 is kept apart from null, so an
    /// explicit 0 is still written.
    /// </summary>
    private uint? _max_boss_combat_win_prob = default(uint?);
    private uint? _mana_point_cost_per_teleport = default(uint?);
    private uint? _display_to_system_mana_point_ratio = default(uint?);
    private uint? _base_mana_point = default(uint?);
    private uint? _mana_point_cost_per_blessed_teleport = default(uint?);
    /// <summary>
    /// Created on demand by GetExtensionObject. It stores wire fields this class has no property
    /// for, so they round-trip unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    
    public HuntingConfig() {}
    
    /// <summary>
    /// IsRequired makes protobuf-net write this field even when it is 0, unlike the optional
    /// members below.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hunting_point_per_second", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong hunting_point_per_second
    {
      get { return _hunting_point_per_second; }
      set { _hunting_point_per_second = value; }
    }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"mana_point_per_second", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint mana_point_per_second
    {
      get { return _mana_point_per_second; }
      set { _mana_point_per_second = value; }
    }
    
    /// <summary>
    /// The numbers jump from 2 to 7. Fields 3 to 6 arriving on the wire have no property here and
    /// are kept only in the extension object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"max_boss_combat_win_prob", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint max_boss_combat_win_prob
    {
      // Reading an absent value gives 0. Only max_boss_combat_win_probSpecified tells an unset
      // field from a stored 0.
      get { return _max_boss_combat_win_prob ?? default(uint); }
      set { _max_boss_combat_win_prob = value; }
    }
    /// <summary>
    /// Reports whether the backing field holds a value. XmlIgnore keeps it from being written as
    /// its own XML element, and Browsable(false) hides it from property grids.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool max_boss_combat_win_probSpecified
    {
      get { return _max_boss_combat_win_prob != null; }
      // The setter acts only when the request differs from the current state. Setting true on an
      // unset field stores the getter's fallback, so null becomes 0. Setting false on a set field
      // clears it to null. Setting true when already set, or false when already unset, leaves the
      // value alone.
      set { if (value == (_max_boss_combat_win_prob == null)) _max_boss_combat_win_prob = value ? this.max_boss_combat_win_prob : (uint?)null; }
    }
    /// <summary>
    /// Found by name by the serializer. When it returns false the field is left out, so an unset
    /// optional field adds no bytes.
    /// </summary>
    private bool ShouldSerializemax_boss_combat_win_prob() { return max_boss_combat_win_probSpecified; }
    /// <summary>
    /// Found by name by the component model's reset action. Clearing the flag nulls the backing
    /// field, so the field reads as 0 again and is no longer written.
    /// </summary>
    private void Resetmax_boss_combat_win_prob() { max_boss_combat_win_probSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"mana_point_cost_per_teleport", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint mana_point_cost_per_teleport
    {
      get { return _mana_point_cost_per_teleport ?? default(uint); }
      set { _mana_point_cost_per_teleport = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool mana_point_cost_per_teleportSpecified
    {
      get { return _mana_point_cost_per_teleport != null; }
      set { if (value == (_mana_point_cost_per_teleport == null)) _mana_point_cost_per_teleport = value ? this.mana_point_cost_per_teleport : (uint?)null; }
    }
    private bool ShouldSerializemana_point_cost_per_teleport() { return mana_point_cost_per_teleportSpecified; }
    private void Resetmana_point_cost_per_teleport() { mana_point_cost_per_teleportSpecified = false; }
    
    /// <summary>
    /// Reads as 0 when absent. Code using this value cannot tell a missing ratio from an explicit 0
    /// without checking display_to_system_mana_point_ratioSpecified.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"display_to_system_mana_point_ratio", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint display_to_system_mana_point_ratio
    {
      get { return _display_to_system_mana_point_ratio ?? default(uint); }
      set { _display_to_system_mana_point_ratio = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool display_to_system_mana_point_ratioSpecified
    {
      get { return _display_to_system_mana_point_ratio != null; }
      set { if (value == (_display_to_system_mana_point_ratio == null)) _display_to_system_mana_point_ratio = value ? this.display_to_system_mana_point_ratio : (uint?)null; }
    }
    private bool ShouldSerializedisplay_to_system_mana_point_ratio() { return display_to_system_mana_point_ratioSpecified; }
    private void Resetdisplay_to_system_mana_point_ratio() { display_to_system_mana_point_ratioSpecified = false; }
    
    /// <summary>
    /// Optional field 10. It follows the same absent-reads-as-zero rule as the other optional
    /// fields of this message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"base_mana_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint base_mana_point
    {
      get { return _base_mana_point ?? default(uint); }
      set { _base_mana_point = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool base_mana_pointSpecified
    {
      get { return _base_mana_point != null; }
      set { if (value == (_base_mana_point == null)) _base_mana_point = value ? this.base_mana_point : (uint?)null; }
    }
    private bool ShouldSerializebase_mana_point() { return base_mana_pointSpecified; }
    private void Resetbase_mana_point() { base_mana_pointSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"mana_point_cost_per_blessed_teleport", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint mana_point_cost_per_blessed_teleport
    {
      get { return _mana_point_cost_per_blessed_teleport ?? default(uint); }
      set { _mana_point_cost_per_blessed_teleport = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool mana_point_cost_per_blessed_teleportSpecified
    {
      get { return _mana_point_cost_per_blessed_teleport != null; }
      set { if (value == (_mana_point_cost_per_blessed_teleport == null)) _mana_point_cost_per_blessed_teleport = value ? this.mana_point_cost_per_blessed_teleport : (uint?)null; }
    }
    private bool ShouldSerializemana_point_cost_per_blessed_teleport() { return mana_point_cost_per_blessed_teleportSpecified; }
    private void Resetmana_point_cost_per_blessed_teleport() { mana_point_cost_per_blessed_teleportSpecified = false; }
    
    /// <summary>
    /// Explicit interface method that protobuf-net calls. With createIfMissing false it can return
    /// null when no unknown fields were read; with true it allocates the store through the shared
    /// field reference.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Message with a single optional unsigned field. An empty instance serializes to zero bytes
  /// because nothing is required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnchantmentConfig")]
  public class EnchantmentConfig : global::ProtoBuf.IExtensible
  {
    private uint? _durability_penalty = default(uint?);
    private global::ProtoBuf.IExtension extensionObject;
    
    public EnchantmentConfig() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"durability_penalty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint durability_penalty
    {
      get { return _durability_penalty ?? default(uint); }
      set { _durability_penalty = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool durability_penaltySpecified
    {
      get { return _durability_penalty != null; }
      // Setting durability_penaltySpecified to true on an unset instance stores 0, which then gets
      // written as field 1 with value 0.
      set { if (value == (_durability_penalty == null)) _durability_penalty = value ? this.durability_penalty : (uint?)null; }
    }
    private bool ShouldSerializedurability_penalty() { return durability_penaltySpecified; }
    private void Resetdurability_penalty() { durability_penaltySpecified = false; }
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Account record. Field 1 is a required string and the other seven fields are optional.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArcaAccount")]
  public class ArcaAccount : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Required and without a fallback: unlike the optional strings, user_id reads as null until it
    /// is assigned or deserialized.
    /// </summary>
    private string _user_id;
    private int? _user_center = default(int?);
    private string _user_name = default(string);
    private string _portal_name = default(string);
    private string _status = default(string);
    private string _session = default(string);
    private string _session_secret = default(string);
    private string _expire_at = default(string);
    private global::ProtoBuf.IExtension extensionObject;
    
    public ArcaAccount() {}
    
    /// <summary>
    /// Required string field, always written. Its value should be assigned before serializing,
    /// since the getter does not substitute an empty string.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    
    /// <summary>
    /// Signed int with TwosComplement format. A negative value is sign-extended to 64 bits on the
    /// wire and takes ten bytes, while a non-negative one stays short.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"user_center", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int user_center
    {
      get { return _user_center ?? default(int); }
      set { _user_center = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_centerSpecified
    {
      get { return _user_center != null; }
      // Turning the flag on for an unset user_center stores 0. Turning it off drops the value to
      // null.
      set { if (value == (_user_center == null)) _user_center = value ? this.user_center : (int?)null; }
    }
    private bool ShouldSerializeuser_center() { return user_centerSpecified; }
    private void Resetuser_center() { user_centerSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_name
    {
      // The getter never returns null: an absent name reads as "", the same as an explicitly empty
      // one.
      get { return _user_name ?? ""; }
      set { _user_name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool user_nameSpecified
    {
      get { return _user_name != null; }
      // For strings, setting user_nameSpecified to true on an unset field stores "" via the
      // getter, so an empty string field 3 is then written.
      set { if (value == (_user_name == null)) _user_name = value ? this.user_name : (string)null; }
    }
    private bool ShouldSerializeuser_name() { return user_nameSpecified; }
    private void Resetuser_name() { user_nameSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"portal_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string portal_name
    {
      get { return _portal_name ?? ""; }
      set { _portal_name = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool portal_nameSpecified
    {
      get { return _portal_name != null; }
      set { if (value == (_portal_name == null)) _portal_name = value ? this.portal_name : (string)null; }
    }
    private bool ShouldSerializeportal_name() { return portal_nameSpecified; }
    private void Resetportal_name() { portal_nameSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string status
    {
      get { return _status ?? ""; }
      set { _status = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool statusSpecified
    {
      get { return _status != null; }
      set { if (value == (_status == null)) _status = value ? this.status : (string)null; }
    }
    private bool ShouldSerializestatus() { return statusSpecified; }
    private void Resetstatus() { statusSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"session", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session
    {
      // Reads as "" when absent. sessionSpecified tells an unset session apart from an empty one
      // that was sent.
      get { return _session ?? ""; }
      set { _session = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sessionSpecified
    {
      get { return _session != null; }
      set { if (value == (_session == null)) _session = value ? this.session : (string)null; }
    }
    private bool ShouldSerializesession() { return sessionSpecified; }
    private void Resetsession() { sessionSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"session_secret", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session_secret
    {
      get { return _session_secret ?? ""; }
      set { _session_secret = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool session_secretSpecified
    {
      get { return _session_secret != null; }
      set { if (value == (_session_secret == null)) _session_secret = value ? this.session_secret : (string)null; }
    }
    private bool ShouldSerializesession_secret() { return session_secretSpecified; }
    private void Resetsession_secret() { session_secretSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"expire_at", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string expire_at
    {
      // Stored as a free-form string, so this class does not parse or check any date format; any
      // parsing happens outside this class.
      get { return _expire_at ?? ""; }
      set { _expire_at = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool expire_atSpecified
    {
      get { return _expire_at != null; }
      set { if (value == (_expire_at == null)) _expire_at = value ? this.expire_at : (string)null; }
    }
    private bool ShouldSerializeexpire_at() { return expire_atSpecified; }
    private void Resetexpire_at() { expire_atSpecified = false; }
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Grade and experience record. Field 2 is not declared, so a field 2 on the wire goes to the
  /// extension object.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArcaAccountGrade")]
  public class ArcaAccountGrade : global::ProtoBuf.IExtensible
  {
    private uint _grade;
    private ulong _exp;
    private ulong _exp_for_next_grade;
    private uint? _max_mana_point = default(uint?);
    private global::ProtoBuf.IExtension extensionObject;
    
    public ArcaAccountGrade() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint grade
    {
      get { return _grade; }
      set { _grade = value; }
    }
    
    /// <summary>
    /// Required, and numbered 3 rather than 2. The wire number, not the property order, is what
    /// decoding matches.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong exp
    {
      get { return _exp; }
      set { _exp = value; }
    }
    
    /// <summary>
    /// Required varint. It is written even when 0, so a message always carries a value for it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"exp_for_next_grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong exp_for_next_grade
    {
      get { return _exp_for_next_grade; }
      set { _exp_for_next_grade = value; }
    }
    
    /// <summary>
    /// Optional field 5. It reads as 0 when absent, so max_mana_pointSpecified is the only sign
    /// that a limit was actually sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"max_mana_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint max_mana_point
    {
      get { return _max_mana_point ?? default(uint); }
      set { _max_mana_point = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool max_mana_pointSpecified
    {
      get { return _max_mana_point != null; }
      set { if (value == (_max_mana_point == null)) _max_mana_point = value ? this.max_mana_point : (uint?)null; }
    }
    private bool ShouldSerializemax_mana_point() { return max_mana_pointSpecified; }
    private void Resetmax_mana_point() { max_mana_pointSpecified = false; }
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Character record. Fields 1 to 6 are required, including two nested enums; fields 7 to 9 are
  /// optional.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArcaCharacter")]
  public class ArcaCharacter : global::ProtoBuf.IExtensible
  {
    private ulong _arca_character_id;
    private uint _world_id;
    private string _name;
    /// <summary>
    /// An uninitialised enum backing field holds 0, which is PRINCE, so a new instance already has
    /// a valid class value.
    /// </summary>
    private dranotra.ArcaCharacter.Class _game_class;
    private uint _level;
    private dranotra.ArcaCharacter.Gender _gender;
    private long? _activation_remain_time = default(long?);
    private uint? _additional_activation_count = default(uint?);
    private uint? _max_mana_point = default(uint?);
    private global::ProtoBuf.IExtension extensionObject;
    
    public ArcaCharacter() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"arca_character_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong arca_character_id
    {
      get { return _arca_character_id; }
      set { _arca_character_id = value; }
    }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"world_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint world_id
    {
      get { return _world_id; }
      set { _world_id = value; }
    }
    
    /// <summary>
    /// Required string with no fallback. It reads as null on a new instance until it is set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    
    /// <summary>
    /// Enum fields are written as their integer Value, so changing a member's number breaks
    /// compatibility while renaming the C# member alone does not.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"game_class", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public dranotra.ArcaCharacter.Class game_class
    {
      get { return _game_class; }
      set { _game_class = value; }
    }
    
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }
    
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public dranotra.ArcaCharacter.Gender gender
    {
      get { return _gender; }
      set { _gender = value; }
    }
    
    /// <summary>
    /// Optional signed 64-bit value in TwosComplement form. A negative value costs ten bytes on the
    /// wire, and an absent one reads as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"activation_remain_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long activation_remain_time
    {
      get { return _activation_remain_time ?? default(long); }
      set { _activation_remain_time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool activation_remain_timeSpecified
    {
      get { return _activation_remain_time != null; }
      // Setting activation_remain_timeSpecified to true on an unset field stores 0L. Setting it to
      // false nulls the field, so the getter again returns 0 but nothing is written.
      set { if (value == (_activation_remain_time == null)) _activation_remain_time = value ? this.activation_remain_time : (long?)null; }
    }
    private bool ShouldSerializeactivation_remain_time() { return activation_remain_timeSpecified; }
    private void Resetactivation_remain_time() { activation_remain_timeSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"additional_activation_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint additional_activation_count
    {
      get { return _additional_activation_count ?? default(uint); }
      set { _additional_activation_count = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool additional_activation_countSpecified
    {
      get { return _additional_activation_count != null; }
      set { if (value == (_additional_activation_count == null)) _additional_activation_count = value ? this.additional_activation_count : (uint?)null; }
    }
    private bool ShouldSerializeadditional_activation_count() { return additional_activation_countSpecified; }
    private void Resetadditional_activation_count() { additional_activation_countSpecified = false; }
    
    /// <summary>
    /// Same property name as on ArcaAccountGrade but a different wire number, 9 instead of 5. The
    /// two classes are decoded independently.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"max_mana_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint max_mana_point
    {
      get { return _max_mana_point ?? default(uint); }
      set { _max_mana_point = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool max_mana_pointSpecified
    {
      get { return _max_mana_point != null; }
      set { if (value == (_max_mana_point == null)) _max_mana_point = value ? this.max_mana_point : (uint?)null; }
    }
    private bool ShouldSerializemax_mana_point() { return max_mana_pointSpecified; }
    private void Resetmax_mana_point() { max_mana_pointSpecified = false; }
    
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    /// <summary>
    /// Character class values 0 to 7. The ProtoEnum Name gives the contract name and the Value
    /// gives the number sent on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Class")]
    public enum Class
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"PRINCE", Value=0)]
      PRINCE = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"KNIGHT", Value=1)]
      KNIGHT = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ELF", Value=2)]
      ELF = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MAGICIAN", Value=3)]
      MAGICIAN = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DARKELF", Value=4)]
      DARKELF = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DRAGON_KNIGHT", Value=5)]
      DRAGON_KNIGHT = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ILLUSIONIST", Value=6)]
      ILLUSIONIST = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"WARRIOR", Value=7)]
      WARRIOR = 7
    }
  
    /// <summary>
    /// Gender enum. MALE is 0, so it is the value of a new ArcaCharacter before gender is assigned.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Gender")]
    public enum Gender
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"MALE", Value=0)]
      MALE = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FEMALE", Value=1)]
      FEMALE = 1
    }
  
  }
  
}
