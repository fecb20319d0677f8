/*
 * The undo store of a page. A snapshot of the page (Document.Clone) is pushed after each change,
 * so the newest snapshot is the current state and the one before it is the state to go back to.
 */
using System;
using System.Collections.Generic;
using BizDraw.Objects;

namespace BizDraw.Core
{
    public class Composite
    {
        private string name;
        private List<GraphicsList> snapshots = new List<GraphicsList>();

        public Composite(string name)
        {
            this.name = name;
        }

        public void Add(GraphicsList snapshot)
        {
            snapshots.Add(snapshot);
        }

        public void Clear()
        {
            snapshots.Clear();
        }

        /// <summary>
        /// Drops the newest snapshot and returns the one before it. The oldest snapshot (the page
        /// as loaded) is never dropped, so it is returned while it is the only one left; null when
        /// the store is empty. The caller copies the items out, so the snapshot stays intact.
        /// </summary>
        public object Display(int depth)
        {
            if (snapshots.Count == 0)
                return null;
            if (snapshots.Count > 1)
                snapshots.RemoveAt(snapshots.Count - 1);
            return snapshots[snapshots.Count - 1];
        }
    }
}
