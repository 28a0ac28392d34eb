/*
 * Defines protobuf-net message contracts for three request and acknowledgement exchanges: the
 * account skill list, the boss stage list, and entering a boss stage. Every class has a required
 * transaction_id at tag 1. Each class also implements IExtensible, so fields from the wire with
 * undeclared tags are kept rather than dropped. The two acknowledgements return their lists
 * through get-only properties, and the boss stage acknowledgement adds one optional counter with
 * protobuf-net's presence-tracking pattern.
 */
namespace dranotra {
  #region Configs - Account
  /// <summary>
  /// The request carries nothing but its transaction id, so the message type alone says what is
  /// being asked for.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_ACCOUNT_SKILL_LIST_REQ_PACKET")]
  public class ARCACLIENT_ACCOUNT_SKILL_LIST_REQ_PACKET : global::ProtoBuf.IExtensible {
    private uint _transaction_id;
    /// <summary>
    /// Because IsRequired is true, the id is written even when it is 0, and a message missing tag 1
    /// fails to deserialize.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }
    /// <summary>
    /// Holds unknown fields read from the wire so they survive re-serialization. The helper creates
    /// it lazily only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_ACCOUNT_SKILL_LIST_ACK_PACKET")]
  public class ARCACLIENT_ACCOUNT_SKILL_LIST_ACK_PACKET : global::ProtoBuf.IExtensible {
    private uint _transaction_id;
    /// <summary>
    /// The list is readonly and has no setter, so protobuf-net fills it through the getter and
    /// appends one entry for each tag 2 element read. An empty list writes nothing for tag 2.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SkillInfo> _skill_info = new global::System.Collections.Generic.List<SkillInfo>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }
    /// <summary>
    /// DataFormat.Default encodes each SkillInfo as a length-prefixed nested message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"skill_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SkillInfo> skill_info {
      get { return _skill_info; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  #endregion
  #region Configs - Boss
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_BOSS_STAGE_LIST_REQ_PACKET")]
  public class ARCACLIENT_BOSS_STAGE_LIST_REQ_PACKET : global::ProtoBuf.IExtensible {
    private uint _transaction_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_BOSS_STAGE_LIST_ACK_PACKET")]
  public class ARCACLIENT_BOSS_STAGE_LIST_ACK_PACKET : global::ProtoBuf.IExtensible {
    private uint _transaction_id;
    /// <summary>
    /// As with the skill list, the boss stage entries are appended to this one list instance, and
    /// an empty list puts no tag 3 bytes on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BossStageInfo> _boss_stage_list = new global::System.Collections.Generic.List<BossStageInfo>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, Name=@"boss_stage_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BossStageInfo> boss_stage_list {
      get { return _boss_stage_list; }
    }

    /// <summary>
    /// The nullable backing field tells an absent value apart from an explicit 0. Only a non-null
    /// value is serialized.
    /// </summary>
    private uint? _ghost_enter_chances;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ghost_enter_chances", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint ghost_enter_chances {
      // Reading an absent value returns 0, so callers must check ghost_enter_chancesSpecified to
      // tell "not sent" from "zero".
      get { return _ghost_enter_chances ?? default(uint); }
      set { _ghost_enter_chances = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool ghost_enter_chancesSpecified {
      get { return _ghost_enter_chances != null; }
      set {
        // The setter only acts when the requested presence differs from the current one. Setting
        // true on an absent value stores the getter's result, 0, which makes an explicit 0 that
        // will be written. Setting true when the value is already 5 changes nothing. Setting false
        // clears the value to null.
        if (value == (_ghost_enter_chances == null)) {
          _ghost_enter_chances = value ? (this.ghost_enter_chances) : ((uint?)null);
        }
      }
    }
    /// <summary>
    /// protobuf-net and XmlSerializer find these methods by the ShouldSerialize and Reset name
    /// prefixes. They use them to decide whether to emit tag 3 and how to clear it.
    /// </summary>
    private bool ShouldSerializeghost_enter_chances() { return ghost_enter_chancesSpecified; }
    private void Resetghost_enter_chances() { ghost_enter_chancesSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  #endregion
  #region Interaction - Boss
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_ENTER_BOSS_STAGE_REQ_PACKET")]
  public class ARCACLIENT_ENTER_BOSS_STAGE_REQ_PACKET : global::ProtoBuf.IExtensible {
    private uint _transaction_id;
    /// <summary>
    /// The 64-bit ids use the TwosComplement varint encoding, so larger values take more bytes on
    /// the wire.
    /// </summary>
    private ulong _arca_character_id;
    private uint _boss_stage_id;
    private ulong _equip_weapon;
    /// <summary>
    /// All three skill slots are required, so each is written even when 0. The contract cannot mark
    /// a slot as absent other than by its value.
    /// </summary>
    private uint _skill_id_1;
    private uint _skill_id_2;
    private uint _skill_id_3;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"arca_character_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong arca_character_id {
      get { return _arca_character_id; }
      set { _arca_character_id = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"boss_stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint boss_stage_id {
      get { return _boss_stage_id; }
      set { _boss_stage_id = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"equip_weapon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong equip_weapon {
      get { return _equip_weapon; }
      set { _equip_weapon = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"skill_id_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint skill_id_1 {
      get { return _skill_id_1; }
      set { _skill_id_1 = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"skill_id_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint skill_id_2 {
      get { return _skill_id_2; }
      set { _skill_id_2 = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"skill_id_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint skill_id_3 {
      get { return _skill_id_3; }
      set { _skill_id_3 = value; }
    }
    /// <summary>
    /// As in the other messages, this keeps unrecognised tags from a newer sender intact across a
    /// read and a rewrite.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
}
