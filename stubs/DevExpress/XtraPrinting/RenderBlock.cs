// Stand-in for DevExpress.XtraPrinting document building (DevExpress reporting suite, not served).
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraPrinting
{
    /// <summary>The laid-out content of a band, control or subreport: items relative to its top, its height and forced page breaks.</summary>
    internal class RenderBlock
    {
        public float Height;
        public List<PageItem> Items = new List<PageItem>();
        /// <summary>Y positions (relative to the block) where an XRPageBreak starts a new page.</summary>
        public List<float> Breaks = new List<float>();

        /// <summary>Adds a child block at the given offset.</summary>
        public void Add(RenderBlock child, float x, float y)
        {
            foreach (var item in child.Items) { item.Translate(x, y); Items.Add(item); }
            foreach (var b in child.Breaks) Breaks.Add(b + y);
        }

        /// <summary>Moves items starting at or below cut into a new block, shifted up by cut.</summary>
        public RenderBlock SplitAt(float cut)
        {
            var rest = new RenderBlock { Height = System.Math.Max(0, Height - cut) };
            foreach (var item in Items.Where(i => i.Top >= cut - 0.01f).ToList())
            {
                Items.Remove(item);
                item.Translate(0, -cut);
                rest.Items.Add(item);
            }
            rest.Breaks.AddRange(Breaks.Where(b => b > cut).Select(b => b - cut));
            Breaks.RemoveAll(b => b >= cut);
            Height = cut;
            return rest;
        }
    }
}
