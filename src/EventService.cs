using System;
using System.Collections.Generic;

/// <summary>
/// One event object per type, made on first use, so the type itself names the channel.
/// </summary>
public class EventService
{
    public static readonly EventService Instance = new EventService();

    private Dictionary<Type, object> events = new Dictionary<Type, object>();

    public T GetEvent<T>() where T : new()
    {
        object e;
        if (!events.TryGetValue(typeof(T), out e))
        {
            e = new T();
            events.Add(typeof(T), e);
        }
        return (T)e;
    }
}
