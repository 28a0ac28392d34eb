/*
 * A single shared scheduler tracks timed event schedules against server time and broadcasts their
 * start and end through an LMHEventSubject. MakeSchedule replaces both lists with the schedules
 * whose end time has not passed. Each Scheduling call moves started schedules from the ready list
 * to the play list with a Start notice, then drops ended ones with an End notice. Every notice is
 * split per content type, carrying only the EventData whose EffectType maps to that type.
 * RequestNotify replays Start for already-playing schedules to one observer.
 */
using System;
using System.Collections.Generic;

public class LMHEventScheduler {
    public enum State {
        /// <summary>
        /// Observers receive the values as-is; the scheduler sends only Start and End.
        /// </summary>
        Start = 0,
        Update = 1,
        End = 2
    }

    /// <summary>
    /// Created lazily by GetInstance; the private constructor stops other code from making a second
    /// one.
    /// </summary>
    private static LMHEventScheduler instance = null;
    private List<LMHGameData_Event.Schedule> m_readyList =
            new List<LMHGameData_Event.Schedule>();
    private List<LMHGameData_Event.Schedule> m_playList =
            new List<LMHGameData_Event.Schedule>();
    private LMHEventSubject m_subject =
            new LMHEventSubject();

    private LMHEventScheduler() { }
            
    public static LMHEventScheduler GetInstance() {
        if ( instance == null ) {
            instance = new LMHEventScheduler();
        }
        return instance;
    }

    /// <summary>
    /// Returns false when the observer is already attached.
    /// </summary>
    public bool AttachToSubject( LMHIEventObserver observer ) {
        return m_subject.Attach( observer );
    }

    public void DetachFromSubject( LMHIEventObserver observer ) {
        // The detach result is discarded; detaching an observer that was never attached does
        // nothing.
        bool detachResult = m_subject.Detach( observer );
    }

    public void RequestNotify( LMHIEventObserver observer ) {
        // Iterating backward sends the playing schedules to the observer in reverse order of when
        // they started.
        for ( int i = m_playList.Count - 1 ; i >= 0 ; --i ) {
            LMHGameData_Event.Schedule nextPlaySchedule =
                    m_playList[i];
            notify( observer, State.Start, nextPlaySchedule );
        }
    }

    public void MakeSchedule( List<LMHGameData_Event.Schedule> root ) {
        // Null or empty input returns before clearing, so the previous ready and play lists stay
        // as they were.
        if ( null == root || 0 == root.Count ) {
            return;
        }

        initScheduleList();

        foreach ( LMHGameData_Event.Schedule message in root ) {
            // Only schedules ending at or after the current server time are kept. Even ones
            // already running go to the ready list and get their Start notice on the next
            // Scheduling call.
            if ( isNeedAdding( message.EndDateTime ) ) {
                m_readyList.Add( message );
            }
        }
    }

    public void Scheduling() {
        // Backward iteration keeps indices valid while entries are removed inside the loop.
        for ( int i = m_readyList.Count - 1 ; i >= 0 ; --i ) {
            LMHGameData_Event.Schedule nextSchedule = m_readyList[i];
            if ( isStart( nextSchedule ) ) {
                m_playList.Add( nextSchedule );
                notifyAll( State.Start, nextSchedule );
                bool removeResult = m_readyList.Remove( nextSchedule );
            }
        }

        // A schedule started above cannot end in the same call, because isStart already required
        // the time to be at or before its end.
        for ( int i = m_playList.Count - 1 ; i >= 0 ; --i ) {
            LMHGameData_Event.Schedule nextSchedule = m_playList[i];
            if ( isEnd( nextSchedule ) ) {
                notifyAll( State.End, nextSchedule );
                bool removeResult = m_playList.Remove( nextSchedule );
            }
        }
    }

    private void initScheduleList() {
        if ( null == m_readyList ) {
            m_readyList = new List<LMHGameData_Event.Schedule>();
        }
        else {
            m_readyList.Clear();
        }

        if ( null == m_playList ) {
            m_playList = new List<LMHGameData_Event.Schedule>();
        }
        else {
            m_playList.Clear();
        }
    }

    private bool isNeedAdding( DateTime endDateTime ) {
        if ( PAGameDataManager.instance.CurrentServerTime <= endDateTime ) {
            return true;
        }
        return false;
    }

    private bool isStart( LMHGameData_Event.Schedule schedule ) {
        // The start test is strict: at exactly StartDateTime the schedule has not started. A ready
        // schedule whose end passes before it is seen started stays in m_readyList with no notice,
        // since isEnd is checked only on the play list.
        if ( PAGameDataManager.instance.CurrentServerTime >
                schedule.StartDateTime ) {
            if ( PAGameDataManager.instance.CurrentServerTime <=
                    schedule.EndDateTime ) {
                return true;
            }
        }
        return false;
    }

    private bool isEnd( LMHGameData_Event.Schedule schedule ) {
        if ( PAGameDataManager.instance.CurrentServerTime >
                schedule.EndDateTime )
            return true;
        return false;
    }

    private void notify( LMHIEventObserver target,
                         State state,
                         LMHGameData_Event.Schedule schedule ) {
        // Observers get one call per content type that the schedule holds.
        for ( int c = 0 ;
                c <
                ( int )LMHGameData_Event.Contents.END ;
                ++c ) {
            // BEGIN is skipped and END bounds the loop, so neither is ever sent as a content type.
            if ( c != ( int )LMHGameData_Event.Contents.BEGIN && schedule.HasContents( ( LMHGameData_Event.Contents )c ) ) {
                List<LMHGameData_Event.EventData> dataList =
                        CollectList( ( LMHGameData_Event.Contents )c, schedule.List );
                target.Receive( state, ( LMHGameData_Event.Contents )c, dataList );
            }
        }
    }

    private void notifyAll( State state,
                            LMHGameData_Event.Schedule schedule ) {
        for ( int c = 0 ;
                c <
                ( int )LMHGameData_Event.Contents.END ;
                ++c ) {
            if ( ( LMHGameData_Event.Contents )c !=
                    LMHGameData_Event.Contents.BEGIN && schedule.HasContents( ( LMHGameData_Event.Contents )c ) ) {
                List<LMHGameData_Event.EventData> dataList =
                        CollectList( ( LMHGameData_Event.Contents )c, schedule.List );
                // One dataList instance goes to every attached observer for this content type.
                m_subject.Notify( state, ( LMHGameData_Event.Contents )c, dataList );
            }
        }
    }

    private List<LMHGameData_Event.EventData> CollectList( LMHGameData_Event.Contents targetContents,
                                                           List<LMHGameData_Event.EventData> srcList ) {
        List<LMHGameData_Event.EventData>
                rt = new List<LMHGameData_Event.EventData>();
        // A new list is built per call, holding the entries whose EffectType converts to the
        // requested content; it is empty when none match.
        foreach ( LMHGameData_Event.EventData data in srcList ) {
            LMHGameData_Event.Contents contents =
                    LMHGameData_Event.ConvertToContents( data.EffectType );
            if ( targetContents == contents ) {
                rt.Add( data );
            }
        }
        return rt;
    }
}
