/*
 * A protobuf message for one skill set: an index plus three uint slots in fields 2 to 4. All are
 * required and varint-encoded, so slots holding 0 are still written. UserSetting keeps a list of
 * these entries, and its last_skill_set_index has the same type as set_index here.
 */
namespace dranotra
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillSet")]
  public class SkillSet : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Nothing in this class checks that indexes are unique within a UserSetting's list or that
    /// they stay in any range.
    /// </summary>
    private uint _set_index;
    private uint _set_1;
    private uint _set_2;
    private uint _set_3;
    private global::ProtoBuf.IExtension extensionObject;
    
    public SkillSet() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"set_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint set_index
    {
      get { return _set_index; }
      set { _set_index = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"set_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint set_1
    {
      get { return _set_1; }
      set { _set_1 = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"set_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint set_2
    {
      get { return _set_2; }
      set { _set_2 = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"set_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint set_3
    {
      get { return _set_3; }
      set { _set_3 = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
