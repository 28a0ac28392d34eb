using System.Collections.Generic;

/// <summary>
/// An observer of the event scheduler: told, for each content type, when a schedule starts or ends.
/// </summary>
public interface LMHIEventObserver {
    void Receive( LMHEventScheduler.State state,
                  LMHGameData_Event.Contents contents,
                  List<LMHGameData_Event.EventData> dataList );
}
