/*
 * Describes a protobuf-net message holding a required transaction ID as field 1 and a required
 * unsigned 64-bit tam value as field 2, both encoded as varints.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;
using global::ProtoBuf;
namespace dranotra
{
  
  /// <summary>db:{public} Format:{Protobuf}</summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_TAM_INFO_ACK_PACKET")]
  public class ARCACLIENT_TAM_INFO_ACK_PACKET : global::ProtoBuf.IExtensible
  {
    /// <summary>트랜잭션 ID</summary>
    private uint _transaction_id;
    
    /// <summary>트랜잭션 ID</summary>
    /// <returns>{Field:transaction_id, Type:uint32, IsRequired:True}</returns>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id
    {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }
    
    /// <summary>최대 보유 가능한 앵빙</summary>
    private ulong _tam;
    
    /// <summary>최대 보유 가능한 앵빙</summary>
    /// <returns>{Field:tam, Type:uint64, IsRequired:True}</returns>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"tam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong tam
    {
      // As uint64 the full range up to 18446744073709551615 is allowed, with larger values taking
      // more varint bytes, up to ten. Because the field is required, 0 is still written.
      get { return _tam; }
      set { _tam = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Unknown fields read from the wire are kept here so they are written back out on the next
    /// serialization.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
