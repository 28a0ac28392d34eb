/*
 * Defines protobuf-net message contracts for one boss combat exchange: an acknowledgement of a
 * combat start, a request to finish a combat, and the acknowledgement of that finish. Each class
 * maps its properties to numbered wire fields, and those field numbers, not the property names,
 * decide how bytes are read and written. Optional scalar fields keep a nullable backing field, so
 * "not sent" stays distinct from zero or false. Every class also keeps an extension object, so
 * fields it does not declare can be kept when a message is read.
 */
namespace dranotra
{
  /// <summary>
  /// Reply to a combat start. Only fields 1 and 2 are required; the rest may be missing from a
  /// decoded message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET")]
  public class ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Fields 1 and 2 are plain varints (TwosComplement in protobuf-net is the standard encoding,
    /// not zigzag). IsRequired makes them always written, even when zero.
    /// </summary>
    private uint _transaction_id;
    private ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET.eCombatStartResult _result;
    /// <summary>
    /// The nullable types let an absent field read as null instead of a real 0 or false.
    /// </summary>
    private ulong? _weapon_item_id;
    private bool? _is_win;
    private ArcaAccountGrade _account_grade;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id
    {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ARCACLIENT_BOSS_COMBAT_START_ACK_PACKET.eCombatStartResult result
    {
      get { return _result; }
      set { _result = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"weapon_item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong weapon_item_id
    {
      // Returns 0 when the field was never set or received, so callers must check
      // weapon_item_idSpecified to tell a missing field from an item id of 0.
      get { return _weapon_item_id ?? default(ulong); }
      set { _weapon_item_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool weapon_item_idSpecified
    {
      get { return this._weapon_item_id != null; }
      set 
      {
        // The setter only acts when the requested state differs from the current one. Setting true
        // on an unset field stores the getter's default of 0; setting false clears the field to
        // null; setting true on a field that already has a value keeps it.
        if (value == (this._weapon_item_id == null))
          this._weapon_item_id = value ? this.weapon_item_id : (ulong?)null;
      }
    }
    /// <summary>
    /// Found by name through the ShouldSerialize convention, so the field is written only when it
    /// holds a value.
    /// </summary>
    private bool ShouldSerializeweapon_item_id() { return weapon_item_idSpecified; }
    /// <summary>
    /// Reset convention companion; it returns the field to the unsent state rather than storing 0.
    /// </summary>
    private void Resetweapon_item_id() { weapon_item_idSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"is_win", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_win
    {
      get { return _is_win ?? default(bool); }
      set { _is_win = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_winSpecified
    {
      get { return this._is_win != null; }
      set 
      {
        if (value == (this._is_win == null))
          this._is_win = value ? this.is_win : (bool?)null;
      }
    }
    private bool ShouldSerializeis_win() { return is_winSpecified; }
    private void Resetis_win() { is_winSpecified = false; }
    
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"account_grade", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArcaAccountGrade account_grade
    {
      get { return _account_grade; }
      set { _account_grade = value; }
    }

    /// <summary>
    /// Holds wire fields this class does not declare. protobuf-net creates it only when asked with
    /// createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// The numbers are wire values and must not change: success is 1 and failures start at 128.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"eCombatStartResult")]
    public enum eCombatStartResult
    {
      [global::ProtoBuf.ProtoEnum(Name=@"COMBAT_START_SUCCESS", Value=1)]
      COMBAT_START_SUCCESS = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"COMBAT_START_FAIL", Value=128)]
      COMBAT_START_FAIL = 128,
      [global::ProtoBuf.ProtoEnum(Name=@"COMBAT_START_FAIL_ALREADY_STARTED", Value=129)]
      COMBAT_START_FAIL_ALREADY_STARTED = 129,
      [global::ProtoBuf.ProtoEnum(Name=@"COMBAT_START_FAIL_ALREADY_FINISHED", Value=130)]
      COMBAT_START_FAIL_ALREADY_FINISHED = 130,
      [global::ProtoBuf.ProtoEnum(Name=@"COMBAT_START_FAIL_NO_COMBAT", Value=131)]
      COMBAT_START_FAIL_NO_COMBAT = 131
    }

  }

  /// <summary>
  /// Request to end a combat. All four fields are required and have no nullable backing, so each is
  /// always written, and a zero value is indistinguishable from one the sender left at its default.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_BOSS_COMBAT_FINISH_REQ_PACKET")]
  public class ARCACLIENT_BOSS_COMBAT_FINISH_REQ_PACKET : global::ProtoBuf.IExtensible
  {
    
    private uint _transaction_id;
    private ulong _arca_character_id;
    private ulong _boss_combat_id;
    /// <summary>
    /// Field 4, an unsigned varint written even when zero.
    /// </summary>
    private ulong _stealed_pocket_prize;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id
    {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"arca_character_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong arca_character_id
    {
      get { return _arca_character_id; }
      set { _arca_character_id = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"boss_combat_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong boss_combat_id
    {
      get { return _boss_combat_id; }
      set { _boss_combat_id = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"stealed_pocket_prize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong stealed_pocket_prize
    {
      get { return _stealed_pocket_prize; }
      set { _stealed_pocket_prize = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply to a finish request. Fields 1 and 2 are always present; the two bonus counts and the two
  /// item messages are optional.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET")]
  public class ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET : global::ProtoBuf.IExtensible
  {
    
    private uint _transaction_id;
    private ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET.eCombatFinishResult _result;
    /// <summary>
    /// Both bonus counts use the same nullable, Specified and ShouldSerialize pattern as the start
    /// reply, so each reads 0 when absent.
    /// </summary>
    private ulong? _bonus_hunting_point;
    private ulong? _bonus_hunting_point_by_lotto;
    private ItemInfo _weapon;
    private ItemInfo _reward_item = null;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id
    {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ARCACLIENT_BOSS_COMBAT_FINISH_ACK_PACKET.eCombatFinishResult result
    {
      get { return _result; }
      set { _result = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bonus_hunting_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong bonus_hunting_point
    {
      get { return _bonus_hunting_point ?? default(ulong); }
      set { _bonus_hunting_point = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool bonus_hunting_pointSpecified
    {
      get { return this._bonus_hunting_point != null; }
      set 
      {
        // Same transition rule as the other Specified setters: an unset to set switch stores 0, a
        // set to unset switch clears the field to null, and any other call changes nothing.
        if (value == (this._bonus_hunting_point == null))
          this._bonus_hunting_point = value ? this.bonus_hunting_point : (ulong?)null;
      }
    }
    private bool ShouldSerializebonus_hunting_point() { return bonus_hunting_pointSpecified; }
    private void Resetbonus_hunting_point() { bonus_hunting_pointSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"bonus_hunting_point_by_lotto", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong bonus_hunting_point_by_lotto
    {
      get { return _bonus_hunting_point_by_lotto ?? default(ulong); }
      set { _bonus_hunting_point_by_lotto = value; }
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool bonus_hunting_point_by_lottoSpecified
    {
      // Tracks field 4 on its own, so one bonus can be present while the other is missing.
      get { return this._bonus_hunting_point_by_lotto != null; }
      set 
      {
        if (value == (this._bonus_hunting_point_by_lotto == null))
          this._bonus_hunting_point_by_lotto = value ? this.bonus_hunting_point_by_lotto : (ulong?)null;
      }
    }

    private bool ShouldSerializebonus_hunting_point_by_lotto() { return bonus_hunting_point_by_lottoSpecified; }
    private void Resetbonus_hunting_point_by_lotto() { bonus_hunting_point_by_lottoSpecified = false; }
    
    /// <summary>
    /// Fields 5 and 6 are nested ItemInfo messages. A null reference means the field is not
    /// written, and a decoded message leaves it null when the field is absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"weapon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ItemInfo weapon
    {
      get { return _weapon; }
      set { _weapon = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"reward_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ItemInfo reward_item
    {
      get { return _reward_item; }
      set { _reward_item = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// Wire values, separate from eCombatStartResult: 129 here means already finished, while 129 in
    /// the start enum means already started, so results from the two enums must not be compared by
    /// number.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"eCombatFinishResult")]
    public enum eCombatFinishResult
    {
      [global::ProtoBuf.ProtoEnum(Name=@"COMBAT_FINISH_SUCCESS", Value=1)]
      COMBAT_FINISH_SUCCESS = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"COMBAT_FINISH_FAIL", Value=128)]
      COMBAT_FINISH_FAIL = 128,
      [global::ProtoBuf.ProtoEnum(Name=@"COMBAT_FINISH_FAIL_ALREADY_FINISHED", Value=129)]
      COMBAT_FINISH_FAIL_ALREADY_FINISHED = 129,
      [global::ProtoBuf.ProtoEnum(Name=@"COMBAT_FINISH_FAIL_NO_COMBAT", Value=130)]
      COMBAT_FINISH_FAIL_NO_COMBAT = 130
    }

  }

}
