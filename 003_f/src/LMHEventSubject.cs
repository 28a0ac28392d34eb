/*
 * Keeps a list of observers with no duplicates and forwards each Notify call to all of them in
 * attach order. Sameness is reference equality through ==. Construction and finalization each
 * write a log line.
 */
using System.Collections.Generic;
using UnityEngine;

public class LMHEventSubject {
    private List<LMHIEventObserver> m_observers =
            new List<LMHIEventObserver>();

    public LMHEventSubject() {
        Debug.Log( "event : 생성" );
    }

    ~LMHEventSubject() {
        Debug.Log( "event : 소멸" );
    }

    public bool Attach( LMHIEventObserver observer ) {
        if ( false == m_observers.Exists( x => x == observer ) ) {
            m_observers.Add( observer );
            return true;
        }
        return false;
    }

    public bool Detach( LMHIEventObserver observer ) {
        if ( true == m_observers.Exists( x => x == observer ) ) {
            bool r = m_observers.Remove( observer );
            return true;
        }
        return false;
    }

    public void Notify( LMHEventScheduler.State state,
                        LMHGameData_Event.Contents contents,
                        List<LMHGameData_Event.EventData> dataList ) {
        // Observers must not attach or detach from inside Receive, because List enumeration throws
        // when the list changes during foreach.
        foreach ( LMHIEventObserver observer in m_observers ) {
            observer.Receive( state, contents, dataList );
        }
    }
}
