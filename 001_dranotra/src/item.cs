/*
 * Defines the protobuf-net message contracts for request and acknowledgement pairs: using an item
 * on a target item, locking an item, marking an item as favourite, listing shop goods, and buying,
 * selling or repairing through the shop. Every class holds only data and is turned into bytes and
 * back by protobuf-net, which reads the ProtoMember tag numbers, not the property names. Each
 * message starts with a required uint transaction_id at tag 1. Acknowledgements report a result
 * enum and may carry optional item snapshots or a crystals count, whose presence is tracked
 * separately from their value. Unknown fields received on the wire are kept in a per-instance
 * extension object.
 */
namespace dranotra
{
  /// <summary>
  /// Request to use the item identified by item_id on the item identified by target_item_id; both
  /// ids are 64-bit and required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_ITEM_USE_TO_TARGET_REQ_PACKET")]
  public class ARCACLIENT_ITEM_USE_TO_TARGET_REQ_PACKET : global::ProtoBuf.IExtensible
  {
    private uint _transaction_id;
    /// <summary>
    /// IsRequired makes protobuf-net write this field even when it is 0; TwosComplement on an
    /// unsigned type is a plain varint, so a uint needs 1 to 5 bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id
    {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }

    private ulong _item_id;
    /// <summary>
    /// Tag 2 is not used in this contract, so item_id sits at tag 3. Tags are the wire identity of
    /// a field: renumbering one breaks decoding against any peer built from the current numbers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong item_id
    {
      get { return _item_id; }
      set { _item_id = value; }
    }

    private ulong _target_item_id;
    /// <summary>
    /// A ulong varint takes up to 10 bytes; an id below 128 fits in one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"target_item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong target_item_id
    {
      get { return _target_item_id; }
      set { _target_item_id = value; }
    }
    /// <summary>
    /// Holds fields whose tags this class does not declare, so a message decoded and re-encoded
    /// keeps data a newer peer added. Stays null until something asks for it with createIfMissing
    /// set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so it is reachable only through an IExtensible reference; the
    /// library helper fills the field lazily through the ref argument.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply to a use-to-target request: a required result code, an optional is_effective flag, a
  /// list of item updates and three optional nested objects.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET")]
  public class ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET : global::ProtoBuf.IExtensible
  {
    private uint _transaction_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id
    {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }

    private ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult _result;
    /// <summary>
    /// The enum is written as its numeric value in varint form; the failure codes start at 128, so
    /// they take two bytes on the wire (128 is 0x80 0x01, 131 is 0x83 0x01).
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ARCACLIENT_ITEM_USE_TO_TARGET_ACK_PACKET.eUseResult result
    {
      get { return _result; }
      set { _result = value; }
    }

