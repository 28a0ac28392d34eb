/*
 * Wraps a single required unsigned 64-bit hunting point count as protobuf field 1, with an
 * extension slot so unknown fields read into it are written back out.
 */
using System;




namespace dranotra
{
  [global::ProtoBuf.ProtoContract(Name=@"HuntingPoint")]
  [global::System.Serializable]
  public partial class HuntingPoint : global::ProtoBuf.IExtensible
  {
    public HuntingPoint() {}
    
    private ulong _hunting_point;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hunting_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong hunting_point
    {
      get { return _hunting_point; }
      set { _hunting_point = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoExtensions]
    public global::ProtoBuf.IExtension ExtensionObject
    {
      get { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, true); }
    }
  }
  
}
