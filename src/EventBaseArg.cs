using System;

/// <summary>
/// An event that hands a value of type T to every subscriber.
/// </summary>
public class EventBaseArg<T>
{
    private Action<T> handlers;

    public void Subscribe(Action<T> handler)
    {
        handlers += handler;
    }

    public void Unsubscribe(Action<T> handler)
    {
        handlers -= handler;
    }

    public void Publish(T arg)
    {
        if (handlers != null) handlers(arg);
    }
}
