using System;

/// <summary>
/// An event without a value. Publish calls every subscriber.
/// </summary>
public class EventBase
{
    private Action handlers;

    public void Subscribe(Action handler)
    {
        handlers += handler;
    }

    public void Unsubscribe(Action handler)
    {
        handlers -= handler;
    }

    public void Publish()
    {
        if (handlers != null) handlers();
    }
}
