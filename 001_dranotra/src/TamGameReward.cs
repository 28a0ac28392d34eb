/*
 * Defines a protobuf-net message for one game reward. A required type tag says which kind of
 * reward it is, and optional fields carry a crystal amount, account experience, hunting points or
 * an item. Each optional number is stored as a nullable, so the serializer can tell an unset field
 * from zero. Its Specified property and its ShouldSerialize and Reset pair let serializers skip or
 * clear the field. Unknown fields read from the wire are kept in the extension object.
 */
using System;
using ProtoBuf;

namespace dranotra
{
    [global::System.Serializable, ProtoContract(Name=@"TamGameReward")]
    public class TamGameReward : global::ProtoBuf.IExtensible
    {
        [ProtoContract(Name=@"eTamGameRewardType")]
        public enum eTamGameRewardType
        {
            [ProtoEnum(Name="TAM_GAME_REWARD_TYPE_CRYSTAL", Value=1)]
            TAM_GAME_REWARD_TYPE_CRYSTAL = 1,
            [ProtoEnum(Name="TAM_GAME_REWARD_TYPE_ITEM", Value=2)]
            TAM_GAME_REWARD_TYPE_ITEM = 2,
            [ProtoEnum(Name="TAM_GAME_REWARD_TYPE_ACCOUNT_EXP", Value=3)]
            TAM_GAME_REWARD_TYPE_ACCOUNT_EXP = 3,
            [ProtoEnum(Name="TAM_GAME_REWARD_TYPE_HUNTING_POINT", Value=4)]
            TAM_GAME_REWARD_TYPE_HUNTING_POINT = 4
        }

        private  eTamGameRewardType _reward_type;
        /// <summary>
        /// Required and written as a plain varint enum value; nothing in this class checks that the
        /// optional field matching the chosen type is actually set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"reward_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public  eTamGameRewardType reward_type
        {
            get { return _reward_type; }
            set { _reward_type = value; }
        }
        private ulong? _crystal;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"crystal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong crystal
        {
            // Returns 0 when unset, so reading crystal cannot tell an absent value from an
            // explicit zero; use crystalSpecified for that.
            get { return _crystal ?? default(ulong); }
            set { _crystal = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool crystalSpecified
        {
            get { return _crystal != null; }
            set
            {
                // Acts only when the request changes the state. Setting true on an unset field
                // stores 0, the getter's default, and setting false on a set field clears it. For
                // example, with crystal set to 500, assigning crystalSpecified = true leaves it at
                // 500.
                if (value == (_crystal == null))
                    _crystal = value ? this.crystal : (ulong?)null;
            }
        }
        /// <summary>
        /// protobuf-net finds this method by its name pattern and calls it to decide whether field
        /// 2 is written.
        /// </summary>
        private bool ShouldSerializecrystal() { return crystalSpecified; }
        private void Resetcrystal() { crystalSpecified = false; }

        private ulong? _account_exp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"account_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong account_exp
        {
            get { return _account_exp ?? default(ulong); }
            set { _account_exp = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool account_expSpecified
        {
            get { return _account_exp != null; }
            set
            {
                // Same toggle rule as crystalSpecified: turning it on stores 0, and turning it off
                // drops the stored value.
                if (value == (_account_exp == null))
                    _account_exp = value ? this.account_exp : (ulong?)null;
            }
        }
        private bool ShouldSerializeaccount_exp() { return account_expSpecified; }
        private void Resetaccount_exp() { account_expSpecified = false; }

        private ulong? _hunting_point;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hunting_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set
            {
                // Same toggle rule; hunting_point keeps its value unless the flag actually flips.
                if (value == (_hunting_point == null))
                    _hunting_point = value ? this.hunting_point : (ulong?)null;
            }
        }
        private bool ShouldSerializehunting_point() { return hunting_pointSpecified; }
        private void Resethunting_point() { hunting_pointSpecified = false; }

        private ItemInfo _item = null;
        /// <summary>
        /// Uses field number 6, while tag 5 is not used by this class; a null item is treated as
        /// the default and is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ItemInfo item
        {
            get { return _item; }
            set { _item = value; }
        }
        /// <summary>
        /// Starts null and is created lazily by GetExtensionObject only when createIfMissing is
        /// true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
