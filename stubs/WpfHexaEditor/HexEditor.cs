// Stand-in for WpfHexaEditor (the NuGet package is not served here). It holds only the types and members that
// 006 (BioCTS_ISO_IEC) and 018 (BioCTSCore.UI.WPF) call: a control that holds a byte stream, a selection and
// coloured background blocks. Its template shows the bytes as hex text in a read-only text box.
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using WpfHexaEditor.Core;

namespace WpfHexaEditor.Core
{
    public class CustomBackgroundBlock
    {
        public CustomBackgroundBlock(long start, long length, SolidColorBrush color)
        {
            StartOffset = start;
            Length = length;
            Color = color;
        }

        public long StartOffset { get; set; }
        public long Length { get; set; }
        public SolidColorBrush Color { get; set; }
    }
}

namespace WpfHexaEditor
{
    public class HexEditor : Control
    {
        private static readonly DependencyProperty HexTextProperty = DependencyProperty.Register("HexText", typeof(string), typeof(HexEditor));

        private Stream _stream;

        public HexEditor()
        {
            var box = new FrameworkElementFactory(typeof(TextBox));
            box.SetValue(TextBoxBase.IsReadOnlyProperty, true);
            box.SetValue(TextBox.TextWrappingProperty, TextWrapping.Wrap);
            box.SetValue(TextBoxBase.VerticalScrollBarVisibilityProperty, ScrollBarVisibility.Auto);
            box.SetValue(TextBox.TextProperty, new TemplateBindingExtension(HexTextProperty));
            Template = new ControlTemplate(typeof(HexEditor)) { VisualTree = box };
        }

        public Stream Stream
        {
            get => _stream;
            set
            {
                _stream = value;
                SetValue(HexTextProperty, value is MemoryStream bytes ? BitConverter.ToString(bytes.ToArray()).Replace('-', ' ') : string.Empty);
                SelectionStart = -1;
                SelectionLength = 0;
            }
        }

        public List<CustomBackgroundBlock> CustomBackgroundBlockItems { get; } = new List<CustomBackgroundBlock>();

        public long SelectionStart { get; set; } = -1;

        public long SelectionLength { get; set; }

        public void SetPosition(long position, long byteLength)
        {
            SelectionStart = position;
            SelectionLength = byteLength;
        }

        public void ClearAllScrollMarker() { }

        public void RefreshView(bool controlResize = false, bool refreshData = true) => InvalidateVisual();
    }
}
