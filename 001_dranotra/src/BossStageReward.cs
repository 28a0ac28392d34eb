/*
 * Defines three protobuf-net message contracts: a wrapper for one item id, and two reward shapes.
 * Both rewards hold the same four required counters at tags 1 to 4. They differ in their repeated
 * field: RequestBossStageReward lists ItemID wrappers at tag 7, while BossStageReward lists full
 * ItemInfo messages at tag 5.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace dranotra
{
	/// <summary>
	/// Wraps one required 64-bit id, so that ids can travel as elements of a repeated message field
	/// such as drop_item_list.
	/// </summary>
	[Serializable, ProtoContract(Name="ItemID")]
	public class ItemID : IExtensible
	{
		private ulong _item_id;

		[ProtoMember(1, IsRequired=true, Name="item_id", DataFormat = DataFormat.TwosComplement)]
		public ulong item_id
		{
			get { return _item_id; }
			set { _item_id = value; }
		}


		#region Implementation of IExtensible
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
	[Serializable, ProtoContract(Name="RequestBossStageReward")]
	public class RequestBossStageReward : IExtensible
	{
		private ulong _account_exp;
		private ulong _hunting_point;
		private ulong _crystal;
		private ulong _bonus_crystal;
		/// <summary>
		/// The list is readonly and created up front, so it is never null. protobuf-net fills it by
		/// adding entries as it reads them.
		/// </summary>
		private readonly List<ItemID> _drop_item_list = new List<ItemID>();

		[ProtoMember(1, IsRequired=true, Name="account_exp", DataFormat = DataFormat.TwosComplement)]
		public ulong account_exp
		{
			get { return _account_exp; }
			set { _account_exp = value; }
		}
		[ProtoMember(2, IsRequired=true, Name="hunting_point", DataFormat = DataFormat.TwosComplement)]
		public ulong hunting_point
		{
			get { return _hunting_point; }
			set { _hunting_point = value; }
		}
		[ProtoMember(3, IsRequired=true, Name="crystal", DataFormat = DataFormat.TwosComplement)]
		public ulong crystal
		{
			get { return _crystal; }
			set { _crystal = value; }
		}
		[ProtoMember(4, IsRequired=true, Name="bonus_crystal", DataFormat = DataFormat.TwosComplement)]
		public ulong bonus_crystal
		{
			get { return _bonus_crystal; }
			set { _bonus_crystal = value; }
		}
		/// <summary>
		/// Because this list uses tag 7, data for tag 5 or 6 has no member in this class and goes
		/// to the extension object.
		/// </summary>
		[ProtoMember(7, Name="drop_item_list", DataFormat = DataFormat.Default)]
		public List<ItemID> drop_item_list
		{
			get { return _drop_item_list; }
		}


		#region Implementation of IExtensible
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
	[Serializable, ProtoContract(Name="BossStageReward")]
	public class BossStageReward : IExtensible
	{
		private ulong _account_exp;
		private ulong _hunting_point;
		private ulong _crystal;
		private ulong _bonus_crystal;
		/// <summary>
		/// The list has no setter. Callers add entries to it or clear it in place, and
		/// deserialization appends to whatever the list already holds.
		/// </summary>
		private readonly List<ItemInfo> _item = new List<ItemInfo>();

		[ProtoMember(1, IsRequired=true, Name="account_exp", DataFormat = DataFormat.TwosComplement)]
		public ulong account_exp
		{
			get { return _account_exp; }
			set { _account_exp = value; }
		}
		[ProtoMember(2, IsRequired=true, Name="hunting_point", DataFormat = DataFormat.TwosComplement)]
		public ulong hunting_point
		{
			get { return _hunting_point; }
			set { _hunting_point = value; }
		}
		[ProtoMember(3, IsRequired=true, Name="crystal", DataFormat = DataFormat.TwosComplement)]
		public ulong crystal
		{
			get { return _crystal; }
			set { _crystal = value; }
		}
		[ProtoMember(4, IsRequired=true, Name="bonus_crystal", DataFormat = DataFormat.TwosComplement)]
		public ulong bonus_crystal
		{
			get { return _bonus_crystal; }
			set { _bonus_crystal = value; }
		}
		/// <summary>
		/// Each element is a full ItemInfo message rather than a bare id.
		/// </summary>
		[ProtoMember(5, Name="item", DataFormat = DataFormat.Default)]
		public List<ItemInfo> item
		{
			get { return _item; }
		}


		#region Implementation of IExtensible
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
}
