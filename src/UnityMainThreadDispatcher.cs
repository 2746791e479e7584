/*
 * Lets code on any thread queue actions into a static, lock-guarded queue, which is emptied in
 * Update on Unity's main thread by the component in the scene. The instance Enqueue methods queue
 * a lambda that starts a coroutine on this component. An Action passed there therefore runs when
 * that lambda is dequeued, through a coroutine that then waits one frame and ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UnityMainThreadDispatcher : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance shares one queue.
    /// </summary>
    private static readonly Queue<System.Action> _executionQueue = new Queue<Action>();

    private static UnityMainThreadDispatcher _instance = null;

    /// <summary>
    /// Adds the action to the queue
    /// </summary>
    /// <param name="action">Action that will be executed from the main thread.</param>
    public static void EnqueueAction(Action action)
    {
        // It will get executed from the update method
        lock (_executionQueue)
        {
            _executionQueue.Enqueue(action);
        }
    }
    private void Awake()
    {

    }
    public void Update()
    {
       
            lock (_executionQueue)
            {
                // Monitor locks are reentrant, so an action that enqueues more work during the
                // loop adds to this same queue, and that work runs in this same pass.
                while (_executionQueue.Count > 0)
                {
                    _executionQueue.Dequeue().Invoke();
                }
            }
           

    }

    public void Enqueue(IEnumerator action)
    {
        lock (_executionQueue)
        {
            _executionQueue.Enqueue(() => {
                StartCoroutine(action);
            });
        }
    }

    public void Enqueue(Action action)
    {
        Enqueue(ActionWrapper(action));
    }
    /// <summary>
    /// a runs as soon as StartCoroutine begins the coroutine, before the yield.
    /// </summary>
    IEnumerator ActionWrapper(Action a)
    {
        a();
        yield return null;
    }

    public static bool Exists()
    {
        return _instance != null;
    }
}
