/*
 * Defines the protobuf-net message pair for a summon exchange: the request carries a transaction
 * id and a character id, and the acknowledgement echoes the transaction id with a result code,
 * plus an optional reward item and an optional gem count. Both types keep an extension object, so
 * fields the contract does not declare can be kept across a read and write.
 */
namespace dranotra
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ARCACLIENT_KUZAK_SUMMON_REQ_PACKET")]
  public class ARCACLIENT_KUZAK_SUMMON_REQ_PACKET : global::ProtoBuf.IExtensible
  {
    private uint _transaction_id;
    /// <summary>
    /// Tags 1 and 2 are required, so a message missing either field is rejected when read;
    /// TwosComplement encodes the value as a plain varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id
    {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }
    private ulong _arca_character_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="arca_character_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong arca_character_id
    {
      get { return _arca_character_id; }
      set { _arca_character_id = value; }
    }
    /// <summary>
    /// Created lazily by Extensible.GetExtensionObject, and only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="ARCACLIENT_KUZAK_SUMMON_ACK_PACKET")]
  public class ARCACLIENT_KUZAK_SUMMON_ACK_PACKET : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Success is 1, and failure codes start at 128, with 129 as a more specific failure.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name="eKuzakSummonResult")]
    public enum eKuzakSummonResult
    {
            
      [global::ProtoBuf.ProtoEnum(Name="SUMMON_SUCCESS", Value=1)]
      SUMMON_SUCCESS = 1,
            
      [global::ProtoBuf.ProtoEnum(Name="SUMMON_FAIL", Value=128)]
      SUMMON_FAIL = 128,
            
      [global::ProtoBuf.ProtoEnum(Name="SUMMON_FAIL_NOT_ENOUGH_GEM", Value=129)]
      SUMMON_FAIL_NOT_ENOUGH_GEM = 129
    }
  
    private uint _transaction_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id
    {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }
    private ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult _result;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ARCACLIENT_KUZAK_SUMMON_ACK_PACKET.eKuzakSummonResult result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Optional field: null means the reward is absent and tag 3 is not written.
    /// </summary>
    private ItemInfo _reward_item = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="reward_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ItemInfo reward_item
    {
      get { return _reward_item; }
      set { _reward_item = value; }
    }
    /// <summary>
    /// The nullable backing field tells "not sent" apart from zero, while the getter reports an
    /// absent value as 0.
    /// </summary>
    private uint? _perfect_gems = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="perfect_gems", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint perfect_gems
    {
      get { return _perfect_gems ?? default(uint); }
      set { _perfect_gems = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool perfect_gemsSpecified
    {
      get { return _perfect_gems != null; }
      // Acts only when the requested state differs from the current one: setting true while absent
      // stores 0, and setting false clears the value.
      set { if (value == (_perfect_gems==null)) _perfect_gems = value ? this.perfect_gems : (uint?)null; }
    }
    /// <summary>
    /// protobuf-net finds these methods by name, so the field is written only when a value is
    /// present.
    /// </summary>
    private bool ShouldSerializeperfect_gems() { return perfect_gemsSpecified; }
    private void Resetperfect_gems() { perfect_gemsSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
