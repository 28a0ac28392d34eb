/*
 * A protobuf message that pairs an item id with an amount. Both are required unsigned 64-bit
 * values, encoded as plain varints in fields 1 and 2, so a zero amount is still written
 * explicitly.
 */
namespace dranotra
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MaterialItem")]
  public class MaterialItem : global::ProtoBuf.IExtensible
  {
    private ulong _item_id;
    private ulong _item_amount;
    private global::ProtoBuf.IExtension extensionObject;
    
    public MaterialItem() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong item_id
    {
      get { return _item_id; }
      set { _item_id = value; }
    }

    /// <summary>
    /// TwosComplement on an unsigned type is a plain varint. Small amounts take one byte, and
    /// values near ulong.MaxValue take ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"item_amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong item_amount
    {
      get { return _item_amount; }
      set { _item_amount = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
