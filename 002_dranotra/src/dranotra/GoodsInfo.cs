/*
 * Holds one goods entry as a protobuf-net contract: a uint index in field 1 and an ItemInfo in
 * field 2, plus an extension slot that keeps unknown fields across a read and a write.
 */
using System;




namespace dranotra
{
  [global::ProtoBuf.ProtoContract(Name=@"GoodsInfo")]
  [global::System.Serializable]
  public partial class GoodsInfo : global::ProtoBuf.IExtensible
  {
    public GoodsInfo() {}
    
    private uint _goods_index;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"goods_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint goods_index
    {
      get { return _goods_index; }
      set { _goods_index = value; }
    }
    /// <summary>
    /// Starts null, so a freshly built GoodsInfo has no item until one is assigned or read from
    /// field 2.
    /// </summary>
    private dranotra.ItemInfo _goods_item = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"goods_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public dranotra.ItemInfo goods_item
    {
      get { return _goods_item; }
      set { _goods_item = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoExtensions]
    public global::ProtoBuf.IExtension ExtensionObject
    {
      get { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, true); }
    }
  }
}
