/*
 * Carries the reply to an achievement-complete request. It holds a transaction_id, a result code
 * and, optionally, the completed Achievement and the AchievementRewardResult. Fields 1 and 2
 * always go on the wire. Fields 3 and 4 are sub-messages that stay null when absent.
 * PASerializer's Read for this type fills these properties by field number and throws on any
 * result number that eResultCode does not list.
 */
namespace dranotra
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET")]
    public class ARCACLIENT_ACHIEVEMENT_COMPLETE_ACK_PACKET : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Success is 1 and the failures start at 128, as in the other result codes.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"eResultCode")]
        public enum eResultCode
        {

            [global::ProtoBuf.ProtoEnum(Name=@"RESULT_CODE_SUCCESS", Value=1)]
            RESULT_CODE_SUCCESS = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"RESULT_CODE_INVALID_CHARACTER_ID", Value=128)]
            RESULT_CODE_INVALID_CHARACTER_ID = 128,
            
            [global::ProtoBuf.ProtoEnum(Name=@"RESULT_CODE_INVALID_ACHIEVEMENT_ID", Value=129)]
            RESULT_CODE_INVALID_ACHIEVEMENT_ID = 129,
            
            [global::ProtoBuf.ProtoEnum(Name=@"RESULT_CODE_INVALID_ACHIEVEMENT_TYPE", Value=130)]
            RESULT_CODE_INVALID_ACHIEVEMENT_TYPE = 130,
            
            [global::ProtoBuf.ProtoEnum(Name=@"RESULT_CODE_ITEM_INDEX_OVERFLOW", Value=131)]
            RESULT_CODE_ITEM_INDEX_OVERFLOW = 131
        }

        private uint _transaction_id;
        private eResultCode _result;
        private Achievement _completed_achievement;
        private AchievementRewardResult _reward_result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint transaction_id
        {
            get { return _transaction_id; }
            set { _transaction_id = value; }
        }
        /// <summary>
        /// IsRequired puts result on the wire even when it holds the type's default.
        /// default(eResultCode) is 0, which matches none of the named codes, so a packet read
        /// without field 2 holds an unnamed value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public eResultCode result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// DefaultValue(null) lets the serializer skip this member while it is null, so an unset
        /// achievement costs no bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"completed_achievement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Achievement completed_achievement
        {
            get { return _completed_achievement; }
            set { _completed_achievement = value; }
        }
        /// <summary>
        /// This member is optional like field 3. A reader must check it for null before looking at
        /// the reward counters.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"reward_result", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AchievementRewardResult reward_result
        {
            get { return _reward_result; }
            set { _reward_result = value; }
        }

        /// <summary>
        /// This object stores the raw fields that PASerializer's readers pass to
        /// AppendExtensionData. GetExtensionObject creates it only when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
