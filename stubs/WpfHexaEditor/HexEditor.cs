// Stand-in for WpfHexaEditor (the NuGet package is not served here). It holds only the types and members that
// 006 (BioCTS_ISO_IEC) and 018 (BioCTSCore.UI.WPF) call: a control that holds a byte stream, a selection and
// coloured background blocks. It draws no hex view.
using System.IO;
using System.Windows.Controls;
using System.Windows.Media;
using WpfHexaEditor.Core;

namespace WpfHexaEditor.Core
{
    public class CustomBackgroundBlock
    {
        public CustomBackgroundBlock() { }

        public CustomBackgroundBlock(long start, long length, SolidColorBrush color, string description = "")
        {
            StartOffset = start;
            Length = length;
            Color = color;
            Description = description;
        }

        public long StartOffset { get; set; }
        public long Length { get; set; }
        public SolidColorBrush Color { get; set; }
        public string Description { get; set; }
        public long StopOffset => StartOffset + Length - 1;
    }
}

namespace WpfHexaEditor
{
    public class HexEditor : Control
    {
        private Stream _stream;

        public Stream Stream
        {
            get => _stream;
            set
            {
                _stream = value;
                SelectionStart = -1;
                SelectionLength = 0;
            }
        }

        public List<CustomBackgroundBlock> CustomBackgroundBlockItems { get; } = new List<CustomBackgroundBlock>();

        public long SelectionStart { get; set; } = -1;

        public long SelectionLength { get; set; }

        public long Length => _stream?.Length ?? 0;

        public bool ReadOnlyMode { get; set; }

        public void SetPosition(long position, long byteLength)
        {
            SelectionStart = position;
            SelectionLength = byteLength;
        }

        public void ClearAllScrollMarker() { }

        public void RefreshView(bool controlResize = false, bool refreshData = true) => InvalidateVisual();

        public void CloseProvider()
        {
            _stream = null;
            CustomBackgroundBlockItems.Clear();
        }
    }
}
