// Stand-in for the model filters and renderers of ObjectListView (BrightIdeasSoftware), which no package
// registry serves. Only the members the project uses are here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace BrightIdeasSoftware
{
    /// <summary>Decides whether a model object is shown.</summary>
    public interface IModelFilter
    {
        bool Filter(object modelObject);
    }

    /// <summary>Marker for the cell renderers a column or list can be given.</summary>
    public interface IRenderer
    {
    }

    /// <summary>Draws cell text with the parts that its Filter matches highlighted.</summary>
    public class HighlightTextRenderer : IRenderer
    {
        public HighlightTextRenderer()
        {
        }

        public HighlightTextRenderer(TextMatchFilter filter)
        {
            Filter = filter;
        }

        public TextMatchFilter Filter { get; set; }
    }

    /// <summary>Passes the models for which the text of any column of the list matches one of the texts.</summary>
    public class TextMatchFilter : IModelFilter
    {
        private readonly ObjectListView _listView;
        private readonly Regex[] _patterns;

        private TextMatchFilter(ObjectListView listView, IEnumerable<string> patterns)
        {
            _listView = listView;
            _patterns = patterns.Select(p => new Regex(p, RegexOptions.IgnoreCase)).ToArray();
        }

        public static TextMatchFilter Contains(ObjectListView olv, params string[] texts)
        {
            return new TextMatchFilter(olv, texts.Select(System.Text.RegularExpressions.Regex.Escape));
        }

        public static TextMatchFilter Prefix(ObjectListView olv, params string[] texts)
        {
            return new TextMatchFilter(olv, texts.Select(t => "^" + System.Text.RegularExpressions.Regex.Escape(t)));
        }

        public static TextMatchFilter Regex(ObjectListView olv, params string[] texts)
        {
            return new TextMatchFilter(olv, texts);
        }

        public bool Filter(object modelObject)
        {
            foreach (OLVColumn column in _listView.Columns)
            {
                if (FindMatches(column.GetStringValue(modelObject)).Any())
                    return true;
            }
            return false;
        }

        /// <summary>Start and length of each match in the text.</summary>
        internal IEnumerable<Tuple<int, int>> FindMatches(string text)
        {
            foreach (Regex pattern in _patterns)
            {
                foreach (Match match in pattern.Matches(text))
                {
                    if (match.Length > 0)
                        yield return Tuple.Create(match.Index, match.Length);
                }
            }
        }
    }
}