    /// <summary>
    /// Nullable so the class can tell "not sent" apart from "sent as false"; null means absent.
    /// </summary>
    private bool? _is_effective;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"is_effective", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_effective
    {
      // Reads as false when the field is absent, so callers that must know whether the peer sent
      // it check is_effectiveSpecified instead.
      get { return _is_effective ?? false; }
      set { _is_effective = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool is_effectiveSpecified
    {
      get { return _is_effective != null; }
      // Changes state only when the request differs from the current presence. Setting true while
      // null stores the current getter value (false), marking the field present; setting false
      // while present clears it to null; the other two cases leave the field untouched.
      set { if (value == (_is_effective == null)) _is_effective = value ? is_effective : (bool?)null; }
    }
    /// <summary>
    /// protobuf-net's ShouldSerialize naming convention: the field is written only when present, so
    /// an unset flag adds no bytes.
    /// </summary>
    private bool ShouldSerializeis_effective() { return is_effectiveSpecified; }
    /// <summary>
    /// Reset naming convention counterpart: clearing goes through the Specified setter, which nulls
    /// the backing field.
    /// </summary>
    private void Resetis_effective() { is_effectiveSpecified = false; }

    /// <summary>
    /// Readonly and created up front, so the property never returns null and deserialization
    /// appends entries to this same instance. Callers fill it with Add rather than by assignment,
    /// since no setter exists.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ItemUpdateInfo> _update_info_list = new global::System.Collections.Generic.List<ItemUpdateInfo>();
    /// <summary>
    /// A repeated member carries no IsRequired: an empty list writes nothing, and on decode each
    /// occurrence of tag 4 adds one element in the order received.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"update_info_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemUpdateInfo> update_info_list
    {
      get { return _update_info_list; }
    }

    private ItemInfo _target_item_info;
    /// <summary>
    /// Sent as a nested length-delimited message; DefaultValue(null) together with the reference
    /// default means a null here is skipped when writing and stays null after reading when the tag
    /// is absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"target_item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ItemInfo target_item_info
    {
      get { return _target_item_info; }
      set { _target_item_info = value; }
    }

    private ItemInfo _use_item_info;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"use_item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ItemInfo use_item_info
    {
      get { return _use_item_info; }
      set { _use_item_info = value; }
    }

    private ArcaAccountGrade _account_grade;
    /// <summary>
    /// Same optional nested-message handling as the two item snapshots above: null is not written,
    /// and a missing tag leaves it null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"account_grade", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ArcaAccountGrade account_grade
    {
      get { return _account_grade; }
      set { _account_grade = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// Result codes for a use-to-target reply: 1 is success and the failure codes sit at 128 and
    /// above. No member has the value 0, the value a fresh instance's result holds before it is
    /// assigned.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"eUseResult")]
    public enum eUseResult
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"USE_SUCCESS", Value=1)]
      USE_SUCCESS = 1,
            
      /// <summary>
      /// The general failure code; the codes 130 and 131 below it name specific failure reasons,
      /// and 129 is not defined in this enum.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"USE_FAIL", Value=128)]
      USE_FAIL = 128,
            
      [global::ProtoBuf.ProtoEnum(Name=@"USE_FAIL_INVALID_ITEM_ID", Value=130)]
      USE_FAIL_INVALID_ITEM_ID = 130,
            
      [global::ProtoBuf.ProtoEnum(Name=@"USE_FAIL_USE_CONDTION_CHECK_FAIL", Value=131)]
      USE_FAIL_USE_CONDTION_CHECK_FAIL = 131
    }
  
  }

  /// <summary>
  /// Request to set or clear the lock on one item; is_lock carries the wanted state rather than
  /// toggling.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_ITEM_LOCK_REQ_PACKET")]
  public class ARCACLIENT_ITEM_LOCK_REQ_PACKET : global::ProtoBuf.IExtensible
  {
    private uint _transaction_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id
    {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }

    private ulong _item_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong item_id
    {
      get { return _item_id; }
      set { _item_id = value; }
    }

