/*
 * An observable collection that holds at most BufferSize items by removing the item at index 0
 * before an Add once the count reaches the limit. A BufferSize of -1 turns the limit off and adds
 * without taking the lock. Add and Clear hide the base members with new, so calls made through an
 * ObservableCollection or interface reference go straight to the base class.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace NordeTor.BL.Extensions
{
    public class CircularObservableCollection<T> : ObservableCollection<T>
    {
        private object Lock = new object();

        public int BufferSize { get; } = 10; // may not be required Always

        public CircularObservableCollection(int bufferSize)
        {
            Lock = new object();
            BufferSize = bufferSize;
        }

        /// <summary>
        /// This constructor keeps the default BufferSize of 10.
        /// </summary>
        public CircularObservableCollection(IEnumerable<T> items) : base(items)
        {
        }

        public new void Add(T item)
        {
            if (BufferSize == -1)
            {
                base.Add(item);
                return;
            }

            lock (Lock)
            {
                // Example: with BufferSize 3 holding A, B, C, adding D removes A and leaves B, C,
                // D.
                if (this.Count == BufferSize)
                {
                    // Remove one to make rom for one to be added
                    try
                    {
                        if (this.Items[0] != null)
                        {
                            this.RemoveAt(0);
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }

                base.Add(item);
            }
        }

        public new void Clear()
        {
            lock (Lock)
            {
                base.Clear();
            }
        }
    }
}
