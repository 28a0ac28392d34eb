/*
 * Describes one monster entry of a boss stage. It holds an id, a type enum, count, zone,
 * experience, crystal and hunting point amounts, a boss group, a patrol range and an optional loot
 * item. Every field except item_in_loot is required and always written by PASerializer. The nested
 * enum defines the only type values the serializer accepts.
 */
using System;




namespace dranotra
{
  [global::ProtoBuf.ProtoContract(Name=@"InstanceBossStageMonster")]
  [global::System.Serializable]
  public partial class InstanceBossStageMonster : global::ProtoBuf.IExtensible
  {
    public InstanceBossStageMonster() {}
    
    private uint _monster_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"monster_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint monster_id
    {
      get { return _monster_id; }
      set { _monster_id = value; }
    }
    
    /// <summary>
    /// Defaults to 0, the first enum member, so an unset type still serializes as 0 and passes the
    /// serializer's range check.
    /// </summary>
    private dranotra.InstanceBossStageMonster.eBossStageMonsterType _monster_type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"monster_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public dranotra.InstanceBossStageMonster.eBossStageMonsterType monster_type
    {
      get { return _monster_type; }
      set { _monster_type = value; }
    }
    private uint _count;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint count
    {
      get { return _count; }
      set { _count = value; }
    }
    private uint _zone;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"zone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint zone
    {
      get { return _zone; }
      set { _zone = value; }
    }
    private ulong _account_exp;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"account_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong account_exp
    {
      get { return _account_exp; }
      set { _account_exp = value; }
    }
    private ulong _crystal;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"crystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong crystal
    {
      get { return _crystal; }
      set { _crystal = value; }
    }
    private ulong _hunting_point;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"hunting_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong hunting_point
    {
      get { return _hunting_point; }
      set { _hunting_point = value; }
    }
    private uint _boss_group_id;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"boss_group_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint boss_group_id
    {
      get { return _boss_group_id; }
      set { _boss_group_id = value; }
    }
    private uint _patrol_range;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"patrol_range", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint patrol_range
    {
      get { return _patrol_range; }
      set { _patrol_range = value; }
    }
    /// <summary>
    /// Optional nested message: while it is null PASerializer writes no field 11, and reading field
    /// 11 replaces it only with a non-null result.
    /// </summary>
    private dranotra.ItemInLoot _item_in_loot = null;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"item_in_loot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public dranotra.ItemInLoot item_in_loot
    {
      get { return _item_in_loot; }
      set { _item_in_loot = value; }
    }
    /// <summary>
    /// Created on first access to ExtensionObject; holds fields not declared here so they survive a
    /// round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoExtensions]
    public global::ProtoBuf.IExtension ExtensionObject
    {
      get { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, true); }
    }
    
    /// <summary>
    /// Values 0 to 3 are the only ones PASerializer's Read and Write accept; a number outside that
    /// range stored in monster_type makes Write fail after it has started writing the monster.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"eBossStageMonsterType")]
    public enum eBossStageMonsterType
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"eBOSS_STAGE_MONSTER_TYPE_REGULARS", Value=0)]
      eBOSS_STAGE_MONSTER_TYPE_REGULARS = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"eBOSS_STAGE_MONSTER_TYPE_MINI_BOSS", Value=1)]
      eBOSS_STAGE_MONSTER_TYPE_MINI_BOSS = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"eBOSS_STAGE_MONSTER_TYPE_MAIN_BOSS", Value=2)]
      eBOSS_STAGE_MONSTER_TYPE_MAIN_BOSS = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"eBOSS_STAGE_MONSTER_TYPE_TAMING_BOSS", Value=3)]
      eBOSS_STAGE_MONSTER_TYPE_TAMING_BOSS = 3
    }
  
  }
}
