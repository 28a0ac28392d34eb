/*
 * Defines protobuf-net message contracts for hunting progress, boss encounters, and a login and
 * logout exchange. Each class holds only data: required members are plain fields that are always
 * written, while optional scalars and strings sit in nullable fields where null means absent. For
 * each optional member, a matching Specified property and private ShouldSerialize and Reset
 * methods let the serializer, found by name pattern, skip absent values. BossCombatInfo nests a
 * BossInfo as a sub-message. Each class keeps an extension store so fields with unknown numbers
 * survive a decode and re-encode. No state is shared between instances, and no call order is
 * needed beyond assigning fields before serializing.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using System.Xml.Serialization;

namespace dranotra
{
    /// <summary>
    /// Carries hunting progress for one character. Only arca_character_id is always sent. Each
    /// other field is sent only when it has been set, as tracked by its Specified property.
    /// </summary>
    [Serializable, ProtoContract(Name = @"HuntingInfo")]
    public class HuntingInfo : ProtoBuf.IExtensible
    {
        /// <summary>
        /// A plain ulong can't be absent, so a new instance sends 0 here until a value is assigned.
        /// </summary>
        private ulong _arca_character_id;
        /// <summary>
        /// Optional scalars are held as nullables so that null can mean "not on the wire", which is
        /// different from a real 0. The public getter hides that difference by turning null into 0.
        /// </summary>
        private ulong? _hunting_point = null;
        private uint? _mana_point = null;
        /// <summary>
        /// This is signed and encoded TwosComplement, which is a plain varint rather than zigzag,
        /// so any negative value costs ten bytes on the wire while small positive values stay
        /// short.
        /// </summary>
        private long? _last_evaluation_time = null;
        private uint? _perfect_gems = null;
        /// <summary>
        /// Stores fields read from the wire that match no ProtoMember number in this class, so they
        /// are kept on re-encode. It stays null until protobuf-net asks for it with createIfMissing
        /// true.
        /// </summary>
        private IExtension extensionObject;
        
        public HuntingInfo() { }

        /// <summary>
        /// The number 1 is the field's wire identity. Renumbering any ProtoMember in this file
        /// breaks decoding against peers built with the old numbers, while renaming the property
        /// alone does not.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"arca_character_id", DataFormat = DataFormat.TwosComplement)]
        public ulong arca_character_id
        {
            get { return _arca_character_id; }
            set { _arca_character_id = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"hunting_point", DataFormat = DataFormat.TwosComplement)]
        public ulong hunting_point
        {
            // Reads 0 both when the field was never set and when it was set to 0; only
            // hunting_pointSpecified tells the two apart.
            get { return _hunting_point ?? default(ulong); }
            // Any assignment, 0 included, fills the nullable and so makes the field present and
            // written.
            set { _hunting_point = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool hunting_pointSpecified
        {
            get { return _hunting_point != null; }
            // Acts only when the requested state differs from the current one. With _hunting_point
            // null, setting true stores this.hunting_point, which is 0, so 0 will be sent. With
            // _hunting_point at 7, setting true does nothing and 7 stays. Setting false always
            // ends with null.
            set { if (value == (_hunting_point == null)) _hunting_point = value ? this.hunting_point : (ulong?)null; }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerialize and Reset methods through reflection by the property
        /// name they end with, which is why they can be private. If a property is renamed without
        /// renaming its pair, the name no longer matches and the serializer stops consulting it.
        /// </summary>
        private bool ShouldSerializehunting_point() { return hunting_pointSpecified; }
        /// <summary>
        /// Reset clears presence instead of writing 0. After it the getter still reads 0, but
        /// nothing is sent for field 2.
        /// </summary>
        private void Resethunting_point() { hunting_pointSpecified = false;  }

        [ProtoMember(3, IsRequired = false, Name = @"mana_point", DataFormat = DataFormat.TwosComplement)]
        public uint mana_point
        {
            // Uses the same null-to-0 mapping as hunting_point, so a 0 read here says nothing
            // about whether mana_point was received.
            get { return _mana_point ?? default(uint); }
            set { _mana_point = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool mana_pointSpecified
        {
            get { return _mana_point != null; }
            // Setting true on an unset mana_point records 0 as present; setting false drops
            // whatever value was held.
            set { if (value == (_mana_point == null)) _mana_point = value ? this.mana_point : (uint?)null; }
        }
        private bool ShouldSerializemana_point() { return mana_pointSpecified; }
        private void Resetmana_point() { mana_pointSpecified = false; }

        [ProtoMember(4, IsRequired = false, Name = @"last_evaluation_time", DataFormat = DataFormat.TwosComplement)]
        public long last_evaluation_time
        {
            // An absent time reads as 0, which can't be told apart from a real 0 without checking
            // last_evaluation_timeSpecified.
            get { return _last_evaluation_time ?? default(long); }
            set { _last_evaluation_time = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool last_evaluation_timeSpecified
        {
            get { return _last_evaluation_time != null; }
            set { if (value == (_last_evaluation_time == null)) _last_evaluation_time = value ? this.last_evaluation_time : (long?)null; }
        }
        private bool ShouldSerializelast_evaluation_time() { return last_evaluation_timeSpecified; }
        private void Resetlast_evaluation_time() { last_evaluation_timeSpecified = false; }

        [ProtoMember(5, IsRequired = false, Name = @"perfect_gems", DataFormat = DataFormat.TwosComplement)]
        public uint perfect_gems
        {
            // perfect_gems follows the same pattern: it reads 0 when absent and becomes present on
            // any assignment.
            get { return _perfect_gems ?? default(uint); }
            set { _perfect_gems = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool perfect_gemsSpecified
        {
            get { return _perfect_gems != null; }
            set { if (value == (_perfect_gems == null)) _perfect_gems = value ? this.perfect_gems : (uint?)null; }
        }
        private bool ShouldSerializeperfect_gems() { return perfect_gemsSpecified; }
        private void Resetperfect_gems() { perfect_gemsSpecified = false; }

        /// <summary>
        /// Implemented explicitly, so it is reachable only through the IExtensible interface.
        /// Extensible.GetExtensionObject creates the store in extensionObject when createIfMissing
        /// is true; otherwise it returns whatever is there, possibly null.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Describes one boss. All six members are required plain fields, so each is always written,
    /// and any left unassigned goes out as 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"BossInfo")]
    public class BossInfo : ProtoBuf.IExtensible
    {
        private uint _boss_id;
        private uint _boss_level;
        private uint _defense;
        /// <summary>
        /// Held as a ulong rather than as eBossType, so decoding accepts any number here without
        /// checking it against the enum's names.
        /// </summary>
        private ulong _type;
        private ulong _win_prize;
        private ulong _pocket_prize;
        private IExtension extensionObject;

        /// <summary>
        /// The values 1, 2 and 4 are distinct powers of two, so each occupies its own bit; for
        /// example, 6 has both the LARGE_SIZE and UNDEAD bits set. No member is 0, so
        /// default(eBossType) matches none of the names.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"eBossType")]
        public enum eBossType
        {
            [global::ProtoBuf.ProtoEnum(Name = @"SMALL_SIZE", Value = 1)]
            SMALL_SIZE = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"LARGE_SIZE", Value = 2)]
            LARGE_SIZE = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"UNDEAD", Value = 4)]
            UNDEAD = 4
        }

        public BossInfo() { }

        [ProtoMember(1, IsRequired = true, Name = @"boss_id", DataFormat = DataFormat.TwosComplement)]
        public uint boss_id
        {
            get { return _boss_id; }
            set { _boss_id = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"boss_level", DataFormat = DataFormat.TwosComplement)]
        public uint boss_level
        {
            get { return _boss_level; }
            set { _boss_level = value; }
        }
        [ProtoMember(3, IsRequired = true, Name = @"defense", DataFormat = DataFormat.TwosComplement)]
        public uint defense
        {
            get { return _defense; }
            set { _defense = value; }
        }
        [ProtoMember(4, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public ulong type
        {
            get { return _type; }
            set { _type = value; }
        }
        [ProtoMember(5, IsRequired = true, Name = @"win_prize", DataFormat = DataFormat.TwosComplement)]
        public ulong win_prize
        {
            get { return _win_prize; }
            set { _win_prize = value; }
        }
        [ProtoMember(6, IsRequired = true, Name = @"pocket_prize", DataFormat = DataFormat.TwosComplement)]
        public ulong pocket_prize
        {
            get { return _pocket_prize; }
            set { _pocket_prize = value; }
        }
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps one BossInfo with a combat id, an optional reward level and a required flag.
    /// </summary>
    [Serializable, ProtoContract(Name = @"BossCombatInfo")]
    public class BossCombatInfo : ProtoBuf.IExtensible
    {
        private ulong _boss_combat_id;
        /// <summary>
        /// The constructor does not create a BossInfo, so this starts null even though the contract
        /// marks field 2 as required.
        /// </summary>
        private BossInfo _bossinfo;
        private uint? _reward_level = null;
        private bool _lotto_chance;
        private IExtension extensionObject;
        

        public BossCombatInfo() { }

        [ProtoMember(1, IsRequired = true, Name = @"boss_combat_id", DataFormat = DataFormat.TwosComplement)]
        public ulong boss_combat_id
        {
            get { return _boss_combat_id; }
            set { _boss_combat_id = value; }
        }
        /// <summary>
        /// For a message type, DataFormat.Default means BossInfo is written as a length-prefixed
        /// nested message under field 2.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"bossinfo", DataFormat = DataFormat.Default)]
        public BossInfo bossinfo
        {
            get { return _bossinfo; }
            set { _bossinfo = value; }
        }
        [ProtoMember(3, IsRequired = false, Name = @"reward_level", DataFormat = DataFormat.TwosComplement)]
        public uint reward_level
        {
            // Reads 0 when absent, so reward_levelSpecified is the way to tell "no reward level"
            // from a level of 0.
            get { return _reward_level ?? default(uint); }
            set { _reward_level = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool reward_levelSpecified
        {
            get { return _reward_level != null; }
            // Setting true on an unset reward_level stores 0 as present; setting false removes any
            // level held.
            set { if (value == (_reward_level == null)) _reward_level = value ? this.reward_level : (uint?)null; }
        }
        private bool ShouldSerializereward_level() { return reward_levelSpecified; }
        private void Resetreward_level() { reward_levelSpecified = false; }

        /// <summary>
        /// Required, so it is written even when false and a receiver always gets an explicit value.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"lotto_chance", DataFormat = DataFormat.Default)]
        public bool lotto_chance
        {
            get { return _lotto_chance; }
            set { _lotto_chance = value; }
        }
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Login request carrying a name and a password hash. Its four required members are always
    /// written, while each of the four optional strings is written only once it holds a non-null
    /// value.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ARCACLIENT_LOGIN_REQ_PACKET")]
    public class ARCACLIENT_LOGIN_REQ_PACKET : ProtoBuf.IExtensible
    {
        private uint _transaction_id;
        private string _login_name;
        private string _password_hash;
        private bool _is_persistent;
        /// <summary>
        /// Optional strings use null for absent. The getters below return "" instead, so an empty
        /// string read back may mean either absent or sent empty.
        /// </summary>
        private string _access_token = null;
        private string _captcha_key = null;
        private string _captcha_text = null;
        private string _client_version = null;
        private IExtension extensionObject;

        public ARCACLIENT_LOGIN_REQ_PACKET() { }

        [ProtoMember(1, IsRequired = true, Name = @"transaction_id", DataFormat = DataFormat.TwosComplement)]
        public uint transaction_id
        {
            get { return _transaction_id; }
            set { _transaction_id = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"login_name", DataFormat = DataFormat.Default)]
        public string login_name
        {
            get { return _login_name; }
            set { _login_name = value; }
        }
        [ProtoMember(3, IsRequired = true, Name = @"password_hash", DataFormat = DataFormat.Default)]
        public string password_hash
        {
            get { return _password_hash; }
            set { _password_hash = value; }
        }
        [ProtoMember(4, IsRequired = true, Name = @"is_persistent", DataFormat = DataFormat.Default)]
        public bool is_persistent
        {
            get { return _is_persistent; }
            set { _is_persistent = value; }
        }
        [ProtoMember(5, IsRequired = false, Name = @"access_token", DataFormat = DataFormat.Default)]
        public string access_token
        {
            // Assigning null here unsets the field, the same as setting access_tokenSpecified to
            // false. Assigning "" keeps the field present and sends an empty string.
            get { return _access_token ?? ""; }
            set { _access_token = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool access_tokenSpecified
        {
            get { return _access_token != null; }
            // Setting true on an unset access_token stores "" taken from the getter, so an empty
            // string is then sent; setting false clears it.
            set { if (value == (_access_token == null)) _access_token = value ? this.access_token : null; }
        }
        private bool ShouldSerializeaccess_token() { return access_tokenSpecified; }
        private void Resetaccess_token() { access_tokenSpecified = false; }

        [ProtoMember(6, IsRequired = false, Name = @"captcha_key", DataFormat = DataFormat.Default)]
        public string captcha_key
        {
            // captcha_key and captcha_text are tracked independently, so either one can be sent
            // without the other.
            get { return _captcha_key ?? ""; }
            set { _captcha_key = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool captcha_keySpecified
        {
            get { return _captcha_key != null; }
            set { if (value == (_captcha_key == null)) _captcha_key = value ? this.captcha_key : null; }
        }
        private bool ShouldSerializecaptcha_key() { return captcha_keySpecified; }
        private void Resetcaptcha_key() { captcha_keySpecified = false; }

        [ProtoMember(7, IsRequired = false, Name = @"captcha_text", DataFormat = DataFormat.Default)]
        public string captcha_text
        {
            get { return _captcha_text ?? ""; }
            set { _captcha_text = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool captcha_textSpecified
        {
            get { return _captcha_text != null; }
            set { if (value == (_captcha_text == null)) _captcha_text = value ? this.captcha_text : null; }
        }
        private bool ShouldSerializecaptcha_text() { return captcha_textSpecified; }
        private void Resetcaptcha_text() { captcha_textSpecified = false; }

        [ProtoMember(8, IsRequired = false, Name = @"client_version", DataFormat = DataFormat.Default)]
        public string client_version
        {
            // This packet sends client_version as field 8, while the token request sends its
            // client_version as field 5. Field numbers belong to each message, not to the name.
            get { return _client_version ?? ""; }
            set { _client_version = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool client_versionSpecified
        {
            get { return _client_version != null; }
            set { if (value == (_client_version == null)) _client_version = value ? this.client_version : null; }
        }
        private bool ShouldSerializeclient_version() { return client_versionSpecified; }
        private void Resetclient_version() { client_versionSpecified = false; }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Login request carrying a binary token instead of a name and password. Only transaction_id
    /// and login_token are required; the other five members are optional.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ARCACLIENT_LOGIN_TOKEN_REQ_PACKET")]
    public class ARCACLIENT_LOGIN_TOKEN_REQ_PACKET : ProtoBuf.IExtensible
    {
        private uint _transaction_id;
        /// <summary>
        /// Arrays are reference types, so assigning one stores a reference to the caller's array.
        /// Later changes the caller makes to that array show up when the packet is serialized.
        /// </summary>
        private byte[] _login_token;
        private uint? _qqid = null;
        private uint? _app_id = null;
        private string _client_version = null;
        private string _brivolio_game_account = null;
        private string _brivolio_login_token = null;
        private IExtension extensionObject;

        public ARCACLIENT_LOGIN_TOKEN_REQ_PACKET() { }

        [ProtoMember(1, IsRequired = true, Name = @"transaction_id", DataFormat = DataFormat.TwosComplement)]
        public uint transaction_id
        {
            get { return _transaction_id; }
            set { _transaction_id = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"login_token", DataFormat = DataFormat.Default)]
        public byte[] login_token
        {
            get { return _login_token; }
            set { _login_token = value; }
        }
        [ProtoMember(3, IsRequired = false, Name = @"qqid", DataFormat = DataFormat.TwosComplement)]
        public uint qqid
        {
            // Reads 0 when absent; qqidSpecified separates an unset qqid from a sent 0.
            get { return _qqid ?? default(uint); }
            set { _qqid = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool qqidSpecified
        {
            get { return _qqid != null; }
            set { if (value == (_qqid == null)) _qqid = value ? this.qqid : (uint?)null; }
        }
        private bool ShouldSerializeqqid() { return qqidSpecified; }
        private void Resetqqid() { qqidSpecified = false;  }

        [ProtoMember(4, IsRequired = false, Name = @"app_id", DataFormat = DataFormat.TwosComplement)]
        public uint app_id
        {
            // app_id is independent of qqid; each has its own presence flag.
            get { return _app_id ?? default(uint); }
            set { _app_id = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool app_idSpecified
        {
            get { return _app_id != null; }
            set { if (value == (_app_id == null)) _app_id = value ? this.app_id : (uint?)null; }
        }
        private bool ShouldSerializeapp_id() { return app_idSpecified; }
        private void Resetapp_id() { app_idSpecified = false; }

        [ProtoMember(5, IsRequired = false, Name = @"client_version", DataFormat = DataFormat.Default)]
        public string client_version
        {
            // Reads "" when absent; assigning null through the setter makes the field absent
            // again.
            get { return _client_version ?? ""; }
            set { _client_version = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool client_versionSpecified
        {
            get { return _client_version != null; }
            set { if (value == (_client_version == null)) _client_version = value ? this.client_version : null; }
        }
        private bool ShouldSerializeclient_version() { return client_versionSpecified; }
        private void Resetclient_version() { client_versionSpecified = false; }

        [ProtoMember(6, IsRequired = false, Name = @"brivolio_game_account", DataFormat = DataFormat.Default)]
        public string brivolio_game_account
        {
            // Like the other optional strings, brivolio_game_account is sent only once assigned a
            // non-null value; its partner brivolio_login_token has its own flag, so both must be
            // set to send both.
            get { return _brivolio_game_account ?? ""; }
            set { _brivolio_game_account = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool brivolio_game_accountSpecified
        {
            get { return _brivolio_game_account != null; }
            set { if (value == (_brivolio_game_account == null)) _brivolio_game_account = value ? this.brivolio_game_account : null; }
        }
        private bool ShouldSerializebrivolio_game_account() { return brivolio_game_accountSpecified; }
        private void Resetbrivolio_game_account() { brivolio_game_accountSpecified = false; }

        [ProtoMember(7, IsRequired = false, Name = @"brivolio_login_token", DataFormat = DataFormat.Default)]
        public string brivolio_login_token
        {
            get { return _brivolio_login_token ?? ""; }
            set { _brivolio_login_token = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool brivolio_login_tokenSpecified
        {
            get { return _brivolio_login_token != null; }
            set { if (value == (_brivolio_login_token == null)) _brivolio_login_token = value ? this.brivolio_login_token : null; }
        }
        private bool ShouldSerializebrivolio_login_token() { return brivolio_login_tokenSpecified; }
        private void Resetbrivolio_login_token() { brivolio_login_tokenSpecified = false; }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"ARCACLIENT_LOGIN_ACK_PACKET")]
    public class ARCACLIENT_LOGIN_ACK_PACKET : ProtoBuf.IExtensible
    {
        private uint _transaction_id;
        /// <summary>
        /// Not nullable, so a new ack reads RP_OK, which is 0, until result is assigned.
        /// </summary>
        private ARCACLIENT_LOGIN_ACK_PACKET.eResult _result;
        private string _error_no = null;
        private string _error_text = null;
        /// <summary>
        /// Uses null itself to mean absent, with no Specified pair; protobuf-net leaves a null
        /// sub-message out, and [DefaultValue(null)] agrees with that.
        /// </summary>
        private ArcaAccount _account_info = null;
        private string _captcha_key = null;
        private uint? _arca_protocol_version = null;
        private IExtension extensionObject;

        public ARCACLIENT_LOGIN_ACK_PACKET() { }

        [ProtoMember(1, IsRequired = true, Name = @"transaction_id", DataFormat = DataFormat.TwosComplement)]
        public uint transaction_id
        {
            get { return _transaction_id; }
            set { _transaction_id = value; }
        }

        /// <summary>
        /// RP_OK is 0, specific failures run from 1 to 7, and two further codes sit far apart at
        /// 1000 and 9999.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"eResult")]
        public enum eResult
        {
            [global::ProtoBuf.ProtoEnum(Name = @"RP_OK", Value = 0)]
            RP_OK = 0,
            [global::ProtoBuf.ProtoEnum(Name = @"RP_ERROR", Value = 1)]
            RP_ERROR = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"RP_ERROR_LOGIN_ID_NOT_EXIST", Value = 2)]
            RP_ERROR_LOGIN_ID_NOT_EXIST = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"RP_ERROR_INVALID_PW_FORMAT", Value = 3)]
            RP_ERROR_INVALID_PW_FORMAT = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"RP_ERROR_WRONG_PW", Value = 4)]
            RP_ERROR_WRONG_PW = 4,
            [global::ProtoBuf.ProtoEnum(Name = @"RP_ERROR_RESTRICTED_ACCOUNT", Value = 5)]
            RP_ERROR_RESTRICTED_ACCOUNT = 5,
            [global::ProtoBuf.ProtoEnum(Name = @"RP_ERROR_CHATCHA_REQUIRED", Value = 6)]
            RP_ERROR_CHATCHA_REQUIRED = 6,
            [global::ProtoBuf.ProtoEnum(Name = @"RP_ERROR_INVALID_CHATCHA_TEXT", Value = 7)]
            RP_ERROR_INVALID_CHATCHA_TEXT = 7,
            /// <summary>
            /// As varints, the codes 0 to 7 take one byte each, while 1000 and 9999 (both between
            /// 128 and 16383) take two.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"RP_ERROR_SOCKET_TIMEOUT", Value = 1000)]
            RP_ERROR_SOCKET_TIMEOUT = 1000,
            [global::ProtoBuf.ProtoEnum(Name = @"RP_ERROR_UNKNOWN", Value = 9999)]
            RP_ERROR_UNKNOWN = 9999
        }

        [ProtoMember(2, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public ARCACLIENT_LOGIN_ACK_PACKET.eResult result
        {
            get { return _result; }
            set { _result = value; }
        }
        [ProtoMember(3, IsRequired = false, Name = @"error_no", DataFormat = DataFormat.Default)]
        public string error_no
        {
            // error_no is a string, not a number, so it reads "" when absent rather than 0.
            get { return _error_no ?? ""; }
            set { _error_no = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool error_noSpecified
        {
            get { return _error_no != null; }
            // Setting true on an unset error_no stores "", so an empty error number is sent.
            set { if (value == (_error_no == null)) _error_no = value ? this.error_no : null; }
        }
        private bool ShouldSerializeerror_no() { return error_noSpecified; }
        private void Reseterror_no() { error_noSpecified = false; }

        [ProtoMember(4, IsRequired = false, Name = @"error_text", DataFormat = DataFormat.Default)]
        public string error_text
        {
            // error_text has its own presence flag, so it can be sent with or without error_no.
            get { return _error_text ?? ""; }
            set { _error_text = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool error_textSpecified
        {
            get { return _error_text != null; }
            set { if (value == (_error_text == null)) _error_text = value ? this.error_text : null; }
        }
        private bool ShouldSerializeerror_text() { return error_textSpecified; }
        private void Reseterror_text() { error_textSpecified = false; }
        
        [ProtoMember(5, IsRequired = false, Name = @"account_info", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ArcaAccount account_info
        {
            get { return _account_info; }
            set { _account_info = value; }
        }
        [ProtoMember(6, IsRequired = false, Name = @"captcha_key", DataFormat = DataFormat.Default)]
        public string captcha_key
        {
            // The ack's captcha_key is field 6, the same number the request uses for its own
            // captcha_key. Each message numbers its fields separately.
            get { return _captcha_key ?? ""; }
            set { _captcha_key = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool captcha_keySpecified
        {
            get { return _captcha_key != null; }
            set { if (value == (_captcha_key == null)) _captcha_key = value ? this.captcha_key : null; }
        }
        private bool ShouldSerializecaptcha_key() { return captcha_keySpecified; }
        private void Resetcaptcha_key() { captcha_keySpecified = false; }

        [ProtoMember(7, IsRequired = false, Name = @"arca_protocol_version", DataFormat = DataFormat.TwosComplement)]
        public uint arca_protocol_version
        {
            // Reads 0 when absent; arca_protocol_versionSpecified tells an ack with no version
            // from one that sent 0.
            get { return _arca_protocol_version ?? default(uint); }
            set { _arca_protocol_version = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool arca_protocol_versionSpecified
        {
            get { return _arca_protocol_version != null; }
            set { if (value == (_arca_protocol_version == null)) _arca_protocol_version = value ? this.arca_protocol_version : (uint?)null; }
        }
        private bool ShouldSerializearca_protocol_version() { return arca_protocol_versionSpecified; }
        private void Resetarca_protocol_version() { arca_protocol_versionSpecified = false; }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Logout request with two required members and no optional ones. After construction, session
    /// is null and transaction_id is 0 until they are assigned.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ARCACLIENT_LOGOUT_REQ_PACKET")]
    public class ARCACLIENT_LOGOUT_REQ_PACKET : ProtoBuf.IExtensible
    {
        private uint _transaction_id;
        private string _session;
        private ProtoBuf.IExtension extensionObject;
        
        public ARCACLIENT_LOGOUT_REQ_PACKET() { }

        [ProtoMember(1, IsRequired = true, Name = @"transaction_id", DataFormat = DataFormat.TwosComplement)]
        public uint transaction_id
        {
            get { return _transaction_id; }
            set { _transaction_id = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"session", DataFormat = DataFormat.Default)]
        public string session
        {
            get { return _session; }
            set { _session = value; }
        }
        /// <summary>
        /// The same unknown-field store as in the other contracts, kept per instance in
        /// extensionObject.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
