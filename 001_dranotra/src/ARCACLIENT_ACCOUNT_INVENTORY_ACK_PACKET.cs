/*
 * Defines the protobuf-net message that acknowledges an account inventory request, pairing a
 * transaction id with an InventoryInfo payload; the explicit IExtensible implementation lets
 * unknown fields be kept.
 */
using ProtoBuf;
using System;


namespace dranotra
{
  [Serializable]
  [ProtoContract(Name="ARCACLIENT_ACCOUNT_INVENTORY_ACK_PACKET")]
  public class ARCACLIENT_ACCOUNT_INVENTORY_ACK_PACKET : IExtensible
  {
    private uint _transaction_id;
    private InventoryInfo _inventory;
    private IExtension extensionObject;

    public ARCACLIENT_ACCOUNT_INVENTORY_ACK_PACKET()
    {
    }

    /// <summary>
    /// IsRequired makes the serializer write this field even when it is zero.
    /// </summary>
    [ProtoMember(1, IsRequired=true, Name="transaction_id", DataFormat=DataFormat.TwosComplement)]
    public uint transaction_id
    {
      get
      {
        return this._transaction_id;
      }
      set
      {
        this._transaction_id = value;
      }
    }

    [ProtoMember(2, IsRequired=true, Name="inventory", DataFormat=DataFormat.Default)]
    public InventoryInfo inventory
    {
      get
      {
        return this._inventory;
      }
      set
      {
        this._inventory = value;
      }
    }

    /// <summary>
    /// Only allocates extensionObject when createIfMissing is true; otherwise it may return null.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
