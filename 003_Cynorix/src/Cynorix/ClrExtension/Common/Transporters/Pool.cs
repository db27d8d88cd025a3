using System;
using System.Collections.Generic;
using System.Threading;

namespace Cynorix.ClrExtension.Common.Transporters
{
   /// <summary>
   /// Provides a generic Pool manager for reusable object.
   /// </summary>
   /// <typeparam name="T"> Type of the pool item.</typeparam>
   internal class Pool<T> : IDisposable where T : IDisposable
   {
       #region Default values for the pool

       // default minimum size of the pool.
       private const int DefaultMinSize = 8;

       // default maximum size of the pool.
       private const int DefaultMaxSize = 16;

       // default idle time in milliseconds before the pool frees idle instance.
       private const int DefaultIdleTimeOut = 5000;

       #endregion

       #region Members

       /// <summary>
       /// List of reusable objects that are currently in use.
       /// </summary>
       private readonly LinkedList<T> _workingInstance;

       /// <summary>
       /// List of reusable objects that are not in use and can be issued.
       /// </summary>
       private readonly LinkedList<T> _idleInstance;

       /// <summary>
       /// Lock object for this instance.
       /// </summary>
       private readonly object _syncRoot;

       /// <summary>
       /// Factory method for creating pool items.
       /// </summary>
       private readonly Func<T> _factoryMethod;

       /// <summary>
       /// Minimum size of the pool (# items).
       /// </summary>
       private readonly int _minSize;

       /// <summary>
       /// The threshold for the total number of items in the pool, 
       ///  over this value, the pool will dispose idle item.
       /// </summary>
       private readonly int _maxSize;

       /// <summary>
       /// The time in milliseconds where the idle end process will freeup idle instances.
       /// </summary>
       private readonly int _idleTimeOut;

       /// <summary>
       /// Has this item been disposed.
       /// </summary>
       private bool _isDisposed;

       /// <summary>
       /// This event signals if there is change in items.
       /// </summary>
       private ManualResetEvent _itemChangedEvent = new ManualResetEvent(false);

       /// <summary>
       /// Is the thread already dealing with the clean up.
       /// </summary>
       private bool _collectThreadIsRunning;

       #endregion

       /// <summary>
       /// Initializes a new instance of the Pool class.
       /// </summary>
       /// <param name="factoryMethod">The method, which creates item in the pool.</param>
       /// <param name="minSize">The minimal size hold by the pool.</param>
       /// <param name="maxSize">The maximum size hold by the pool.</param>
       /// <param name="idleTimeOut">The time span in milliseconds when the idle cleaning process 
       /// get triggered  since last accessing.</param>
       public Pool(Func<T> factoryMethod, int minSize, int maxSize, int idleTimeOut)
       {
           if (minSize < 0)
           {
               throw new ArgumentOutOfRangeException("minSize", "Min size of the Pool should be greater or equal to zero.");
           }

           if (maxSize < 0)
           {
               throw new ArgumentOutOfRangeException("maxSize", "Max size of the Pool should be greater or equal to zero.");
           }

           // Equal sizes are accepted, so a pool with min == max never shrinks below that count
           // and collects only above it.
           if (maxSize < minSize)
           {
               throw new ArgumentException("Max size MUST greater than min size.", "maxSize");
           }

           if (idleTimeOut < 0)
           {
               throw new ArgumentOutOfRangeException("idleTimeOut", "Idle time out of the Pool should be greater or equal to zero.");
           }

           _workingInstance = new LinkedList<T>();
           _idleInstance = new LinkedList<T>();
           _syncRoot = new object();
           _isDisposed = false;

           _factoryMethod = factoryMethod;
           _minSize = minSize;
           _maxSize = maxSize;
           _idleTimeOut = idleTimeOut;
       }

       /// <summary>
       /// Initializes a new instance of the Pool class.
       /// </summary>
       /// <param name="factoryMethod">The method, which creates item in the pool.</param>
       public Pool(Func<T> factoryMethod)
           : this(factoryMethod, DefaultMinSize, DefaultMaxSize, DefaultIdleTimeOut)
       {
       }

       /// <summary>
       /// Counts both issued and idle items; every size rule below is measured against this total.
       /// </summary>
       private int TotalItemCount
       {
           get { return _workingInstance.Count + _idleInstance.Count; }
       }
       
       /// <summary>
       /// If the pool is not cleared, return true.
       /// </summary>
       private bool NeedCollect
       {
           get
           {
               // Collection is needed only when the pool has grown past the maximum and there is
               // at least one idle item to free; issued items are never reclaimed.
               return (TotalItemCount > _maxSize && _idleInstance.Count > 0);
           }
       }

       /// <summary>
       /// If the total item is lest than Min Size.
       /// </summary>
       private bool MinSizeAchieved
       {
           get { return TotalItemCount <= _minSize; }
       }

