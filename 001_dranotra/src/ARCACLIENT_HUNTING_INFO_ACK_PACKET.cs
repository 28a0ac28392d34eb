/*
 * Describes a protobuf-net message that carries a transaction ID, a repeated list of HuntingInfo
 * entries and a signed 64-bit server time as fields 1, 2 and 3. protobuf-net reads and writes it
 * from the ProtoContract and ProtoMember attributes, so the class only holds values. The field
 * numbers, not the property names, fix the wire layout.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;
using global::ProtoBuf;
namespace dranotra
{
  
  /// <summary>db:{public} Format:{Protobuf}</summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_HUNTING_INFO_ACK_PACKET")]
  public class ARCACLIENT_HUNTING_INFO_ACK_PACKET : global::ProtoBuf.IExtensible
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
    
    /// <summary>사용자 계정의 HuntingInfo 리스트</summary>
    private readonly global::System.Collections.Generic.List<HuntingInfo> _hunting_info_list = new global::System.Collections.Generic.List<HuntingInfo>();
    
    /// <summary>사용자 계정의 HuntingInfo 리스트</summary>
    /// <returns>{Field:hunting_info_list, Type:HuntingInfo{!UININT32:INTERNAL_NAME;UINT32:INTERNAL_NAME;UINT32:INTERNAL_NAME}, Rule:Repeated}</returns>
    [global::ProtoBuf.ProtoMember(2, Name=@"hunting_info_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HuntingInfo> hunting_info_list
    {
      // There is no setter because the list is built with the instance, so it is never null and
      // protobuf-net appends decoded items to it. An empty list writes nothing for field 2.
      get { return _hunting_info_list; }
    }
  
    /// <summary>현재 시간(에포크 타임)</summary>
    private long _server_time;
    
    /// <summary>현재 시간(에포크 타임)</summary>
    /// <returns>{Field:server_time, Type:int64, IsRequired:True}</returns>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"server_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long server_time
    {
      // IsRequired makes the value be written even when it is 0. As a plain varint, a negative
      // time takes ten bytes.
      get { return _server_time; }
      set { _server_time = value; }
    }
    
    /// <summary>
    /// Stays null until protobuf-net asks for it with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
