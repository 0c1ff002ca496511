// Stand-in for the maker's OwlLibForUnity.TimeUtil: a list of objects updated with the time since the
// last update. Written from what the packet library calls, not the maker's code.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace OwlLibForUnity.TimeUtil
{
    public interface IDeltaTimeUpdatable
    {
        void Update(TimeSpan deltaTime);
    }

    public class DeltaTimeUpdater
    {
        private readonly List<IDeltaTimeUpdatable> items = new List<IDeltaTimeUpdatable>();
        private readonly Stopwatch watch = Stopwatch.StartNew();

        public void ResetTimer()
        {
            this.watch.Reset();
            this.watch.Start();
        }

        public void Update()
        {
            TimeSpan delta = this.watch.Elapsed;
            ResetTimer();
            foreach (IDeltaTimeUpdatable item in this.items.ToArray())
            {
                item.Update(delta);
            }
        }

        public void Add(IDeltaTimeUpdatable item)
        {
            this.items.Add(item);
        }

        public void Remove(IDeltaTimeUpdatable item)
        {
            this.items.Remove(item);
        }
    }
}
