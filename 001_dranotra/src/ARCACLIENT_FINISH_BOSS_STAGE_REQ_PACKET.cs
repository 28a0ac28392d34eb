/*
 * Defines the protobuf-net request sent to finish a boss stage. It names the transaction, the
 * character and the stage instance, with an optional reward request and an optional play result.
 * The three ids are always serialized. The reward goes out only when non-null, and the play result
 * only when play_resultSpecified is true.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace dranotra
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ARCACLIENT_FINISH_BOSS_STAGE_REQ_PACKET")]
    public class ARCACLIENT_FINISH_BOSS_STAGE_REQ_PACKET : global::ProtoBuf.IExtensible
    {
        public ARCACLIENT_FINISH_BOSS_STAGE_REQ_PACKET() {}
        
        /// <summary>
        /// Required, so it is written even when 0. The finish acknowledgement also has a
        /// transaction_id at tag 1.
        /// </summary>
        private uint _transaction_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint transaction_id
        {
            get { return _transaction_id; }
            set { _transaction_id = value; }
        }
        private ulong _arca_character_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"arca_character_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong arca_character_id
        {
            get { return _arca_character_id; }
            set { _arca_character_id = value; }
        }
        /// <summary>
        /// Required and written even when 0. The acknowledgement declares a field of the same name
        /// at tag 3.
        /// </summary>
        private ulong _instance_boss_stage_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"instance_boss_stage_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong instance_boss_stage_id
        {
            get { return _instance_boss_stage_id; }
            set { _instance_boss_stage_id = value; }
        }
        /// <summary>
        /// When null, tag 4 is left out of the message entirely.
        /// </summary>
        private RequestBossStageReward _request_reward;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"request_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RequestBossStageReward request_reward
        {
            get { return _request_reward; }
            set { _request_reward = value; }
        }
        /// <summary>
        /// When unset, the getter returns BOSS_STAGE_PLAY_RESULT_LOSE and nothing is sent. An explicit defeat and
        /// a missing value read the same, so only play_resultSpecified tells them apart.
        /// </summary>
        private eBossStagePlayResult? _play_result;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"play_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public eBossStagePlayResult play_result
        {
            get { return _play_result ?? eBossStagePlayResult.BOSS_STAGE_PLAY_RESULT_LOSE; }
            set { _play_result = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool play_resultSpecified
        {
            get { return _play_result != null; }
            // Setting true while unset stores BOSS_STAGE_PLAY_RESULT_LOSE, the getter's fallback, so a defeat is
            // then sent explicitly.
            set { if (value == (_play_result == null)) _play_result = value ? this.play_result : (eBossStagePlayResult?)null; }
        }
        /// <summary>
        /// protobuf-net finds these by name: tag 5 is skipped while unset, and Reset returns the
        /// value to unset.
        /// </summary>
        private bool ShouldSerializeplay_result() { return play_resultSpecified; }
        private void Resetplay_result() { play_resultSpecified = false; }

        /// <summary>
        /// Holds fields read from the wire that this class does not declare, so they are written
        /// back out when the object is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
