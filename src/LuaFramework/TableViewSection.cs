using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// A TableView whose cells come in sections of sectionItemLength, each after a header cloned
    /// from sectionItem that takes sItemInteralLength before the section's first line. A click on
    /// a header selects it, or unselects it again; unless SectionItemMuti, selecting one unselects
    /// the others. SetSItemOnClickBack gets (header, section, selected) for each change.
    /// </summary>
    public class TableViewSection : TableView
    {
        public GameObject sectionItem;
        public int sectionItemLength;
        public float sItemInteralLength;
        public bool SectionItemMuti;
        public Delegates.NotifierGOIntBool SetSItemOnClickBack;

        readonly List<GameObject> headers = new List<GameObject>();
        readonly List<int> selectedSections = new List<int>();

        public override Vector3 GetLocalPositionByIndex(int index)
        {
            if (sectionItemLength <= 0)
            {
                return base.GetLocalPositionByIndex(index);
            }
            int place = index % sectionItemLength;
            return CellPosition(HeaderAlong(index / sectionItemLength) + sItemInteralLength + place / PerLine * Pitch, place % PerLine);
        }

        /// <summary>
        /// Lays out the cells, and a header before each section.
        /// </summary>
        protected override void Refresh()
        {
            base.Refresh();
            int sections = sectionItemLength > 0 ? (cellCount + sectionItemLength - 1) / sectionItemLength : 0;
            while (headers.Count < sections)
            {
                int section = headers.Count;
                GameObject header = (GameObject)Instantiate(sectionItem, content);
                header.name = "section" + section;
                ListenClick(header, () => OnClickHeader(section));
                headers.Add(header);
            }
            for (int s = 0; s < headers.Count; s++)
            {
                headers[s].SetActive(s < sections);
                headers[s].transform.localPosition = CellPosition(HeaderAlong(s), 0);
            }
        }

        float HeaderAlong(int section)
        {
            return StartSpace + section * (sItemInteralLength + (sectionItemLength + PerLine - 1) / PerLine * Pitch);
        }

        void OnClickHeader(int section)
        {
            bool selected = !selectedSections.Contains(section);
            if (selected && !SectionItemMuti)
            {
                foreach (int other in selectedSections.ToArray())
                {
                    SelectSection(other, false);
                }
            }
            SelectSection(section, selected);
        }

        void SelectSection(int section, bool selected)
        {
            if (selected)
            {
                selectedSections.Add(section);
            }
            else
            {
                selectedSections.Remove(section);
            }
            if (SetSItemOnClickBack != null)
            {
                SetSItemOnClickBack(headers[section], section, selected);
            }
        }
    }
}
