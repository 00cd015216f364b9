// Stand-in for ICSharpCode.AvalonEdit (the NuGet package is not served here). It holds only the types and
// members that 006 (BioCTS_ISO_IEC) and 018 (BioCTSCore.UI.WPF) call: a text editor control over a plain text
// document with line lookup, background renderers, margins and folding calls (it folds nothing). Its template
// shows the text in a read-only text box.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Media;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;
using ICSharpCode.AvalonEdit.Highlighting;
using ICSharpCode.AvalonEdit.Rendering;

[assembly: XmlnsDefinition("http://icsharpcode.net/sharpdevelop/avalonedit", "ICSharpCode.AvalonEdit")]

namespace ICSharpCode.AvalonEdit
{
    public class TextEditor : Control
    {
        private static readonly DependencyProperty ShownTextProperty = DependencyProperty.Register("ShownText", typeof(string), typeof(TextEditor));

        public TextEditor()
        {
            TextArea = new TextArea();
            TextArea.Document = new TextDocument();
            var box = new FrameworkElementFactory(typeof(TextBox));
            box.SetValue(TextBoxBase.IsReadOnlyProperty, true);
            box.SetValue(TextBoxBase.HorizontalScrollBarVisibilityProperty, ScrollBarVisibility.Auto);
            box.SetValue(TextBoxBase.VerticalScrollBarVisibilityProperty, ScrollBarVisibility.Auto);
            box.SetValue(TextBox.TextProperty, new TemplateBindingExtension(ShownTextProperty));
            Template = new ControlTemplate(typeof(TextEditor)) { VisualTree = box };
        }

        public TextArea TextArea { get; }

        public TextDocument Document
        {
            get => TextArea.Document;
            set => TextArea.Document = value;
        }

        public string Text
        {
            get => Document?.Text ?? string.Empty;
            set
            {
                if (Document == null) Document = new TextDocument();
                Document.Text = value ?? string.Empty;
                CaretOffset = 0;
                SetValue(ShownTextProperty, Document.Text);
            }
        }

        public IHighlightingDefinition SyntaxHighlighting { get; set; }

        public int CaretOffset
        {
            get => TextArea.Caret.Offset;
            set => TextArea.Caret.Offset = value;
        }

        public int SelectionStart { get; private set; }

        public int SelectionLength { get; private set; }

        public string SelectedText => SelectionLength > 0 ? Document.GetText(SelectionStart, SelectionLength) : string.Empty;

        public void Select(int start, int length)
        {
            SelectionStart = start;
            SelectionLength = length;
        }

        public void ScrollToLine(int line) => TextArea.TextView.FirstVisibleLine = line;

        public void ScrollToHome() => TextArea.TextView.FirstVisibleLine = 1;
    }
}

namespace ICSharpCode.AvalonEdit.Document
{
    public interface ISegment
    {
        int Offset { get; }
        int Length { get; }
        int EndOffset { get; }
    }

    public class TextSegment : ISegment
    {
        public int StartOffset { get; set; }
        public int Length { get; set; }
        public int EndOffset => StartOffset + Length;
        int ISegment.Offset => StartOffset;
    }

    public class DocumentLine : ISegment
    {
        internal DocumentLine(int lineNumber, int offset, int length)
        {
            LineNumber = lineNumber;
            Offset = offset;
            Length = length;
        }

        public int LineNumber { get; }
        public int Offset { get; }
        public int Length { get; }
        public int EndOffset => Offset + Length;
    }

    /// <summary>The stand-in keeps no edit history; clearing it is all callers do.</summary>
    public class UndoStack
    {
        public void ClearAll() { }
    }

    public class TextDocument
    {
        private string _text = string.Empty;
        private List<DocumentLine> _lines;

        public UndoStack UndoStack { get; } = new UndoStack();

        public string Text
        {
            get => _text;
            set
            {
                _text = value ?? string.Empty;
                _lines = null;
            }
        }

        public int LineCount => Lines.Count;

        private List<DocumentLine> Lines
        {
            get
            {
                if (_lines != null) return _lines;
                _lines = new List<DocumentLine>();
                int start = 0;
                for (int i = 0; i < _text.Length; i++)
                {
                    if (_text[i] != '\n' && _text[i] != '\r') continue;
                    _lines.Add(new DocumentLine(_lines.Count + 1, start, i - start));
                    if (_text[i] == '\r' && i + 1 < _text.Length && _text[i + 1] == '\n') i++;
                    start = i + 1;
                }
                _lines.Add(new DocumentLine(_lines.Count + 1, start, _text.Length - start));
                return _lines;
            }
        }

        public DocumentLine GetLineByNumber(int number)
        {
            if (number < 1 || number > LineCount) throw new ArgumentOutOfRangeException(nameof(number));
            return Lines[number - 1];
        }

        public DocumentLine GetLineByOffset(int offset)
        {
            foreach (var line in Lines)
                if (offset <= line.EndOffset) return line;
            return Lines[Lines.Count - 1];
        }

        public string GetText(ISegment segment) => GetText(segment.Offset, segment.Length);

        public string GetText(int offset, int length) => _text.Substring(offset, length);
    }
}

