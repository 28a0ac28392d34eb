/*
 * Each counter lives in a nullable field, so "not sent" and "sent as 0" stay distinct. The getter
 * hides that difference by returning 0 for an unset counter, while the matching Specified property
 * and ShouldSerialize method expose it. Only counters whose field is non-null are written. The
 * item sub-message is simply null when absent.
 */
namespace dranotra
{
    /// <summary>
    /// What a completed achievement paid out: an item, and crystals, account exp and tam points
    /// when their Specified flags are set.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AchievementRewardResult")]
    public class AchievementRewardResult : global::ProtoBuf.IExtensible
    {
        private ItemInfo _reward_item_info;
        /// <summary>
        /// A null value means field 2, 3 or 4 was absent. Each field becomes non-null through its
        /// property setter or its Specified setter.
        /// </summary>
        private ulong? _crystals;
        private ulong? _account_exp;
        private ulong? _tampoints;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward_item_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ItemInfo reward_item_info
        {
            get { return _reward_item_info; }
            set { _reward_item_info = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"crystals", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            // The setter acts only when the requested state differs from the current one. Setting
            // true on an unset field stores 0, the getter's fallback. Setting false clears the
            // value: a crystals value of 500 becomes null, and the getter then returns 0. Setting
            // true on a field that is already set keeps its value.
            set { if (value == (_crystals == null)) _crystals = value ? this.crystals : (ulong?)null; }
        }
        /// <summary>
        /// ShouldSerializecrystals and Resetcrystals follow the naming pattern that protobuf-net
        /// and System.ComponentModel look up by reflection. The first decides whether field 2 is
        /// written, and the second clears it.
        /// </summary>
        private bool ShouldSerializecrystals() { return crystalsSpecified; }
        private void Resetcrystals() { crystalsSpecified = false; }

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
            // This uses the same toggle rule as crystalsSpecified, applied to field 3.
            set { if (value == (_account_exp == null)) _account_exp = value ? this.account_exp : (ulong?)null; }
        }
        private bool ShouldSerializeaccount_exp() { return account_expSpecified; }
        private void Resetaccount_exp() { account_expSpecified = false; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tampoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong tampoints
        {
            get { return _tampoints ?? default(ulong); }
            set { _tampoints = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool tampointsSpecified
        {
            get { return _tampoints != null; }
            // This uses the same toggle rule again, for field 4, tampoints.
            set { if (value == (_tampoints == null)) _tampoints = value ? this.tampoints : (ulong?)null; }
        }
        private bool ShouldSerializetampoints() { return tampointsSpecified; }
        private void Resettampoints() { tampointsSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
