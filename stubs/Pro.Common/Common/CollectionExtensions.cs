// Stand-in for the maker's Pro.Common collection extension: BlockingCollection has no Clear.
using System.Collections.Concurrent;

namespace Pro.Common
{
    public static class CollectionExtensions
    {
        /// <summary>
        /// Takes and drops every item queued now.
        /// </summary>
        public static void Clear<T>(this BlockingCollection<T> aCollection)
        {
            T item;
            while (aCollection.TryTake(out item))
            {
            }
        }
    }
}