namespace ICSharpCode.AvalonEdit.Editing
{
    public class Caret
    {
        private readonly TextArea _area;

        internal Caret(TextArea area) { _area = area; }

        public int Offset { get; set; }

        public int Line => _area.Document == null ? 1 : _area.Document.GetLineByOffset(Offset).LineNumber;
    }

    public class TextArea : Control
    {
        private TextDocument _document;

        public TextArea()
        {
            TextView = new TextView();
            Caret = new Caret(this);
            LeftMargins = new ObservableCollection<UIElement>();
            LeftMargins.CollectionChanged += (s, e) =>
            {
                if (e.NewItems == null) return;
                foreach (var m in e.NewItems.OfType<AbstractMargin>()) m.TextView = TextView;
            };
        }

        public TextView TextView { get; }

        public Caret Caret { get; }

        public ObservableCollection<UIElement> LeftMargins { get; }

        public TextDocument Document
        {
            get => _document;
            set { _document = value; TextView.Document = value; }
        }

        public void ClearSelection() { }
    }

    public abstract class AbstractMargin : FrameworkElement
    {
        private TextView _textView;

        public TextView TextView
        {
            get => _textView;
            set
            {
                var old = _textView;
                _textView = value;
                if (old != value) OnTextViewChanged(old, value);
            }
        }

        public TextDocument Document => _textView?.Document;

        protected virtual void OnTextViewChanged(TextView oldTextView, TextView newTextView) { }
    }
}

namespace ICSharpCode.AvalonEdit.Rendering
{
    public enum KnownLayer { Background, Selection, Text, Caret }

    public interface IBackgroundRenderer
    {
        KnownLayer Layer { get; }
        void Draw(TextView textView, DrawingContext drawingContext);
    }

    public class VisualLine
    {
        internal VisualLine(DocumentLine line, double top, double height)
        {
            FirstDocumentLine = line;
            VisualTop = top;
            Height = height;
        }

        public DocumentLine FirstDocumentLine { get; }
        public double VisualTop { get; }
        public double Height { get; }
    }

    public class TextView : FrameworkElement
    {
        private const double LineHeight = 16;

        public TextDocument Document { get; set; }

        public IList<IBackgroundRenderer> BackgroundRenderers { get; } = new List<IBackgroundRenderer>();

        public event EventHandler ScrollOffsetChanged;

        public event EventHandler VisualLinesChanged;

        internal int FirstVisibleLine
        {
            get => (int)(VerticalOffset / LineHeight) + 1;
            set
            {
                VerticalOffset = Math.Max(0, value - 1) * LineHeight;
                ScrollOffsetChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public double VerticalOffset { get; private set; }

        /// <summary>Every document line, laid one under another at a fixed height.</summary>
        public ReadOnlyCollection<VisualLine> VisualLines
        {
            get
            {
                var lines = new List<VisualLine>();
                if (Document != null)
                    for (int i = 1; i <= Document.LineCount; i++)
                        lines.Add(new VisualLine(Document.GetLineByNumber(i), (i - 1) * LineHeight, LineHeight));
                return lines.AsReadOnly();
            }
        }

        public void InvalidateLayer(KnownLayer layer) => InvalidateVisual();

        public void Redraw()
        {
            InvalidateVisual();
            VisualLinesChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            foreach (var renderer in BackgroundRenderers)
                renderer.Draw(this, drawingContext);
        }
    }

    public static class BackgroundGeometryBuilder
    {
        public static IEnumerable<Rect> GetRectsForSegment(TextView textView, ISegment segment)
        {
            foreach (var line in textView.VisualLines)
                if (line.FirstDocumentLine.Offset <= segment.EndOffset && segment.Offset <= line.FirstDocumentLine.EndOffset)
                    yield return new Rect(0, line.VisualTop - textView.VerticalOffset, textView.ActualWidth, line.Height);
        }
    }
}

namespace ICSharpCode.AvalonEdit.Folding
{
    public class NewFolding
    {
        public NewFolding(int start, int end)
        {
            StartOffset = start;
            EndOffset = end;
        }

        public int StartOffset { get; set; }
        public int EndOffset { get; set; }
        public string Name { get; set; }
        public bool DefaultClosed { get; set; }
    }

    /// <summary>The stand-in's text box shows no folds, so folding calls change nothing.</summary>
    public class FoldingManager
    {
        public static FoldingManager Install(TextArea textArea) => new FoldingManager();

        public void UpdateFoldings(IEnumerable<NewFolding> newFoldings, int firstErrorOffset) { }
    }

    public class XmlFoldingStrategy
    {
        public void UpdateFoldings(FoldingManager manager, TextDocument document) { }
    }
}

namespace ICSharpCode.AvalonEdit.Highlighting
{
    public interface IHighlightingDefinition
    {
        string Name { get; }
    }

    public class HighlightingManager
    {
        private sealed class Definition : IHighlightingDefinition
        {
            public string Name { get; set; }
        }

        public static HighlightingManager Instance { get; } = new HighlightingManager();

        public IHighlightingDefinition GetDefinition(string name) => new Definition { Name = name };
    }
}
