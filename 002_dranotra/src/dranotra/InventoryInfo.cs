/*
 * Holds two repeated ItemInfo lists, equipment in field 1 and supplies in field 2, which
 * PASerializer writes as one sub-message per item with the lists kept apart by field number.
 */
using System;
using System.Collections.Generic;




namespace dranotra
{
  [global::ProtoBuf.ProtoContract(Name=@"InventoryInfo")]
  [global::System.Serializable]
  public partial class InventoryInfo : global::ProtoBuf.IExtensible
  {
    public InventoryInfo() {}
    
    /// <summary>
    /// Read-only and non-null from construction, so contents change through the list itself; an
    /// empty list serializes to no bytes.
    /// </summary>
    private readonly List<dranotra.ItemInfo> _equipment_list = new List<dranotra.ItemInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"equipment_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<dranotra.ItemInfo> equipment_list
    {
      get { return _equipment_list; }
    }
  
    private readonly List<dranotra.ItemInfo> _supply_list = new List<dranotra.ItemInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"supply_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<dranotra.ItemInfo> supply_list
    {
      get { return _supply_list; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoExtensions]
    public global::ProtoBuf.IExtension ExtensionObject
    {
      get { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, true); }
    }
  }
  
}
