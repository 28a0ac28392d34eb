/*
 * Defines the protobuf-net contract for one boss stage instance. It holds five required scalar
 * fields, then a repeated InstanceBossStageMonster list at tag 6.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace dranotra
{
	[Serializable, ProtoContract(Name="InstanceBossStage")]
	public class InstanceBossStage : IExtensible
	{
		private ulong _instance_boss_stage_id;
		private uint _map_number;
		private uint _devied_x;
		private uint _devied_y;
		private ulong _bonus_crystal;
		/// <summary>
		/// The list is created at construction and has no setter. Deserialization appends monsters
		/// to it, and when tag 6 is absent it is empty, never null.
		/// </summary>
		private readonly List<InstanceBossStageMonster> _monster = new List<InstanceBossStageMonster>();

		/// <summary>
		/// All five scalar fields are IsRequired, so each one is written even when its value is 0.
		/// </summary>
		[ProtoMember(1, IsRequired=true, Name="instance_boss_stage_id", DataFormat = DataFormat.TwosComplement)]
		public ulong instance_boss_stage_id
		{
			get { return _instance_boss_stage_id; }
			set { _instance_boss_stage_id = value; }
		}
		[ProtoMember(2, IsRequired=true, Name="map_number", DataFormat = DataFormat.TwosComplement)]
		public uint map_number
		{
			get { return _map_number; }
			set { _map_number = value; }
		}
		[ProtoMember(3, IsRequired=true, Name="devied_x", DataFormat = DataFormat.TwosComplement)]
		public uint devied_x
		{
			get { return _devied_x; }
			set { _devied_x = value; }
		}
		[ProtoMember(4, IsRequired=true, Name="devied_y", DataFormat = DataFormat.TwosComplement)]
		public uint devied_y
		{
			get { return _devied_y; }
			set { _devied_y = value; }
		}
		[ProtoMember(5, IsRequired=true, Name="bonus_crystal", DataFormat = DataFormat.TwosComplement)]
		public ulong bonus_crystal
		{
			get { return _bonus_crystal; }
			set { _bonus_crystal = value; }
		}
		[ProtoMember(6, Name="monster", DataFormat = DataFormat.Default)]
		public List<InstanceBossStageMonster> monster
		{
			get { return _monster; }
		}


		#region Implementation of IExtensible
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
}
