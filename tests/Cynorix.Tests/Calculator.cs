/*
 * Defines the interface and class that the object-table tests register in one table and call
 * through another. Calculator covers a plain method, an out parameter, a property whose setter
 * raises an event, and an asynchronous Begin/End pair built on Task<int>.
 */
using System;
using System.Threading.Tasks;
using Fdt;

namespace Cynorix.Tests
{
    public delegate void NameChangedHandler(object sender, string newName);

    /// <summary>
    /// An interface the tests call across an object table.
    /// </summary>
    public interface ICalculator
    {
        event NameChangedHandler NameChanged;

        string Name { get; set; }

        int Add(int a, int b);

        void Divide(int a, int b, out int quotient);

        IAsyncResult BeginCount(int to, ProgressCallback progress, AsyncCallback callback, object asyncState);

        int EndCount(IAsyncResult asyncResult);
    }

    public class Calculator : ICalculator
    {
        private string _name;

        public event NameChangedHandler NameChanged;

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                // The new value is stored before NameChanged fires, so handlers that read Name see
                // it; with no subscribers, nothing is raised.
                NameChanged?.Invoke(this, value);
            }
        }

        public int Add(int a, int b)
        {
            return a + b;
        }

        public void Divide(int a, int b, out int quotient)
        {
            // Integer division truncates, so 7 / 2 gives 3. A zero divisor throws
            // DivideByZeroException, which the tests expect to travel back to the caller.
            quotient = a / b;
        }

        public IAsyncResult BeginCount(int to, ProgressCallback progress, AsyncCallback callback, object asyncState)
        {
            // The task reports 50 percent once and returns to as its result; asyncState becomes
            // the task's AsyncState.
            var task = Task.Factory.StartNew(state =>
            {
                progress(new ProgressInfo(50), state);
                return to;
            }, asyncState);
            // The callback receives the finished task itself as the IAsyncResult.
            task.ContinueWith(t => callback(t));
            return task;
        }

        public int EndCount(IAsyncResult asyncResult)
        {
            // Accepts only the object that BeginCount returned; Result blocks until the count
            // finishes.
            return ((Task<int>)asyncResult).Result;
        }
    }
}
