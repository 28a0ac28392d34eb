using System;
using System.Collections.Generic;

/// <summary>
/// Singleton that moves event schedules from ready to playing to ended by server time and tells
/// observers at each change.
/// </summary>
public class RALTENOREventScheduler {
    public enum State {
        /// <summary>
        /// Values are 0 and 2; observers receive them as-is.
        /// </summary>
        Start = 0,
        End = 2
    }

    private static RALTENOREventScheduler instance = null;
    private List<RALTENORGameData_Event.Schedule> m_readyList =
            new List<RALTENORGameData_Event.Schedule>();
    private List<RALTENORGameData_Event.Schedule> m_playList =
            new List<RALTENORGameData_Event.Schedule>();
    private RALTENOREventSubject m_subject =
            new RALTENOREventSubject();

    private RALTENOREventScheduler() { }
            
    public static RALTENOREventScheduler GetInstance() {
        if ( instance == null ) {
            instance = new RALTENOREventScheduler();
        }
        return instance;
    }

    public bool AttachToSubject( LMHIEventObserver observer ) {
        return m_subject.Attach( observer );
    }

    public void DetachFromSubject( LMHIEventObserver observer ) {
        bool detachResult = m_subject.Detach( observer );
    }

    public void RequestNotify( LMHIEventObserver observer ) {
        // Replays Start for every running schedule to one observer, such as one attached late.
        for ( int i = m_playList.Count - 1 ; i >= 0 ; --i ) {
            RALTENORGameData_Event.Schedule nextPlaySchedule =
                    m_playList[i];
            notify( observer, State.Start, nextPlaySchedule );
        }
    }

    public void MakeSchedule( List<RALTENORGameData_Event.Schedule> root ) {
        if ( null == root || 0 == root.Count ) {
            return;
        }

        // A new schedule list replaces all ready and playing entries, with no End notices for
        // dropped ones.
        initScheduleList();

        foreach ( RALTENORGameData_Event.Schedule message in root ) {
            // Keeps only schedules not yet ended; started ones become playing on the next
            // Scheduling call.
            if ( isNeedAdding( message.EndDateTime ) ) {
                m_readyList.Add( message );
            }
        }
    }

    public void Scheduling() {
        // Backwards iteration keeps removals from skipping entries.
        for ( int i = m_readyList.Count - 1 ; i >= 0 ; --i ) {
            RALTENORGameData_Event.Schedule nextSchedule = m_readyList[i];
            // A schedule that both starts and ends between calls gets Start here and End in the
            // loop below in the same call.
            if ( isStart( nextSchedule ) ) {
                m_playList.Add( nextSchedule );
                notifyAll( State.Start, nextSchedule );
                bool removeResult = m_readyList.Remove( nextSchedule );
            }
        }

        for ( int i = m_playList.Count - 1 ; i >= 0 ; --i ) {
            RALTENORGameData_Event.Schedule nextSchedule = m_playList[i];
            if ( isEnd( nextSchedule ) ) {
                notifyAll( State.End, nextSchedule );
                bool removeResult = m_playList.Remove( nextSchedule );
            }
        }
    }

    private void initScheduleList() {
        if ( null == m_readyList ) {
            m_readyList = new List<RALTENORGameData_Event.Schedule>();
        }
        else {
            m_readyList.Clear();
        }

        if ( null == m_playList ) {
            m_playList = new List<RALTENORGameData_Event.Schedule>();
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

    private bool isStart( RALTENORGameData_Event.Schedule schedule ) {
        // Start is exclusive: an event becomes active only strictly after StartDateTime.
        if ( PAGameDataManager.instance.CurrentServerTime >
                schedule.StartDateTime ) {
            if ( PAGameDataManager.instance.CurrentServerTime <=
                    schedule.EndDateTime ) {
                return true;
            }
        }
        return false;
    }

    private bool isEnd( RALTENORGameData_Event.Schedule schedule ) {
        if ( PAGameDataManager.instance.CurrentServerTime >
                schedule.EndDateTime )
            return true;
        return false;
    }

    private void notify( LMHIEventObserver target,
                         State state,
                         RALTENORGameData_Event.Schedule schedule ) {
        // Observers get one call per content type except NONE, even when that type's list is
        // empty.
        for ( int c = 0 ;
                c <
                ( int )RALTENORGameData_Event.Contents.MAX ;
                ++c ) {
            if ( c != ( int )RALTENORGameData_Event.Contents.NONE ) {
                List<RALTENORGameData_Event.EventData> dataList =
                        CollectList( ( RALTENORGameData_Event.Contents )c, schedule.List );
                target.Receive( state, ( RALTENORGameData_Event.Contents )c, dataList );
            }
        }
    }

    private void notifyAll( State state,
                            RALTENORGameData_Event.Schedule schedule ) {
        for ( int c = 0 ;
                c <
                ( int )RALTENORGameData_Event.Contents.MAX ;
                ++c ) {
            if ( ( RALTENORGameData_Event.Contents )c !=
                    RALTENORGameData_Event.Contents.NONE ) {
                List<RALTENORGameData_Event.EventData> dataList =
                        CollectList( ( RALTENORGameData_Event.Contents )c, schedule.List );
                m_subject.Notify( state, ( RALTENORGameData_Event.Contents )c, dataList );
            }
        }
    }

    private List<RALTENORGameData_Event.EventData> CollectList( RALTENORGameData_Event.Contents targetContents,
                                                           List<RALTENORGameData_Event.EventData> srcList ) {
        List<RALTENORGameData_Event.EventData>
                rt = new List<RALTENORGameData_Event.EventData>();
        foreach ( RALTENORGameData_Event.EventData data in srcList ) {
            RALTENORGameData_Event.Contents contents =
                    RALTENORGameData_Event.ConvertToContents( data.EffectType );
            if ( targetContents == contents ) {
                rt.Add( data );
            }
        }
        return rt;
    }
}
