using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;
using global::ProtoBuf;
namespace dranotra
{
  
  /// <summary>db:{public} Format:{Protobuf}</summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET")]
  public class ARCACLIENT_UNREGISTER_DEVICE_REQ_PACKET : global::ProtoBuf.IExtensible
  {
    /// <summary>트랜잭션 ID</summary>
    private uint _transaction_id;
    
    /// <summary>utf8_string, CP 측으로부터 할당 받은 유저 ID </summary>
    private string _user_id;
    
    /// <summary>utf8_string, CP 측으로부터 할당 받은 세션 ID. 게임이라면 세션에 디바이스 ID 가 포함되어 있으므로 user_id 와 session으로 적당한 디바이스 토큰을 찾아 등록을 해지 </summary>
    private string _session;
    
    /// <summary>비워두면 wac 사우스.</summary>
    private string _provider;
    
    /// <summary>RP_DEVICE_TOKEN_APPLE 인 경우 디바이스 토큰.
    ///           해당 DEVICE_TOKEN 만 감소(해지)시키며 WAC 서버는 유저에 대해 별도 목록으로 관리하지 않음</summary>
    private string _device_token;
    
    /// <summary>트랜잭션 ID</summary>
    /// <returns>{Field:transaction_id, Type:uint32, IsRequired:True}</returns>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id
    {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }
    
    /// <summary>db:{NOT_NULL||COMMENT = CP 유저 ID}</summary>
    /// <returns>{Field:user_id, Type:string, IsRequired:True}</returns>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    
    /// <summary>utf8_string, CP 측으로부터 할당 받은 세션 ID. 게임이라면 세션에 디바이스 ID 가 포함되어 있으므로 user_id 와 session으로 적당한 디바이스 토큰을 찾아 등록을 해지 </summary>
    /// <returns>{Field:session, Type:string, IsRequired:True}</returns>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"session", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string session
    {
      get { return _session; }
      set { _session = value; }
    }
    
    /// <summary>비워두면 wac 사우스.</summary>
    /// <returns>{Field:provider, Type:string, IsRequired:False}</returns>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"provider", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string provider
    {
      // A null provider reads back as an empty string, so use providerSpecified, not this getter,
      // to tell "not sent" from "sent empty".
      get { return _provider ?? ""; }
      set { _provider = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool providerSpecified
    {
      get { return _provider != null; }
      // Only acts when the flag actually changes; setting true keeps an absent value as an empty
      // string, setting false drops it back to null.
      set { if (value == (_provider == null))_provider = value ? this.provider : (string)null; }
    }
    /// <summary>
    /// protobuf-net calls this by name pattern, so an unset provider is left off the wire entirely.
    /// </summary>
    private bool ShouldSerializeprovider() { return providerSpecified; }
    /// <summary>
    /// Clearing through the flag returns the field to null so it is omitted again on the next send.
    /// </summary>
    private void Resetprovider() { providerSpecified = false; }
    
    /// <summary>RP_DEVICE_TOKEN_APPLE 인 경우 디바이스 토큰.
    ///           해당 DEVICE_TOKEN 만 감소(해지)시키며 WAC 서버는 유저에 대해 별도 목록으로 관리하지 않음</summary>
    /// <returns>{Field:device_token, Type:string, IsRequired:False}</returns>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"device_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string device_token
    {
      // Like provider, an unset token reads as an empty string; check device_tokenSpecified to see
      // whether one was given.
      get { return _device_token ?? ""; }
      set { _device_token = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool device_tokenSpecified
    {
      get { return _device_token != null; }
      set { if (value == (_device_token == null))_device_token = value ? this.device_token : (string)null; }
    }
    /// <summary>
    /// The token is written only when it has been set, even to an empty string.
    /// </summary>
    private bool ShouldSerializedevice_token() { return device_tokenSpecified; }
    private void Resetdevice_token() { device_tokenSpecified = false; }
    
    /// <summary>
    /// Holds unknown fields read from the wire so they are kept when the message is sent on again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
