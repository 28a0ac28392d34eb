/*
 * Carries hunting and mana rate settings as a protobuf contract. Fields 1 and 2 are plain values
 * that PASerializer always serializes. Fields 7 to 11 are each backed by a nullable, and the
 * paired Specified property reports whether that field is present; PASerializer checks the flag
 * before writing and sets it while reading. The public getters hide the nullable and return 0 when
 * the field is absent.
 */
using System;
using System.ComponentModel;




namespace dranotra
{
  [global::ProtoBuf.ProtoContract(Name=@"HuntingConfig")]
  [global::System.Serializable]
  public partial class HuntingConfig : global::ProtoBuf.IExtensible
  {
    public HuntingConfig() {}
    
    /// <summary>
    /// Required field 1 with no presence flag: a value of 0 is still written, and a message lacking
    /// the field also reads back as 0.
    /// </summary>
    private ulong _hunting_point_per_second;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hunting_point_per_second", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong hunting_point_per_second
    {
      get { return _hunting_point_per_second; }
      set { _hunting_point_per_second = value; }
    }
    private uint _mana_point_per_second;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"mana_point_per_second", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint mana_point_per_second
    {
      get { return _mana_point_per_second; }
      set { _mana_point_per_second = value; }
    }
    /// <summary>
    /// Null means the field was never set or read; assigning the public property, even to 0, makes
    /// it present.
    /// </summary>
    private uint? _max_boss_combat_win_prob;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"max_boss_combat_win_prob", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint max_boss_combat_win_prob
    {
      get { return _max_boss_combat_win_prob ?? default(uint); }
      set { _max_boss_combat_win_prob = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool max_boss_combat_win_probSpecified
    {
      get { return _max_boss_combat_win_prob != null; }
      // The setter changes state only when the requested flag differs from the current one.
      // Setting true on an absent field stores the getter's 0, so the field becomes present with
      // value 0. Setting false on a present field clears it to null. Setting the flag it already
      // has keeps the stored value.
      set { if (value == (_max_boss_combat_win_prob == null)) _max_boss_combat_win_prob = value ? max_boss_combat_win_prob : (uint?)null; }
    }
    private uint? _mana_point_cost_per_teleport;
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
      set { if (value == (_mana_point_cost_per_teleport == null)) _mana_point_cost_per_teleport = value ? mana_point_cost_per_teleport : (uint?)null; }
    }
    private uint? _display_to_system_mana_point_ratio;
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
      set { if (value == (_display_to_system_mana_point_ratio == null)) _display_to_system_mana_point_ratio = value ? display_to_system_mana_point_ratio : (uint?)null; }
    }
    private uint? _base_mana_point;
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
      set { if (value == (_base_mana_point == null)) _base_mana_point = value ? base_mana_point : (uint?)null; }
    }
    private uint? _mana_point_cost_per_blessed_teleport;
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
      set { if (value == (_mana_point_cost_per_blessed_teleport == null)) _mana_point_cost_per_blessed_teleport = value ? mana_point_cost_per_blessed_teleport : (uint?)null; }
    }
    /// <summary>
    /// Backing store for unknown fields; it stays null until ExtensionObject is read, where
    /// GetExtensionObject with true creates it on demand.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoExtensions]
    public global::ProtoBuf.IExtension ExtensionObject
    {
      get { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, true); }
    }
  }
}
