using global::System;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Xml.Serialization;
using global::ProtoBuf;
namespace dranotra
{
  
  /// <summary>db:{public} Format:{Protobuf}</summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_TELEPORT_REQ_PACKET")]
  public class ARCACLIENT_TELEPORT_REQ_PACKET : global::ProtoBuf.IExtensible
  {
    /// <summary>트랜잭션 ID</summary>
    private uint _transaction_id;
    
    /// <summary>WParty 라이브러리 서명 시 사용한 계정 ID 와 동일해야 함</summary>
    private ulong _arca_character_id;
    
    /// <summary>완벽 부적 사용 여부(순간이동시 소모되는 앵빙이 1/4 가되며 앵빙 부족 여부 판단에 영향을 끼침, 하지만 소모 아이템은 계산하지 않고 별도 아이템으로 소모할 수 있으므로 주의 해야 함)</summary>
    private bool? _is_perfect;
    
    /// <summary>앵빙 축복 부적 사용 여부(앵빙이 10% 추가 소모, 1억이 되면 1000만 감소하고 마지막 부분이 900만으로 계산됨) </summary>
    private bool? _is_blessed;
    
    /// <summary>트랜잭션 ID</summary>
    /// <returns>{Field:transaction_id, Type:uint32, IsRequired:True}</returns>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id
    {
      // Echoed in the reply so the two can be paired.
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }
    
    /// <summary>WParty 라이브러리 서명 시 사용한 계정 ID 와 동일해야 함</summary>
    /// <returns>{Field:arca_character_id, Type:uint64, IsRequired:True}</returns>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"arca_character_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong arca_character_id
    {
      // Must match the account ID used when signing with the WParty library, or the request does
      // not line up with that signature.
      get { return _arca_character_id; }
      set { _arca_character_id = value; }
    }

    /// <summary>완벽 부적 사용 여부(순간이동시 소모되는 앵빙이 1/4 가되며 앵빙 부족 여부 판단에 영향을 끼침, 하지만 소모 아이템은 계산하지 않고 별도 아이템으로 소모할 수 있으므로 주의 해야 함)</summary>
    /// <returns>{Field:is_perfect, Type:bool, IsRequired:False}</returns>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"is_perfect", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_perfect
    {
      // An unset flag reads as false; is_perfectSpecified tells "not sent" apart from "sent
      // false".
      get { return _is_perfect ?? default(bool); }
      set { _is_perfect = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_perfectSpecified
    {
      get { return _is_perfect != null; }
      // Setting true on an unset flag stores false as an explicit value, which is then sent.
      set { if (value == (_is_perfect == null))_is_perfect = value ? this.is_perfect : (bool?)null; }
    }
    /// <summary>
    /// The flag is written only when it has been set, so a false that was never set stays off the
    /// wire.
    /// </summary>
    private bool ShouldSerializeis_perfect() { return is_perfectSpecified; }
    private void Resetis_perfect() { is_perfectSpecified = false; }
    
    /// <summary>앵빙 축복 부적 사용 여부(앵빙이 10% 추가 소모, 1억이 되면 1000만 감소하고 마지막 부분이 900만으로 계산됨) </summary>
    /// <returns>{Field:is_blessed, Type:bool, IsRequired:False}</returns>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"is_blessed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_blessed
    {
      // An unset flag reads as false; use is_blessedSpecified to tell absent apart from false.
      get { return _is_blessed ?? default(bool); }
      set { _is_blessed = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_blessedSpecified
    {
      get { return _is_blessed != null; }
      set { if (value == (_is_blessed == null))_is_blessed = value ? this.is_blessed : (bool?)null; }
    }
    /// <summary>
    /// Written only when it has been set, even to false.
    /// </summary>
    private bool ShouldSerializeis_blessed() { return is_blessedSpecified; }
    private void Resetis_blessed() { is_blessedSpecified = false; }
    
    /// <summary>
    /// Keeps fields unknown to this build across a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