    private bool _is_lock;
    /// <summary>
    /// Required, so false is still written explicitly: a bool is a one-byte varint, 0 or 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"is_lock", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_lock
    {
      get { return _is_lock; }
      set { _is_lock = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply to a lock request: required result and an optional snapshot of the affected item at tag
  /// 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_ITEM_LOCK_ACK_PACKET")]
  public class ARCACLIENT_ITEM_LOCK_ACK_PACKET : global::ProtoBuf.IExtensible
  {
    private uint _transaction_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id
    {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }

    private ARCACLIENT_ITEM_LOCK_ACK_PACKET.eLockResult _result;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ARCACLIENT_ITEM_LOCK_ACK_PACKET.eLockResult result
    {
      get { return _result; }
      set { _result = value; }
    }

    /// <summary>
    /// Null when the server did not include the item; readers check for null before use.
    /// </summary>
    private ItemInfo _target_item_info;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"target_item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ItemInfo target_item_info
    {
      get { return _target_item_info; }
      set { _target_item_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// Same layout as eUseResult: 1 for success, 128 and above for failure, with 129 reporting an
    /// unknown item id.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"eLockResult")]
    public enum eLockResult
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"LOCK_SUCCESS", Value=1)]
      LOCK_SUCCESS = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LOCK_FAIL", Value=128)]
      LOCK_FAIL = 128,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LOCK_FAIL_ITEM_NOT_FOUND", Value=129)]
      LOCK_FAIL_ITEM_NOT_FOUND = 129
    }
  
  }

  /// <summary>
  /// Request to set or clear the favourite mark on one item; same field layout and tags as the lock
  /// request, with is_favorite in place of is_lock.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_ITEM_FAVORITE_REQ_PACKET")]
  public class ARCACLIENT_ITEM_FAVORITE_REQ_PACKET : global::ProtoBuf.IExtensible
  {
    private uint _transaction_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id
    {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }

    private ulong _item_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong item_id
    {
      get { return _item_id; }
      set { _item_id = value; }
    }

    private bool _is_favorite;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"is_favorite", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool is_favorite
    {
      get { return _is_favorite; }
      set { _is_favorite = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply to a favourite request; mirrors the lock reply, with its own result enum.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_ITEM_FAVORITE_ACK_PACKET")]
  public class ARCACLIENT_ITEM_FAVORITE_ACK_PACKET : global::ProtoBuf.IExtensible
  {
    private uint _transaction_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id
    {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }

    private ARCACLIENT_ITEM_FAVORITE_ACK_PACKET.eFavoriteResult _result;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ARCACLIENT_ITEM_FAVORITE_ACK_PACKET.eFavoriteResult result
    {
      get { return _result; }
      set { _result = value; }
    }

    private ItemInfo _target_item_info;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"target_item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ItemInfo target_item_info
    {
      get { return _target_item_info; }
      set { _target_item_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// Unlike the use and lock results, failure codes here run 2 and 3 right after success rather
    /// than from 128, so code that tests "value &gt;= 128 means failure" does not work for this
    /// enum.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"eFavoriteResult")]
    public enum eFavoriteResult
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAVORITE_SUCCESS", Value=1)]
      FAVORITE_SUCCESS = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAVORITE_FAIL", Value=2)]
      FAVORITE_FAIL = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAVORITE_FAIL_ITEM_NOT_FOUND", Value=3)]
      FAVORITE_FAIL_ITEM_NOT_FOUND = 3
    }
  
  }

  /// <summary>
  /// Asks for the shop's goods; the transaction id is the only field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_SHOP_GOODS_LIST_REQ_PACKET")]
  public class ARCACLIENT_SHOP_GOODS_LIST_REQ_PACKET : global::ProtoBuf.IExtensible
  {
    private uint _transaction_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id
    {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply carrying the goods list; it has no result field, so an empty list is the only way to
  /// report that no goods came back.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_SHOP_GOODS_LIST_ACK_PACKET")]
  public class ARCACLIENT_SHOP_GOODS_LIST_ACK_PACKET : global::ProtoBuf.IExtensible
  {
    private uint _transaction_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id
    {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }

    /// <summary>
    /// Readonly and never null; decoding appends one GoodsInfo per tag-2 entry, keeping wire order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GoodsInfo> _goods_list = new global::System.Collections.Generic.List<GoodsInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"goods_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GoodsInfo> goods_list
    {
      get { return _goods_list; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Buy request: which goods entry and how many. goods_index is a 32-bit value while buying_amount
  /// is 64-bit; both are required and written even when 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_SHOP_BUYING_ITEM_REQ_PACKET")]
  public class ARCACLIENT_SHOP_BUYING_ITEM_REQ_PACKET : global::ProtoBuf.IExtensible
  {
    private uint _transaction_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id
    {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }

    private uint _goods_index;
    /// <summary>
    /// Refers to an entry by index; what the index points into is decided outside this contract.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"goods_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint goods_index
    {
      get { return _goods_index; }
      set { _goods_index = value; }
    }

    private ulong _buying_amount;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"buying_amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong buying_amount
    {
      get { return _buying_amount; }
      set { _buying_amount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Buy reply: shared trade result code, an optional bought item at tag 3 and an optional crystals
  /// balance at tag 4.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_SHOP_BUYING_ITEM_ACK_PACKET")]
  public class ARCACLIENT_SHOP_BUYING_ITEM_ACK_PACKET : global::ProtoBuf.IExtensible
  {
    private uint _transaction_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id
    {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }

    /// <summary>
    /// eShopTradeResult is shared by the buy, sell and repair replies, so adding a member changes
    /// what all three can report.
    /// </summary>
    private eShopTradeResult _result;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public eShopTradeResult result
    {
      get { return _result; }
      set { _result = value; }
    }

    private ItemInfo _bought_item;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bought_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ItemInfo bought_item
    {
      get { return _bought_item; }
      set { _bought_item = value; }
    }

    /// <summary>
    /// Nullable for presence tracking, like is_effective: null means the reply carried no crystals
    /// value.
    /// </summary>
    private ulong? _crystals;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"crystals", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong crystals
    {
      // Returns 0 when absent, so a balance of 0 and "not sent" read the same here;
      // crystalsSpecified tells them apart.
      get { return _crystals ?? default(ulong); }
      set { _crystals = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool crystalsSpecified
    {
      get { return _crystals != null; }
      // Same presence toggle as is_effectiveSpecified: true while absent stores 0 as a present
      // value, false while present clears it.
      set { if (value == (_crystals == null)) _crystals = value ? crystals : (ulong?)null; }
    }
    /// <summary>
    /// Keeps an absent crystals value off the wire; a present 0 is still written.
    /// </summary>
    private bool ShouldSerializecrystals() { return crystalsSpecified; }
    private void Resetcrystals() { crystalsSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Sell request for a quantity of one item; amount is a required 64-bit count.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET")]
  public class ARCACLIENT_SHOP_SELLING_ITEM_REQ_PACKET : global::ProtoBuf.IExtensible
  {
    private uint _transaction_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id
    {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }

    private ulong _item_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong item_id
    {
      get { return _item_id; }
      set { _item_id = value; }
    }

    private ulong _amount;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong amount
    {
      get { return _amount; }
      set { _amount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Sell reply: result and optional crystals, here at tag 3 because no item snapshot precedes it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET")]
  public class ARCACLIENT_SHOP_SELLING_ITEM_ACK_PACKET : global::ProtoBuf.IExtensible
  {
    private uint _transaction_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id
    {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }

    private eShopTradeResult _result;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public eShopTradeResult result
    {
      get { return _result; }
      set { _result = value; }
    }

    /// <summary>
    /// Tag 3 in this class versus tag 4 in the buy reply; each class decodes only by its own
    /// numbers, so the two layouts are not interchangeable.
    /// </summary>
    private ulong? _crystals;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"crystals", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong crystals
    {
      get { return _crystals ?? default(ulong); }
      set { _crystals = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool crystalsSpecified
    {
      get { return _crystals != null; }
      set { if (value == (_crystals == null)) _crystals = value ? crystals : (ulong?)null; }
    }
    private bool ShouldSerializecrystals() { return crystalsSpecified; }
    private void Resetcrystals() { crystalsSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Repair request naming only the item; no quantity field exists.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_SHOP_REPAIRING_ITEM_REQ_PACKET")]
  public class ARCACLIENT_SHOP_REPAIRING_ITEM_REQ_PACKET : global::ProtoBuf.IExtensible
  {
    private uint _transaction_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id
    {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }

    private ulong _item_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong item_id
    {
      get { return _item_id; }
      set { _item_id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Repair reply: result, optional crystals at tag 3 and an optional snapshot of the repaired item
  /// at tag 4.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET")]
  public class ARCACLIENT_SHOP_REPAIRING_ITEM_ACK_PACKET : global::ProtoBuf.IExtensible
  {
    private uint _transaction_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint transaction_id
    {
      get { return _transaction_id; }
      set { _transaction_id = value; }
    }

    private eShopTradeResult _result;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public eShopTradeResult result
    {
      get { return _result; }
      set { _result = value; }
    }

    /// <summary>
    /// Optional crystals with the same nullable presence handling as the buy and sell replies.
    /// </summary>
    private ulong? _crystals;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"crystals", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong crystals
    {
      get { return _crystals ?? default(ulong); }
      set { _crystals = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool crystalsSpecified
    {
      get { return _crystals != null; }
      set { if (value == (_crystals == null)) _crystals = value ? crystals : (ulong?)null; }
    }
    private bool ShouldSerializecrystals() { return crystalsSpecified; }
    private void Resetcrystals() { crystalsSpecified = false; }

    /// <summary>
    /// Nested item message sent only when set; null after decoding if the reply omitted tag 4.
    /// </summary>
    private ItemInfo _repaired_item_info;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"repaired_item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ItemInfo repaired_item_info
    {
      get { return _repaired_item_info; }
      set { _repaired_item_info = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
