using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace RenteRio.Essentials
{
    /// <summary>
    /// An IDisposable pattern class that can be used to lock out the execution of code.
    /// </summary>
    public class OperationLocker : IDisposable
    {
        /// <summary>
        /// Static, so every instance in the process shares one set of held names; a name being
        /// present in the bag means its lock is taken.
        /// </summary>
        static ConcurrentBag<string> _lockList = new ConcurrentBag<string>();

        static readonly object _sync = new object();

        string _operationName;

        /// <summary>
        /// Should be declared in a using pattern and OperationName should be unique 
        /// to any other code that might want it locked
        /// </summary>
        /// <param name="OperationName"></param>
        public OperationLocker(string OperationName)
        {
            // The name is stored before waiting because WaitIfLocked compares bag entries against
            // this field.
            this._operationName = OperationName;
            while (true)
            {
                WaitIfLocked();
                lock (_sync)
                {
                    if (!_lockList.Contains(OperationName))
                    {
                        _lockList.Add(OperationName);
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// Removes the lock so other code can utilize it
        /// </summary>
        public void Dispose()
        {
            lock (_sync)
            {
                var others = new List<string>();
                string item;
                while (_lockList.TryTake(out item))
                {
                    if (item == _operationName)
                        break;
                    others.Add(item);
                }
                foreach (var other in others)
                    _lockList.Add(other);
            }
            GC.SuppressFinalize(this);

        }

        private void WaitIfLocked()
        {
            // Polls every 50 ms with no timeout, blocking the calling thread until no entry equals
            // this name.
            while (_lockList.ToArray().Where(rows => rows.ToString() == _operationName).ToArray().Count() > 0)
            {
                Thread.Sleep(50);
            }

        }

    }
}
