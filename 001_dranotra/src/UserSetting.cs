/*
 * A protobuf message holding a user's saved setting: an equipped weapon id, the last skill-set
 * index, a list of SkillSet entries, and two optional values. The optional values are an
 * auto-attack flag and a latest boss stage id. It is the payload of the save request and of the
 * user-setting reply. The two optional values keep nullable backing fields with Specified,
 * ShouldSerialize and Reset members, so presence is tracked apart from the value and decides
 * whether fields 4 and 5 are written.
 */
namespace dranotra
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserSetting")]
  public class UserSetting : global::ProtoBuf.IExtensible
  {
    private ulong _equip_weapon;
    private uint _last_skill_set_index;
    /// <summary>
    /// Readonly and getter-only, so reading adds SkillSet entries to this list. An empty list sends
    /// no field 3 entries and reads back as empty, never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::dranotra.SkillSet> _skill_set_list = new global::System.Collections.Generic.List<global::dranotra.SkillSet>();
    private bool? _is_auto_attack;
    private uint? _latest_boss_stage_id;
    private global::ProtoBuf.IExtension extensionObject;
    
    public UserSetting() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"equip_weapon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong equip_weapon
    {
      get { return _equip_weapon; }
      set { _equip_weapon = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"last_skill_set_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint last_skill_set_index
    {
      get { return _last_skill_set_index; }
      set { _last_skill_set_index = value; }
    }

    [global::ProtoBuf.ProtoMember(3, Name=@"skill_set_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::dranotra.SkillSet> skill_set_list
    {
      get { return _skill_set_list; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"is_auto_attack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_auto_attack
    {
      // Returns false when the flag is unset, so is_auto_attackSpecified is the only way to tell
      // an unset flag from an explicit false.
      get { return _is_auto_attack ?? default(bool); }
      set { _is_auto_attack = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_auto_attackSpecified
    {
      get { return _is_auto_attack != null; }
      // Example: setting false while true is stored clears the backing field to null. Setting true
      // while it is null stores false and marks the flag present, so field 4 is then written as
      // false.
      set { if (value == (_is_auto_attack == null)) _is_auto_attack = value ? is_auto_attack : (bool?)null; }
    }
    private bool ShouldSerializeis_auto_attack() { return is_auto_attackSpecified; }
    private void Resetis_auto_attack() { is_auto_attackSpecified = false; }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"latest_boss_stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint latest_boss_stage_id
    {
      get { return _latest_boss_stage_id ?? default(uint); }
      // Assigning any value, 0 included, makes field 5 present.
      set { _latest_boss_stage_id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool latest_boss_stage_idSpecified
    {
      get { return _latest_boss_stage_id != null; }
      // Same toggle rule as is_auto_attackSpecified: switching presence on stores 0, and switching
      // it off clears the stored stage id.
      set { if (value == (_latest_boss_stage_id == null)) _latest_boss_stage_id = value ? latest_boss_stage_id : (uint?)null; }
    }
    private bool ShouldSerializelatest_boss_stage_id() { return latest_boss_stage_idSpecified; }
    private void Resetlatest_boss_stage_id() { latest_boss_stage_idSpecified = false; }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
