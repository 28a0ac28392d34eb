/*
 * Lists how a boss stage play ended, from loss through win, stop, fail, time expiry and retire to
 * late check. Each member's number is its wire value, sent as a varint. LOSE is 0 and therefore
 * also the default, so a variable of this type that was never set reads as a loss.
 */
namespace dranotra
{
    /// <summary>
    /// Outcome of one boss stage play, sent in the finish requests. The wire numbers skip 6.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"eBossStagePlayResult")]
    public enum eBossStagePlayResult
    {

        [global::ProtoBuf.ProtoEnum(Name=@"BOSS_STAGE_PLAY_RESULT_LOSE", Value=0)]
        BOSS_STAGE_PLAY_RESULT_LOSE = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"BOSS_STAGE_PLAY_RESULT_WIN", Value=1)]
        BOSS_STAGE_PLAY_RESULT_WIN = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"BOSS_STAGE_PLAY_RESULT_STOP", Value=2)]
        BOSS_STAGE_PLAY_RESULT_STOP = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"BOSS_STAGE_PLAY_RESULT_FAIL", Value=3)]
        BOSS_STAGE_PLAY_RESULT_FAIL = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"BOSS_STAGE_PLAY_RESULT_END_TIME_EXPIRED", Value=4)]
        BOSS_STAGE_PLAY_RESULT_END_TIME_EXPIRED = 4,
            
        [global::ProtoBuf.ProtoEnum(Name=@"BOSS_STAGE_PLAY_RESULT_RETIRE", Value=5)]
        BOSS_STAGE_PLAY_RESULT_RETIRE = 5,
            
        [global::ProtoBuf.ProtoEnum(Name=@"BOSS_STAGE_PLAY_RESULT_LATE_CHECK", Value=7)]
        BOSS_STAGE_PLAY_RESULT_LATE_CHECK = 7
    }

}