       /// <summary>
       /// Returns the count of the items, which need to be freed.
       /// </summary>
       private int RedundantCount
       {
           get
           {
               // Frees idle items down to the minimum but never more than are idle, e.g. 20 total
               // with 3 idle and min 8 gives Min(3, 12) = 3.
               return Math.Min(_idleInstance.Count, TotalItemCount - _minSize);
           }
       }

       /// <summary>
       /// Gets a (available) instance of the reusable object T.
       /// </summary>
       /// <returns>An instance of reusable object T.</returns>
       public T GetInstance()
       {
           lock (_syncRoot)
           {
               T instance;
               // The pool never blocks or caps issuing: when nothing is idle a new item is
               // created, so the total can exceed the maximum until items are released.
               if (_idleInstance.Count == 0) // no available instance, create a new instance.
               {
                   instance = _factoryMethod();
               }
               else
               {
                   // Reuses the most recently released item, which is the same end that collection
                   // frees from.
                   instance = _idleInstance.Last.Value;
                   _idleInstance.RemoveLast();
               }

               _workingInstance.AddLast(instance);

               return instance;
           }
       }

       /// <summary>
       /// Releases the instance that is no longer needed.
       /// </summary>
       /// <param name="instance">The instance of reusable object T that is no longer needed.</param>
       public void ReleaseInstance(T instance)
       {
           if (instance == null)
           {
               throw new ArgumentNullException("instance");
           }

           lock (_syncRoot)
           {
               // Returns the item to the idle list even if it was not issued by this pool; Remove
               // simply finds nothing in that case.
               _workingInstance.Remove(instance);

               _idleInstance.AddLast(instance);
           }
           
           // Runs outside the first lock section and takes the lock again itself.
           CollectIdleInstances();
       }

       /// <summary>
       /// Dispose the pool of the usable object.
       /// </summary>
       public void Dispose()
       {
           lock (_syncRoot)
           {
               if (_isDisposed)
               {
                   return;
               }

               // Wakes a waiting collector so it sees the disposed flag instead of sleeping out
               // the idle timeout.
               _itemChangedEvent.Set();

               if (_idleInstance.Count > 0)
               {
                   foreach (T item in _idleInstance)
                   {
                       item.Dispose();
                   }

                   _idleInstance.Clear();
               }

               if (_workingInstance.Count > 0)
               {
                   foreach (T item in _workingInstance)
                   {
                       // what will happen if some of the items are still working?
                       // how to state if the call fails or succeeds?
                       item.Dispose();
                   }

                   _workingInstance.Clear();
               }
               
               _itemChangedEvent.Close();
               // The collector checks this field for null before waiting, since it may run after
               // disposal.
               _itemChangedEvent = null;

               _isDisposed = true;
           }
        }

       /// <summary>
       /// Starts the collect.
       /// </summary>       
       private void CollectIdleInstances()
       {
           lock (_syncRoot)
           {
               if (NeedCollect)
               {
                   // Signals the running collector that items changed, so it reruns at once rather
                   // than waiting out the timeout.
                   _itemChangedEvent.Set();

                   // The flag keeps at most one collector queued on the thread pool at a time.
                   if (!_collectThreadIsRunning)
                   {
                       // if the thread is free, start the thread to clean up using thread pool.
                       _collectThreadIsRunning = true;
                       ThreadPool.QueueUserWorkItem(StartCollect);
                   }
               }
           }
       }

       /// <summary>
       /// Starts the collect.
       /// </summary>       
       private void StartCollect(object state)
       {
           // wait for certain amount of time to run collection.
           while (true)
           {
               if (_itemChangedEvent != null)
               {
                   // Waits up to the idle timeout or until a change is signalled; the lock is not
                   // held while waiting.
                   _itemChangedEvent.WaitOne(_idleTimeOut, false);
               }

               lock (_syncRoot)
               {
                   // Checked under the lock so a disposed pool is never touched after the wait
                   // returns.
                   if (_isDisposed)
                   {
                       _collectThreadIsRunning = false;
                       break;
                   }

                   ClearRedundantItems();

                   _itemChangedEvent.Reset();

                   // The collector keeps looping until the total is at or below the minimum, so it
                   // can stay alive while items remain issued above that size.
                   if (MinSizeAchieved)
                   {
                       _collectThreadIsRunning = false;
                       break;
                   }
               }
           }
       }

       private void ClearRedundantItems()
       {
           int itemsNeedToBeCleared = RedundantCount;
           for (int i = 0; i < itemsNeedToBeCleared; i++)
           {
               var lastItem = _idleInstance.Last.Value;

               _idleInstance.RemoveLast();

               lastItem.Dispose();
           }
       }
   }
}
