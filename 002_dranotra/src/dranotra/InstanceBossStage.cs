/*
 * Describes a boss stage as a protobuf message. It holds a stage id, map number, devied_x,
 * devied_y, a bonus crystal amount and a list of InstanceBossStageMonster entries. PASerializer
 * always writes the scalars and writes the monsters as repeated field 6, one sub-message each.
 */
using System;
using System.Collections.Generic;




namespace dranotra
{
  [global::ProtoBuf.ProtoContract(Name=@"InstanceBossStage")]
  [global::System.Serializable]
  public partial class InstanceBossStage : global::ProtoBuf.IExtensible
  {
    public InstanceBossStage() {}
    
    private ulong _instance_boss_stage_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"instance_boss_stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong instance_boss_stage_id
    {
      get { return _instance_boss_stage_id; }
      set { _instance_boss_stage_id = value; }
    }
    private uint _map_number;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"map_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint map_number
    {
      get { return _map_number; }
      set { _map_number = value; }
    }
    private uint _devied_x;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"devied_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint devied_x
    {
      get { return _devied_x; }
      set { _devied_x = value; }
    }
    private uint _devied_y;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"devied_y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint devied_y
    {
      get { return _devied_y; }
      set { _devied_y = value; }
    }
    private ulong _bonus_crystal;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"bonus_crystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong bonus_crystal
    {
      get { return _bonus_crystal; }
      set { _bonus_crystal = value; }
    }
    /// <summary>
    /// Read-only and created with the object, so callers add to or clear this list instead of
    /// assigning a new one, and PASerializer's Read appends to it.
    /// </summary>
    private readonly List<dranotra.InstanceBossStageMonster> _monster = new List<dranotra.InstanceBossStageMonster>();
    [global::ProtoBuf.ProtoMember(6, Name=@"monster", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<dranotra.InstanceBossStageMonster> monster
    {
      get { return _monster; }
    }
  
    /// <summary>
    /// Null until first requested through ExtensionObject, which creates it on demand.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoExtensions]
    public global::ProtoBuf.IExtension ExtensionObject
    {
      get { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, true); }
    }
  }
}
