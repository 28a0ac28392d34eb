/*
 * Describes a protobuf-net message whose only declared field is a required transaction ID numbered
 * 1, encoded as a varint.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;
using global::ProtoBuf;
namespace dranotra
{
  
  /// <summary>db:{public} Format:{Protobuf}</summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_TAM_INFO_REQ_PACKET")]
  public class ARCACLIENT_TAM_INFO_REQ_PACKET : global::ProtoBuf.IExtensible
  {
    /// <summary>트랜잭션 ID</summary>
    private uint _transaction_id;
    
    /// <summary>트랜잭션 ID</summary>
    /// <returns>{Field:transaction_id, Type:uint32, IsRequired:True}</returns>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id
    {
      // Field 1 is always written because it is required, so a default ID of 0 still goes on the
      // wire.
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }
    
    /// <summary>
    /// Stays null until protobuf-net requests it with createIfMissing set, and then holds fields
    /// this class does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
