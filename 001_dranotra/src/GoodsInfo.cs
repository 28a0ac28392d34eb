/*
 * Wire contract pairing a numeric goods slot with an item for protobuf-net; both fields are
 * required, so both are always written, with the item nested as an embedded ItemInfo message.
 */
namespace dranotra
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GoodsInfo")]
  public class GoodsInfo : global::ProtoBuf.IExtensible
  {
    public GoodsInfo() {}
    
    private uint _goods_index;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"goods_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint goods_index
    {
      get { return _goods_index; }
      set { _goods_index = value; }
    }
    private ItemInfo _goods_item;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"goods_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ItemInfo goods_item
    {
      get { return _goods_item; }
      set { _goods_item = value; }
    }
    /// <summary>
    /// Holds unknown fields read from the wire so they survive a re-serialize; it is created lazily
    /// when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
