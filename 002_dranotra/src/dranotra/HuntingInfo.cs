/*
 * Describes hunting state keyed by a required ulong character id. The hunting points, mana, last
 * evaluation time and perfect gems fields are each optional and backed by a nullable with a
 * Specified flag. PASerializer checks that flag before writing a field and sets it when the field
 * arrives.
 */
using System;
using System.ComponentModel;




namespace dranotra
{
  [global::ProtoBuf.ProtoContract(Name=@"HuntingInfo")]
  [global::System.Serializable]
  public partial class HuntingInfo : global::ProtoBuf.IExtensible
  {
    public HuntingInfo() {}
    
    private ulong _arca_character_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"arca_character_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong arca_character_id
    {
      get { return _arca_character_id; }
      set { _arca_character_id = value; }
    }
    /// <summary>
    /// A fresh HuntingInfo returns 0 from hunting_point with hunting_pointSpecified false, and
    /// nothing is written for field 2 until the property is assigned.
    /// </summary>
    private ulong? _hunting_point;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hunting_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong hunting_point
    {
      get { return _hunting_point ?? default(ulong); }
      set { _hunting_point = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool hunting_pointSpecified
    {
      get { return _hunting_point != null; }
      set { if (value == (_hunting_point == null)) _hunting_point = value ? hunting_point : (ulong?)null; }
    }
    private uint? _mana_point;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mana_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint mana_point
    {
      get { return _mana_point ?? default(uint); }
      set { _mana_point = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool mana_pointSpecified
    {
      get { return _mana_point != null; }
      set { if (value == (_mana_point == null)) _mana_point = value ? mana_point : (uint?)null; }
    }
    /// <summary>
    /// Signed, unlike the other numeric fields here, and serialized as a plain two's-complement
    /// varint, so a negative value costs ten bytes.
    /// </summary>
    private long? _last_evaluation_time;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"last_evaluation_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long last_evaluation_time
    {
      get { return _last_evaluation_time ?? default(long); }
      set { _last_evaluation_time = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool last_evaluation_timeSpecified
    {
      get { return _last_evaluation_time != null; }
      // Same toggle rule as the other Specified setters: true on an absent field makes it present
      // as 0, false clears it, and a flag already matching changes nothing.
      set { if (value == (_last_evaluation_time == null)) _last_evaluation_time = value ? last_evaluation_time : (long?)null; }
    }
    private uint? _perfect_gems;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"perfect_gems", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_perfect_gems == null)) _perfect_gems = value ? perfect_gems : (uint?)null; }
    }
    /// <summary>
    /// Created lazily through ExtensionObject and used to retain field numbers this class does not
    /// declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoExtensions]
    public global::ProtoBuf.IExtension ExtensionObject
    {
      get { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, true); }
    }
  }
  
}
