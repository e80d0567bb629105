using System;
using System.Collections.Generic;

namespace Rome.Map.MapModel
{
    /// <summary>
    /// A spawn group: the centers whose bornId is this group's id.
    /// </summary>
    public class BornGroup : IDisposable
    {
        internal int index;
        internal List<Center> centers;

        public BornGroup(int id)
        {
            this.index = id;
            this.centers = new List<Center>();
        }

        public BornGroup(int id, IEnumerable<Center> centers)
        {
            this.index = id;
            this.centers = new List<Center>(centers);
        }

        public void Dispose()
        {
            this.centers = null;
        }

        public void AddCenter(Center c)
        {
            centers.Add(c);
        }

        public void RemoveCenter(Center c)
        {
            centers.Remove(c);
        }

        /// <summary>
        /// Null when the group is empty.
        /// </summary>
        public Center GetRandomCenter()
        {
            if (centers == null || centers.Count == 0)
            {
                return null;
            }
            return centers[UnityEngine.Random.Range(0, centers.Count)];
        }

        /// <summary>
        /// True when no neighbour of the center belongs to another spawn group.
        /// </summary>
        public static bool IsNotEdgeCenter(Center c)
        {
            for (int i = 0; i < c.neighbors.Count; i++)
            {
                if (c.neighbors[i].bornId != c.bornId)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
