/*
 * Defines the protobuf-net wire contracts for a request to enter a boss stage and for its reply.
 * The request holds six required varint fields. The reply holds a required result code, an
 * optional InstanceBossStage message and two optional numbers, each kept in a nullable field so
 * that a missing value stays distinct from zero. Both classes store unknown fields in an extension
 * object, so those fields are written back when the object is serialized again.
 */
using System;
using ProtoBuf;

namespace dranotra
{
	/// <summary>
	/// Every member is IsRequired, so protobuf-net writes each field even when it holds 0. For
	/// these unsigned types TwosComplement means a plain varint with no zigzag step.
	/// </summary>
	[Serializable, ProtoContract(Name="ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET")]
	public class ARCACLIENT_GHOST_ENTER_BOSS_STAGE_REQ_PACKET : IExtensible
	{
		private uint _transaction_id;
		private uint _boss_stage_id;
		private ulong _equip_weapon;
		private uint _skill_id_1;
		private uint _skill_id_2;
		private uint _skill_id_3;

		[ProtoMember(1, IsRequired=true, Name="transaction_id", DataFormat = DataFormat.TwosComplement)]
		public uint transaction_id
		{
			get { return _transaction_id; }
			set { _transaction_id = value; }
		}
		[ProtoMember(2, IsRequired=true, Name="boss_stage_id", DataFormat = DataFormat.TwosComplement)]
		public uint boss_stage_id
		{
			get { return _boss_stage_id; }
			set { _boss_stage_id = value; }
		}
		/// <summary>
		/// This is a 64-bit varint, unlike the 32-bit fields around it. The largest values take ten
		/// bytes on the wire.
		/// </summary>
		[ProtoMember(3, IsRequired=true, Name="equip_weapon", DataFormat = DataFormat.TwosComplement)]
		public ulong equip_weapon
		{
			get { return _equip_weapon; }
			set { _equip_weapon = value; }
		}
		[ProtoMember(4, IsRequired=true, Name="skill_id_1", DataFormat = DataFormat.TwosComplement)]
		public uint skill_id_1
		{
			get { return _skill_id_1; }
			set { _skill_id_1 = value; }
		}
		[ProtoMember(5, IsRequired=true, Name="skill_id_2", DataFormat = DataFormat.TwosComplement)]
		public uint skill_id_2
		{
			get { return _skill_id_2; }
			set { _skill_id_2 = value; }
		}
		[ProtoMember(6, IsRequired=true, Name="skill_id_3", DataFormat = DataFormat.TwosComplement)]
		public uint skill_id_3
		{
			get { return _skill_id_3; }
			set { _skill_id_3 = value; }
		}

		#region Implementation of IExtensible
		/// <summary>
		/// Extensible.GetExtensionObject creates this only when createIfMissing is true. It holds
		/// wire fields that have no matching ProtoMember.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}

	[Serializable, ProtoContract(Name="ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET")]
	public class ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET : IExtensible
	{
		private uint _transaction_id;
		private ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode _result;
		private InstanceBossStage _stage = null;
		private uint? _remain_chances;
		private long? _server_time;

		/// <summary>
		/// ENTER_SUCCESS is 1 and every failure code is 128 or above. As a varint, 1 takes one byte
		/// and 128 to 135 take two.
		/// </summary>
		[ProtoContract(Name="eResultCode")]
		public enum eResultCode
		{
			[ProtoEnum(Name="ENTER_SUCCESS", Value=1)]
			ENTER_SUCCESS = 1,
			[ProtoEnum(Name="ENTER_FAIL", Value=128)]
			ENTER_FAIL = 128,
			[ProtoEnum(Name="ENTER_FAIL_INVALID_BOSS_STAGE_ID", Value=129)]
			ENTER_FAIL_INVALID_BOSS_STAGE_ID = 129,
			[ProtoEnum(Name="ENTER_FAIL_NOT_ENOUGH_CHANCE", Value=130)]
			ENTER_FAIL_NOT_ENOUGH_CHANCE = 130,
			[ProtoEnum(Name="ENTER_FAIL_NOT_ENOUGH_ACCOUNT_GRADE", Value=131)]
			ENTER_FAIL_NOT_ENOUGH_ACCOUNT_GRADE = 131,
			[ProtoEnum(Name="ENTER_FAIL_NOT_ENOUGH_BOSS_KEY", Value=132)]
			ENTER_FAIL_NOT_ENOUGH_BOSS_KEY = 132,
			[ProtoEnum(Name="ENTER_FAIL_INVALID_EQUIP_WEAPON", Value=133)]
			ENTER_FAIL_INVALID_EQUIP_WEAPON = 133,
			[ProtoEnum(Name="ENTER_FAIL_INVENTORY_IS_FULL", Value=134)]
			ENTER_FAIL_INVENTORY_IS_FULL = 134,
			[ProtoEnum(Name="ENTER_FAIL_INVAILD_SKILL_ID", Value=135)]
			ENTER_FAIL_INVAILD_SKILL_ID = 135,
		}
		
		[ProtoMember(1, IsRequired=true, Name="transaction_id", DataFormat = DataFormat.TwosComplement)]
		public uint transaction_id
		{
			get { return _transaction_id; }
			set { _transaction_id = value; }
		}
		[ProtoMember(2, IsRequired=true, Name="result", DataFormat = DataFormat.TwosComplement)]
		public ARCACLIENT_GHOST_ENTER_BOSS_STAGE_ACK_PACKET.eResultCode result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// Defaults to null. protobuf-net writes nothing for a null stage, and a reader gets null
		/// when field 3 is missing.
		/// </summary>
		[ProtoMember(3, IsRequired=false, Name="stage", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public InstanceBossStage stage
		{
			get { return _stage; }
			set { _stage = value; }
		}
		/// <summary>
		/// The getter turns a missing value into 0. Check remain_chancesSpecified to tell a missing
		/// value from a real 0.
		/// </summary>
		[ProtoMember(4, IsRequired=false, Name="remain_chances", DataFormat = DataFormat.TwosComplement)]
		public uint remain_chances
		{
			get { return _remain_chances ?? default(uint); }
			set { _remain_chances = value; }
		}
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool remain_chancesSpecified
		{
			get { return _remain_chances != null; }
			set 
			{
				// Acts only when the requested state differs from the current one. With null
				// stored, setting true stores remain_chances, which is then 0. With 5 stored,
				// setting true keeps 5 and setting false resets to null.
				if (value == (_remain_chances == null))
					_remain_chances = value ? remain_chances : (uint?)null;
			}
		}
		/// <summary>
		/// protobuf-net calls ShouldSerialize&lt;name&gt; to decide whether to write field 4.
		/// Reset&lt;name&gt; follows the same naming convention and clears the value through the
		/// Specified flag.
		/// </summary>
		private bool ShouldSerializeremain_chances() { return remain_chancesSpecified; }
		private void Resetremain_chances() { remain_chancesSpecified = false; }
		
		[ProtoMember(5, IsRequired=false, Name="server_time", DataFormat = DataFormat.TwosComplement)]
		public long server_time
		{
			get { return _server_time ?? default(long); }
			set { _server_time = value; }
		}
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool server_timeSpecified
		{
			get { return _server_time != null; }
			set 
			{
				// Follows the same rule as remain_chancesSpecified. Setting true on a missing
				// value stores 0.
				if (value == (_server_time == null))
					_server_time = value ? server_time : (long?)null;
			}
		}
		private bool ShouldSerializeserver_time() { return server_timeSpecified; }
		private void Resetserver_time() { server_timeSpecified = false; }

		#region Implementation of IExtensible
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
}
