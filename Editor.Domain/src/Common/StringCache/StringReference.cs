/*
 * Pools strings so that equal values can share one instance. GetReference looks up a string by
 * hash code in a map of weak-reference lists. It returns an equal instance that is still alive, or
 * else stores and returns the string it was given. Weak references let pooled strings be collected
 * once nothing else holds them. Dead entries are pruned during lookups and in bulk by Pack.
 * GetReference and Pack lock on one static object, so all instances are serialized on it, and the
 * static Disabled switch turns pooling off for every instance at once.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Threading;

namespace Editor.Domain.Common.StringCache
{
    public class StringReference
    {
        /// <summary>
        /// Maps a hash code to every distinct live string seen with that hash; a list holds more
        /// than one entry only when different strings share the same hash code.
        /// </summary>
        protected Dictionary<int, LinkedList<WeakReference>> mStringReferences;
        protected static readonly object mLock = new object();

        /// <summary>
        /// Volatile so that a change made on one thread is seen by other threads; when true,
        /// GetReference returns its argument unchanged and Pack does nothing.
        /// </summary>
        private static volatile bool _disabled = false;
        public static bool Disabled
        {
            get { return _disabled; }
            set { _disabled = value; }
        }

        public StringReference()
        {
            mStringReferences = new Dictionary<int, LinkedList<WeakReference>>(1024);
        }

        /// <summary>
        /// After the call, the caller's variable may point to an earlier string that compares
        /// equal.
        /// </summary>
        public void SwapReference(ref string baseline)
        {
            baseline = GetReference(baseline);
        }

        /// <summary>
        /// Example: two separate strings that both hold "abc" both come back as the first instance
        /// while it is still reachable. After that instance is collected, its node is dropped
        /// during the scan and the second instance takes its place.
        /// </summary>
        public virtual string GetReference(string baseline)
        {

            if (_disabled) return baseline;
            if (baseline == null) return null;
            // Empty input maps to string.Empty and is never stored in the map.
            if (baseline.Length == 0) return string.Empty;

            string target = null;
            try
            {
                lock (mLock)
                {
                    int _hashcode = baseline.GetHashCode();

                    LinkedList<WeakReference> _arylist;
                    if (mStringReferences.TryGetValue(_hashcode, out _arylist))
                    {
                        if (_arylist.Count > 0)
                        {
                            LinkedListNode<WeakReference> _node = _arylist.First;


                            while (_node != null)
                            {
                                WeakReference _weakRef = _node.Value;
                                bool _remove = false;
                                if (_weakRef == null)
                                {
                                    _remove = true;


                                }
                                else
                                {
                                    string _temp = _weakRef.Target as string;
                                    if (_temp == null)
                                    {

                                        _remove = true;

                                    }
                                    else if (baseline.Equals(_temp))
                                    {
                                        target = _temp;
                                        // The scan stops at the first match, so dead nodes further
                                        // down the list stay until Pack runs.
                                        break;
                                    }
                                }
                                if (_remove)
                                {
                                    // The next node is read before Remove so the walk can go on
                                    // after the current node is unlinked.
                                    LinkedListNode<WeakReference> _remove_node = _node;
                                    _node = _node.Next;
                                    _arylist.Remove(_remove_node);
                                }
                                else
                                {
                                    _node = _node.Next;
                                }
                            }



                        }
                    }


                    if (target == null)
                    {
                        target = baseline;

                        if (_arylist == null)
                        {
                            _arylist = new LinkedList<WeakReference>();
                            mStringReferences.Add(_hashcode, _arylist);
                        }

                        //后加的放前面
                        _arylist.AddFirst(new WeakReference(target));
                    }





                    Monitor.PulseAll(mLock);
                }
            }
            catch (Exception ex)
            {
                // On any failure the exception is swallowed and the caller gets its own string
                // back, unpooled.
                GC.KeepAlive(ex);
                target = baseline;
            }

            return target;
        }

        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="baseline"></param>
        /// <returns></returns>
        public bool Existe(string baseline)
        {
            // Reports whether an equal string is currently alive in the map; null and empty input
            // give false, and the Disabled switch is not consulted.
            if (string.IsNullOrEmpty(baseline)) return false;
            int _hashcode = baseline.GetHashCode();

            LinkedList<WeakReference> _arylist;
            if (mStringReferences.TryGetValue(_hashcode, out _arylist))
            {
                if (_arylist.Count > 0)
                {
                    for (LinkedListNode<WeakReference> _node = _arylist.First; _node != null; _node = _node.Next)
                    {

                        WeakReference _weakRef = _node.Value;
                        if (_weakRef != null)
                        {
                            string _temp = _weakRef.Target as string;
                            if (!string.IsNullOrEmpty(_temp))
                            {
                                if (_temp.Equals(baseline))
                                    return true;
                            }
                        }


                    }


                }
            }
            return false;
        }

        public void Pack()
        {
            if (_disabled) return;
            try
            {
                lock (mLock)
                {
                    if (mStringReferences.Count > 0)
                    {
                        // Keys are gathered first and removed after the loop, because a Dictionary
                        // cannot be changed while it is being enumerated; a hash code is dropped
                        // once its list has no live entries left.
                        List<int> _removes = new List<int>(mStringReferences.Count / 4 + 1);
                        foreach (KeyValuePair<int, LinkedList<WeakReference>> item in mStringReferences)
                        {
                            LinkedList<WeakReference> _arylist = item.Value;
                            clean_list(_arylist);
                            if (_arylist.Count == 0)
                            {
                                _removes.Add(item.Key);
                            }
                        }

                        foreach (int _index in _removes)
                        {
                            mStringReferences.Remove(_index);
                        }

                        Monitor.PulseAll(mLock);
                    }
                }
            }
            catch (Exception ex)
            {
                GC.KeepAlive(ex);

            }
        }

        /// <summary>
        /// Unlinks every node whose weak reference is null or whose target has been collected, and
        /// keeps the live nodes in their order.
        /// </summary>
        private static void clean_list(LinkedList<WeakReference> list)
        {
            if (list.Count > 0)
            {
                LinkedListNode<WeakReference> _node = list.First;
                while (_node != null)
                {
                    WeakReference _weakref = _node.Value;
                    bool _remove = false;
                    if (_weakref == null) _remove = true;
                    else if (_weakref.Target == null) _remove = true;

                    if (_remove)
                    {
                        LinkedListNode<WeakReference> _removeNode = _node;
                        _node = _node.Next;
                        list.Remove(_removeNode);
                    }
                    else
                    {
                        _node = _node.Next;
                    }
                }
            }
        }

    }
}
